// Stand-in for MLCHARGENLib, the CG vendor's character generator engine and renderer (a COM
// server that can't be had here). It is a filter of the DirectShow stand-in's graph, loads the
// plain XML templates described in README.md, and reports each composition it would show or hide
// on the console and through its events; it draws nothing. It plays no Flash or clips, so it never
// raises OnCGEvent, OnFlashCallback or OnEndOfClip.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using DirectShowLib;

namespace MLCHARGENLib
{
	public delegate void _IMLCharGenEvents_OnCGEventEventHandler(string bsItemOrCompositionID, string bsEventType, string bsEventParam);
	public delegate void _IMLCharGenEvents_OnFlashCallbackEventHandler(string bsItemID, string bsMethodName, string bsParameters);
	public delegate void _IMLCharGenEvents_OnTransitionDoneEventHandler(string bsItemID, bool bShow);
	public delegate void _IMLCharGenEvents_OnFrameEventHandler(double dblTime, int nMediaTime, int nFrameNum);
	public delegate void _IMLCharGenEvents_OnEndOfClipEventHandler(string bsItemID);

	public class CoMLCharGenClass : IBaseFilter, IMediaSeeking
	{
		const int FramesPerSecond = 25;
		const long UnitsPerFrame = 10000000 / FramesPerSecond;

#pragma warning disable 67 // wired by Form1, never raised here
		public event _IMLCharGenEvents_OnCGEventEventHandler OnCGEvent;
		public event _IMLCharGenEvents_OnFlashCallbackEventHandler OnFlashCallback;
		public event _IMLCharGenEvents_OnTransitionDoneEventHandler OnTransitionDone;
		public event _IMLCharGenEvents_OnFrameEventHandler OnFrame;
		public event _IMLCharGenEvents_OnEndOfClipEventHandler OnEndOfClip;
#pragma warning restore 67

		// name and id of each composition, and id and type of each item, in template order
		List<string[]> m_compositions = new List<string[]>();
		List<string[]> m_items = new List<string[]>();
		readonly Timer m_timer = new Timer();
		int m_nFrame;

		public CoMLCharGenClass()
		{
			m_timer.Interval = 1000 / FramesPerSecond;
			m_timer.Tick += delegate
			{
				if (OnFrame != null) OnFrame((double)m_nFrame / FramesPerSecond, m_nFrame * 1000 / FramesPerSecond, m_nFrame);
				m_nFrame++;
			};
		}

		public void CompositionsLoadAll(string bsFileName, int nFlags)
		{
			XmlDocument _doc = new XmlDocument();
			_doc.Load(bsFileName);
			if (_doc.DocumentElement.Name != "cg-template")
				throw new FormatException(bsFileName + " is not a CG template");
			List<string[]> _compositions = new List<string[]>();
			List<string[]> _items = new List<string[]>();
			foreach (XmlElement _c in _doc.DocumentElement.SelectNodes("composition"))
			{
				_compositions.Add(new string[] { _c.GetAttribute("name"), _c.GetAttribute("id") });
				foreach (XmlElement _i in _c.SelectNodes("item"))
					_items.Add(new string[] { _i.GetAttribute("id"), _i.GetAttribute("type") });
			}
			m_compositions = _compositions;
			m_items = _items;
		}

		public void CompositionsGetCount(out int pnCount) { pnCount = m_compositions.Count; }

		public void CompositionsGetByIndex(int nIndex, out string pbsName, out string pbsID)
		{
			pbsName = m_compositions[nIndex][0];
			pbsID = m_compositions[nIndex][1];
		}

		public void ItemsGetCount(out int pnCount) { pnCount = m_items.Count; }

		public void ItemsGetByIndex(int nIndex, out string pbsID, out string pbsType)
		{
			pbsID = m_items[nIndex][0];
			pbsType = m_items[nIndex][1];
		}

		/// <summary>A negative entrance time (-0 too) hides the composition, any other shows it.</summary>
		public void CompositionsDisplay(string bsName, string bsParams, double dblEntranceTime, double dblShowTime, double dblExitTime)
		{
			string[] _comp = m_compositions.Find(c => c[0] == bsName);
			if (_comp == null)
				throw new ArgumentException("Composition not loaded: " + bsName);
			bool _bShow = BitConverter.DoubleToInt64Bits(dblEntranceTime) >= 0;
			Console.WriteLine("CompositionsDisplay: " + bsName + " " + (_bShow ? "SHOW" : "HIDE") + " params=\"" + bsParams +
				"\" entrance " + Math.Abs(dblEntranceTime) + " hold " + dblShowTime + " exit " + dblExitTime);
			if (OnTransitionDone != null) OnTransitionDone(_comp[1], _bShow);
		}

		public void ShowPropertiesPage(int hWnd)
		{
			List<string> _names = m_compositions.ConvertAll(c => c[0]);
			MessageBox.Show("Loaded compositions: " + (_names.Count > 0 ? string.Join(", ", _names) : "none"), "CG Property Page");
		}

		public int Run(long tStart)
		{
			m_timer.Start();
			return 0;
		}

		public int Stop()
		{
			m_timer.Stop();
			m_nFrame = 0;
			return 0;
		}

		public int SetPositions(DsLong pCurrent, AMSeekingSeekingFlags dwCurrentFlags, DsLong pStop, AMSeekingSeekingFlags dwStopFlags)
		{
			if (dwCurrentFlags == AMSeekingSeekingFlags.AbsolutePositioning)
				m_nFrame = (int)(pCurrent.ToInt64() / UnitsPerFrame);
			return 0;
		}
	}
}
