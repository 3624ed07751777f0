// Stand-in for DirectShowLib, the .NET binding of Windows' DirectShow media framework, which
// can't run here. Only the members CGDemo calls, named and typed as the binding's. It builds and
// runs a filter graph, but decodes and draws no picture: Run prints what it would show and where.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace DirectShowLib
{
	public enum AMSeekingSeekingFlags { NoPositioning = 0, AbsolutePositioning = 1 }

	[Flags]
	public enum WindowStyle { Child = 0x40000000, ClipSiblings = 0x04000000, ClipChildren = 0x02000000 }

	public enum OABool { False = 0, True = -1 }

	/// <summary>The graph renders every stream the same way, so the category and type are not kept.</summary>
	public class DsGuid
	{
		/// <summary>
		/// The Guid is dropped in this stub, unlike DirectShowLib, whose DsGuid keeps the value it
		/// wraps.
		/// </summary>
		public static implicit operator DsGuid(Guid g) { return new DsGuid(); }
	}

	public class DsLong
	{
		long m_value;
		public static implicit operator DsLong(long l) { return new DsLong { m_value = l }; }
		public long ToInt64() { return m_value; }
	}

	public static class DsError
	{
		public static void ThrowExceptionForHR(int hr)
		{
			if (hr < 0) Marshal.ThrowExceptionForHR(hr);
		}
	}

	public interface IBaseFilter
	{
		int Stop();
		int Run(long tStart);
	}

	public interface IGraphBuilder
	{
		int AddFilter(IBaseFilter pFilter, string pName);
		int AddSourceFilter(string lpcwstrFileName, string lpcwstrFilterName, out IBaseFilter ppFilter);
	}

	public interface IFilterGraph2 : IGraphBuilder { }

	public interface ICaptureGraphBuilder2
	{
		int SetFiltergraph(IGraphBuilder pfg);
		int RenderStream(DsGuid PinCategory, DsGuid MediaType, object pSource, IBaseFilter pfCompressor, IBaseFilter pfRenderer);
	}

	public interface IMediaControl
	{
		int Run();
		int Stop();
	}

	public interface IMediaSeeking
	{
		int SetPositions(DsLong pCurrent, AMSeekingSeekingFlags dwCurrentFlags, DsLong pStop, AMSeekingSeekingFlags dwStopFlags);
	}

	public interface IVideoWindow
	{
		int put_Owner(IntPtr Owner);
		int put_WindowStyle(WindowStyle WindowStyle);
		int put_Visible(OABool Visible);
		int SetWindowPosition(int Left, int Top, int Width, int Height);
	}

	/// <summary>The source filter AddSourceFilter makes for a file: it names the file.</summary>
	class FileSourceFilter : IBaseFilter
	{
		readonly string m_sFile;
		public FileSourceFilter(string sFile) { m_sFile = sFile; }
		public int Stop() { return 0; }
		public int Run(long tStart) { return 0; }
		public override string ToString() { return m_sFile; }
	}

	public class FilterGraph : IFilterGraph2, IMediaControl, IMediaSeeking, IVideoWindow
	{
		const int E_FILE_NOT_FOUND = unchecked((int)0x80070002);
		const int E_FILTER_NOT_IN_GRAPH = unchecked((int)0x80040227);

		readonly List<IBaseFilter> m_filters = new List<IBaseFilter>();
		object m_source;
		int m_nWidth, m_nHeight;

		public int AddFilter(IBaseFilter pFilter, string pName)
		{
			m_filters.Add(pFilter);
			return 0;
		}

		public int AddSourceFilter(string lpcwstrFileName, string lpcwstrFilterName, out IBaseFilter ppFilter)
		{
			ppFilter = null;
			if (!File.Exists(lpcwstrFileName))
				return E_FILE_NOT_FOUND;
			ppFilter = new FileSourceFilter(lpcwstrFileName);
			return AddFilter(ppFilter, lpcwstrFilterName);
		}

		/// <summary>Called by CaptureGraphBuilder2 for the stream it renders.</summary>
		internal int Connect(object pSource, IBaseFilter pfCompressor)
		{
			if (!m_filters.Contains(pSource as IBaseFilter) || (pfCompressor != null && !m_filters.Contains(pfCompressor)))
				return E_FILTER_NOT_IN_GRAPH;
			m_source = pSource;
			return 0;
		}

		/// <summary>
		/// Nothing streams in this stub: Run calls each filter's Run and prints a line, whereas
		/// DirectShow starts the graph playing.
		/// </summary>
		public int Run()
		{
			foreach (IBaseFilter f in m_filters) f.Run(0);
			Console.WriteLine("Run: " + (m_source ?? "no stream") + " in a " + m_nWidth + "x" + m_nHeight + " window");
			return 0;
		}

		public int Stop()
		{
			foreach (IBaseFilter f in m_filters) f.Stop();
			return 0;
		}

		public int SetPositions(DsLong pCurrent, AMSeekingSeekingFlags dwCurrentFlags, DsLong pStop, AMSeekingSeekingFlags dwStopFlags)
		{
			foreach (IBaseFilter f in m_filters)
				if (f is IMediaSeeking) ((IMediaSeeking)f).SetPositions(pCurrent, dwCurrentFlags, pStop, dwStopFlags);
			return 0;
		}

		/// <summary>
		/// These return 0 and touch no window in this stub, unlike DirectShow, where they set the
		/// video window's owner and style and show or hide it.
		/// </summary>
		public int put_Owner(IntPtr Owner) { return 0; }
		public int put_WindowStyle(WindowStyle WindowStyle) { return 0; }
		public int put_Visible(OABool Visible) { return 0; }

		/// <summary>
		/// Only the size is kept here, for Run's line; DirectShow moves and sizes the video window.
		/// </summary>
		public int SetWindowPosition(int Left, int Top, int Width, int Height)
		{
			m_nWidth = Width;
			m_nHeight = Height;
			return 0;
		}
	}

	public class CaptureGraphBuilder2 : ICaptureGraphBuilder2
	{
		FilterGraph m_graph;

		public int SetFiltergraph(IGraphBuilder pfg)
		{
			m_graph = (FilterGraph)pfg;
			return 0;
		}

		/// <summary>
		/// Only the source and compressor are checked and the source recorded; the renderer is
		/// ignored, unlike DirectShow, which connects filters to render the stream.
		/// </summary>
		public int RenderStream(DsGuid PinCategory, DsGuid MediaType, object pSource, IBaseFilter pfCompressor, IBaseFilter pfRenderer)
		{
			return m_graph.Connect(pSource, pfCompressor);
		}
	}
}
