/*
 * Builds a DirectShow preview in which a still color-bar source or a chosen media file feeds a
 * character-generator filter, and shows the result inside panelPreview. The UI then shows or hides
 * named compositions on that filter. RenderMediaFile rebuilds the whole graph whenever the
 * resolution changes, color bars are requested, a file is opened or demo mode is toggled. The
 * generator object is created once and reused, so compositions loaded from a template survive
 * every rebuild. After a rebuild, callers replay the four checkbox handlers so overlay visibility
 * matches the checkboxes. Demo mode and the template folder live in the per-user registry, and
 * generator events are logged to textBoxEvents and labelEvents.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;

using DirectShowLib;

namespace CGDemo
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Graph for the current preview; RenderMediaFile replaces it with a new instance on each
		/// call.
		/// </summary>
		IFilterGraph2				m_objGraph = null;
		/// <summary>
		/// Bound to m_objGraph through SetFiltergraph, then used to connect the source to the
		/// character generator with RenderStream.
		/// </summary>
		ICaptureGraphBuilder2		m_objGraphBuilder = null;
		/// <summary>
		/// Source of the current graph: either the still source for color bars or whatever filter
		/// AddSourceFilter created for a file.
		/// </summary>
		IBaseFilter					sourceFilter = null;
		/// <summary>
		/// Control interface of the last graph that reached the Run step; RenderMediaFile stops it
		/// before building the next graph.
		/// </summary>
		IMediaControl               m_mediaCtrl = null;

		/// <summary>
		/// Character generator shared across graph rebuilds; null until the first RenderMediaFile
		/// call gets past adding its source filter. Every composition handler calls it inside a try
		/// block.
		/// </summary>
		MLCHARGENLib.CoMLCharGenClass	m_objMLCharGen = null;
		/// <summary>
		/// Secondary configuration window created in Form1_Load; it receives the generator
		/// reference only when buttonCGConfig is clicked.
		/// </summary>
		FormCG							m_formCG = null;
		/// <summary>
		/// Folder the template list was last filled from. buttonCGLoad_Click joins it with the
		/// selected name, and the browse dialogs start in it.
		/// </summary>
		string						m_sDemoPath;
		
		private System.Windows.Forms.Panel panelPreview;

		private System.Windows.Forms.Panel panelTemplate;
		private System.Windows.Forms.ComboBox comboBoxCGDemoFile;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox checkBoxCGDemo;
		private System.Windows.Forms.CheckBox checkBoxCGLogo;
		private System.Windows.Forms.CheckBox checkBoxCGStocks;
		private System.Windows.Forms.Button buttonCGChangeTitle;
		private System.Windows.Forms.TextBox textBoxTitle;
		private System.Windows.Forms.CheckBox checkBoxCGTitle;

		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button buttonCGBrowseNews;
		private System.Windows.Forms.CheckBox checkBoxCGNews;
		private System.Windows.Forms.Button buttonCGBrowseStocks;
		private System.Windows.Forms.Button buttonCGBrowseWeather;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.NumericUpDown numericShowTime;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button buttonCGShowBanner;
		private System.Windows.Forms.TextBox textBoxBannerContent;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textBoxBannerTitle;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.NumericUpDown numericEnterTime;
		private System.Windows.Forms.Button buttonCGShowPP;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button buttonCGRender;
		private System.Windows.Forms.Button buttonCGBars;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox comboRes;

		private System.Windows.Forms.Button buttonCGLoad;
		private System.Windows.Forms.Button buttonCGConfig;
		private System.Windows.Forms.Button buttonCGRewind;
		private System.Windows.Forms.Label labelWarn;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label14;
		private Label labelEvents;
		private TextBox textBoxEvents;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Each entry holds width, height, aspect X/Y (0/0 where no aspect is given), frame rate
		/// and field order. Interlaced modes store the frame rate, not the field rate: "1280x720
		/// HD720 50i" is 25.0 with upper field first, while "50p" is 50.0 progressive.
		/// </summary>
		private void FillResolution()
		{
			comboRes.Items.Clear();
			comboRes.Items.Add(new CResInfo(640,480,0,0,25.0,MLSTILLSOURCELib.eMGInterlace.MG_STILL_PROGRESSIVE,"640x480 VGA"));
			comboRes.Items.Add(new CResInfo(800,600,0,0,25.0,MLSTILLSOURCELib.eMGInterlace.MG_STILL_PROGRESSIVE,"800x600 SVGA"));
			comboRes.Items.Add(new CResInfo(1024,768,0,0,25.0,MLSTILLSOURCELib.eMGInterlace.MG_STILL_PROGRESSIVE,"1024x768 XGA"));
			comboRes.Items.Add(new CResInfo(720,576,4,3,25.0,MLSTILLSOURCELib.eMGInterlace.MG_STILL_INTERLACE_UPPER,"720x576 PAL 4:3"));
			comboRes.Items.Add(new CResInfo(720,576,16,9,25.0,MLSTILLSOURCELib.eMGInterlace.MG_STILL_INTERLACE_UPPER,"720x576 PAL 16:9"));
			comboRes.Items.Add(new CResInfo(720,480,4,3,29.97,MLSTILLSOURCELib.eMGInterlace.MG_STILL_INTERLACE_LOWER,"720x480 NTSC 4:3"));
			comboRes.Items.Add(new CResInfo(720,480,16,9,29.97,MLSTILLSOURCELib.eMGInterlace.MG_STILL_INTERLACE_LOWER,"720x480 NTSC 16:9"));
			comboRes.Items.Add(new CResInfo(1280,720,16,9,25.0,MLSTILLSOURCELib.eMGInterlace.MG_STILL_INTERLACE_UPPER,"1280x720 HD720 50i"));
			comboRes.Items.Add(new CResInfo(1280,720,16,9,30.0,MLSTILLSOURCELib.eMGInterlace.MG_STILL_INTERLACE_UPPER,"1280x720 HD720 60i"));
			comboRes.Items.Add(new CResInfo(1280,720,16,9,50.0,MLSTILLSOURCELib.eMGInterlace.MG_STILL_PROGRESSIVE,"1280x720 HD720 50p"));
			comboRes.Items.Add(new CResInfo(1280,720,16,9,60.0,MLSTILLSOURCELib.eMGInterlace.MG_STILL_PROGRESSIVE,"1280x720 HD720 60p"));
			comboRes.Items.Add(new CResInfo(1920,1080,16,9,25.0,MLSTILLSOURCELib.eMGInterlace.MG_STILL_INTERLACE_UPPER,"1920x1080 HD1080 50i"));
			comboRes.Items.Add(new CResInfo(1920,1080,16,9,30.0,MLSTILLSOURCELib.eMGInterlace.MG_STILL_INTERLACE_UPPER,"1920x1080 HD1080 60i"));
			comboRes.Items.Add(new CResInfo(1920,1080,0,0,50.0,MLSTILLSOURCELib.eMGInterlace.MG_STILL_PROGRESSIVE,"1920x1080 HD1080 50p"));
			comboRes.Items.Add(new CResInfo(1920,1080,0,0,60.0,MLSTILLSOURCELib.eMGInterlace.MG_STILL_PROGRESSIVE,"1920x1080 HD1080 60p"));
			// Moving from -1 to 3 (PAL 4:3) raises SelectedIndexChanged, so filling the list
			// already rebuilds the graph once through comboRes_SelectedIndexChanged.
			comboRes.SelectedIndex = 3;
		}
		
		/// <summary>
		/// Copies the selected CResInfo into a video-properties struct and pushes it to the still
		/// source, so the color bars are generated at that size, aspect, rate and field order. With
		/// no selection it does nothing. A failure is only shown in a message box, and the caller
		/// goes on building the graph.
		/// </summary>
		private void UpdateOutputRes(MLSTILLSOURCELib.IMLStillSource _pStillSource)
		{
			if (comboRes.SelectedIndex<0)
				return;
			try
			{
				CResInfo _ci = (CResInfo)comboRes.SelectedItem;
				
				MLSTILLSOURCELib.MG_VID_PROPS _p = new MLSTILLSOURCELib.MG_VID_PROPS();
				// The pixel format is fixed and does not depend on the selected resolution.
				_p.fccType = unchecked((MLSTILLSOURCELib.eMGFCC)(-466162818));
				_p.nWidth = _ci.m_nWidth;
				_p.nHeight = _ci.m_nHeight;
				_p.nAspectX = _ci.m_nAspectX;
				_p.nAspectY = _ci.m_nAspectY;
				_p.dblRate = _ci.m_dblFrameRate;
				_p.eInterlace = _ci.m_eInterlace;
			
				_pStillSource.SetOutputProps(ref _p);
			}
			catch(Exception _e)
			{
				MessageBox.Show(this,"Error change output resolution:\n"+_e,"AlnoDex CG Demo");
			}
		}

		void m_objMLCharGen_OnCGEvent(string bsItemOrCompositionID, string bsEventType, string bsEventParam)
		{
			textBoxEvents.AppendText("OnCGEvent(" + bsItemOrCompositionID + "," + bsEventType + "," + bsEventParam + ")\n");
		}

		void m_objMLCharGen_OnFlashCallback(string bsItemID, string bsMethodName, string bsParameters)
		{
			textBoxEvents.AppendText("OnFlashCallback(" + bsItemID + "," + bsMethodName + "," + bsParameters + ")\n");
		}

		void m_objMLCharGen_OnTransitionDone(string bsItemID, bool bShow)
		{
			textBoxEvents.AppendText("OnTransitionDone(" + bsItemID + "," + (bShow ? "SHOW" : "HIDE") + ")\n");
		}

		/// <summary>
		/// Per-frame events overwrite one label instead of appending, so the log box does not grow
		/// every frame. The ".00" format gives two decimals with no leading zero, so 3.5 shows as
		/// "3.50" and 0.25 as ".25".
		/// </summary>
		void m_objMLCharGen_OnFrame(double dblTime, int nMediaTime, int nFrameNum)
		{
			labelEvents.Text = "CG Event:  OnFrame - Time:" + dblTime.ToString(".00") + "  Number:" + nFrameNum.ToString();
		}

		void m_objMLCharGen_OnEndOfClip(string bsItemID)
		{
			textBoxEvents.AppendText("OnEndOfClip(" + bsItemID + ")\n");
		}

		/// <summary>
		/// Runs in this order: config window, resolution list (which itself triggers a graph
		/// build), demo-mode state from the registry, then an explicit color-bar build. If FormCG
		/// fails to construct, the error is only reported and m_formCG stays null.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			/*create compositions configuration window*/
			try
			{	
				m_formCG = new FormCG();
				m_formCG.m_pParentForm = this;
			}
			catch(Exception _e)
			{
				MessageBox.Show("Error start demo:"+_e,"AlnoDex CG Demo");
			}
			
			/*setup resolution framerate combo*/
			FillResolution();
			/*update demo template usage*/
			UpdateDemoMode();

			// An empty path selects the still color-bar source instead of a file.
			RenderMediaFile("");
		}

		/// <summary>
		/// Once a file is rendered, the four checkbox handlers are replayed so each composition on
		/// the reused generator is shown or hidden to match its checkbox. RenderMediaFile reports
		/// its own errors, so this catch mainly covers the dialog.
		/// </summary>
		private void buttonCGRender_Click(object sender, System.EventArgs e)
		{	
			try
			{
				OpenFileDialog _dlg = new OpenFileDialog();
				_dlg.Filter = "Media Files (*.avi,*.mxf,*.asf,*.wmv,*.mov,*.mp4,*.m4v,*.f4v,*.mpg,*.mpeg,*.mp2,*.m2v,*.m2t,*.mts,*.ml-tse,*.ml-live,*.ts,*.vob,*.mkv,*.dv,*.bmp,*.jpg,*.tga,*.png,*.png)|*.vob;*.mxf;*.swf;*.avi;*.asf;*.wmv;*.mov;*.mpg;*.mpeg;*.ts;*.dv;*.bmp;*.jpg;*.tga;*.png;*.mp4;*.m4v;*.mts;*.m2v;*.m2t;*.m2ts;*.mkv;*.f4v;*.mp2;*.ml-tse;*.ml-live|All Files|*.*";
				if (_dlg.ShowDialog(this)==DialogResult.OK)
				{
					RenderMediaFile(_dlg.FileName);
					/*update CG*/
					checkBoxCGLogo_CheckedChanged(sender,e);
					checkBoxCGTitle_CheckedChanged(sender,e);
					checkBoxCGStocks_CheckedChanged(sender,e);
					checkBoxCGNews_CheckedChanged(sender,e);
				}
			}
			catch(Exception _e)
			{
				MessageBox.Show("Error render media file demo:"+_e);
			}
		}

		/*show test color bars - generate video base of new res/framerate*/
		private void buttonCGBars_Click(object sender, System.EventArgs e)
		{
			// An empty path makes RenderMediaFile read comboRes again, so the bars follow the
			// format currently selected.
			RenderMediaFile("");
			/*update CG*/
			checkBoxCGLogo_CheckedChanged(sender,e);
			checkBoxCGTitle_CheckedChanged(sender,e);
			checkBoxCGStocks_CheckedChanged(sender,e);
			checkBoxCGNews_CheckedChanged(sender,e);
		}

		/// <summary>
		/// A resolution change always rebuilds with color bars, even if a media file was playing,
		/// so the file has to be reopened afterwards.
		/// </summary>
		private void comboRes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			RenderMediaFile("");
			/*update CG*/
			checkBoxCGLogo_CheckedChanged(sender,e);
			checkBoxCGTitle_CheckedChanged(sender,e);
			checkBoxCGStocks_CheckedChanged(sender,e);
			checkBoxCGNews_CheckedChanged(sender,e);
		}

		/// <summary>
		/// Seeks the current graph to time 0 and leaves the stop position unchanged. Any failure,
		/// including a missing graph, is ignored.
		/// </summary>
		private void buttonCGRewind_Click(object sender, System.EventArgs e)
		{
			/*rewind movie*/
			try
			{
				((IMediaSeeking)m_objGraph).SetPositions(0,AMSeekingSeekingFlags.AbsolutePositioning,null,AMSeekingSeekingFlags.NoPositioning);
			}
			catch(Exception)
			{
			}
		}

		/*load templates from given folder*/
		private void FillFileLists(string _sPath)
		{
			// Lists *.ml-cgc files and skips names containing "Demo" (case-sensitive match). It
			// then appends "<Browse>", which buttonCGLoad_Click recognises only by its position as
			// the last item.
			comboBoxCGDemoFile.Items.Clear();
			/*ML-CGC*/
			DirectoryInfo _d = new DirectoryInfo(_sPath);
			FileInfo[] _files = _d.GetFiles("*.ml-cgc");
			foreach (FileInfo _f in _files)
			{
				if (_f.Name.IndexOf("Demo")>=0) continue;
				comboBoxCGDemoFile.Items.Add(_f.Name);
			}
			/*add browse button*/
			comboBoxCGDemoFile.Items.Add("<Browse>");
			// Because of the "<Browse>" entry this test always passes, so index 0 is selected and
			// the path is saved even when the folder holds no matching files.
			if (comboBoxCGDemoFile.Items.Count>0)
			{
				comboBoxCGDemoFile.SelectedIndex = 0;
				/*save last paht*/
				m_sDemoPath = _sPath;
			}
		}

		/// <summary>
		/// Reads DemoMode (any value above zero means on) and DemoPath from the registry. GetValue
		/// returns the given default for a missing value and null for a missing key, hence the ??
		/// fallbacks. If DemoPath is empty the list is never filled, Count stays 0, and the
		/// template panel stays disabled even with demo mode off.
		/// </summary>
		private void UpdateDemoMode( )
		{
			/*get local setup*/
			int _nDemoMode =  (int)(Registry.GetValue("HKEY_CURRENT_USER\\Software\\AlnoDex\\MLCharGen","DemoMode",0) ?? 0);
			// Assigning Checked raises CheckedChanged, but that handler returns early because the
			// box has no focus here, so nothing is written back or rebuilt.
			checkBoxCGDemo.Checked = (_nDemoMode>0);
			string _sDemoPath = (string)(Registry.GetValue("HKEY_CURRENT_USER\\Software\\AlnoDex\\MLCharGen","DemoPath","") ?? "");
			if (_sDemoPath!="")

			{
				FillFileLists(_sDemoPath);
			}
			/*enable/disable template panel*/
			if (checkBoxCGDemo.Checked==false && comboBoxCGDemoFile.Items.Count>0)
			{
				panelTemplate.Enabled = true;
			}
			else
			{
				panelTemplate.Enabled = false;
			}
			/*disable static config panel*/
			buttonCGConfig.Enabled = !checkBoxCGDemo.Checked;
			buttonCGShowPP.Enabled = !checkBoxCGDemo.Checked;		
		}

		/// <summary>
		/// Replays all four visibility handlers; they ignore sender and e, so nulls are acceptable.
		/// </summary>
		private void UpdateCheckState()
		{
			checkBoxCGLogo_CheckedChanged(null,null);
			checkBoxCGTitle_CheckedChanged(null,null);
			checkBoxCGStocks_CheckedChanged(null,null);
			checkBoxCGNews_CheckedChanged(null,null);
		}

		/// <summary>
		/// Disables every composition control, then re-enables each one whose name appears in the
		/// generator's loaded list, using an exact case-sensitive match. If any generator call
		/// throws, the controls not yet re-enabled stay disabled.
		/// </summary>
		private void UpdateCompositions()
		{
			try
			{
			checkBoxCGLogo.Enabled = false;
			checkBoxCGTitle.Enabled = false;
			checkBoxCGStocks.Enabled = false;
			checkBoxCGNews.Enabled = false;
			buttonCGShowBanner.Enabled = false;

				int _cnt = 0;
				m_objMLCharGen.CompositionsGetCount(out _cnt);
				for (int i=0;i<_cnt;i++)
				{
					string _comp,_id;
					m_objMLCharGen.CompositionsGetByIndex(i,out _comp,out _id);
					if (_comp=="logo") checkBoxCGLogo.Enabled = true;
					if (_comp=="title") checkBoxCGTitle.Enabled = true;
					if (_comp=="news") checkBoxCGNews.Enabled = true;
					if (_comp=="stocks-n-weather") checkBoxCGStocks.Enabled = true;
					if (_comp=="banner") buttonCGShowBanner.Enabled = true;
				}
			}
			catch(Exception)
			{
			}
		}

	
		private void buttonCGShowPP_Click(object sender, System.EventArgs e)
		{
			
			try
			{
				// The form's window handle is passed as the owner of the generator's property
				// page; errors are ignored.
				m_objMLCharGen.ShowPropertiesPage((int)Handle); 
			}
			catch(Exception)
			{
			}
		}

		private void checkBoxCGDemo_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only focused changes, in practice user clicks, pass this check. Programmatic
			// assignments such as the one in UpdateDemoMode therefore do not rewrite the registry
			// or rebuild the graph.
			if (checkBoxCGDemo.Focused==false)
				return;
			/*save setting*/
			Registry.SetValue("HKEY_CURRENT_USER\\Software\\AlnoDex\\MLCharGen","DemoMode",checkBoxCGDemo.Checked?1:0);
			/*enable/disable template panel*/
			if (checkBoxCGDemo.Checked==false && comboBoxCGDemoFile.Items.Count>0)
			{
				panelTemplate.Enabled = true;
			}
			else
			{
				panelTemplate.Enabled = false;
			}
			/*disable static config panel*/
			buttonCGConfig.Enabled = !checkBoxCGDemo.Checked;
			buttonCGShowPP.Enabled = !checkBoxCGDemo.Checked;		
			/*reload media file*/
			RenderMediaFile("");
		}

	
		/*custom template based file loader*/
		private void buttonCGLoad_Click(object sender, System.EventArgs e)
		{
			string _sDemoConfigFile = "";

			// With items "a.ml-cgc" and "<Browse>", index 0 gives m_sDemoPath + "\a.ml-cgc". Index
			// 1 equals Count-1 and opens the file dialog instead; cancelling it leaves the path
			// empty and nothing is loaded.
			if (comboBoxCGDemoFile.SelectedIndex != comboBoxCGDemoFile.Items.Count-1)
			{
				_sDemoConfigFile = m_sDemoPath+"\\"+comboBoxCGDemoFile.SelectedItem;
			}
			else
			{
				OpenFileDialog _dlg = new OpenFileDialog();
				_dlg.Filter = "AlnoDex CG Config File (*.ml-cgc)|*.ml-cgc;*.ml-cgs";
				if (_dlg.ShowDialog(this)==DialogResult.OK)
				{
					_sDemoConfigFile = _dlg.FileName;
				}
			}

			if (_sDemoConfigFile!="")
			{
				// The order matters: load all compositions, enable the controls for the names
				// found, push each checkbox's current state to the generator, then refresh both
				// lists in the config window. An exception at any step, including a null m_formCG,
				// skips the remaining steps.
				try
				{
					/*load composition*/
					m_objMLCharGen.CompositionsLoadAll(_sDemoConfigFile,0);
					/*update UI with new composition*/
					UpdateCompositions();
					/*force update*/
					checkBoxCGLogo_CheckedChanged(sender,e);
					checkBoxCGTitle_CheckedChanged(sender,e);
					checkBoxCGStocks_CheckedChanged(sender,e);
					checkBoxCGNews_CheckedChanged(sender,e);
					/*refresh configurator*/
					m_formCG.UpdateList();
					m_formCG.UpdateCompositionsList();
				}
				catch(Exception _e)
				{
					MessageBox.Show("Error load configuration file:"+_e,"AlnoDex CG Demo");
				}
			}
		}

		/// <summary>
		/// The sign of the entrance time picks show or hide. With the designer default of 0.5, a
		/// checked box sends 0.5 and an unchecked one sends -0.5, while the last argument always
		/// gets the unsigned 0.5. Any failure disables the checkbox until UpdateCompositions
		/// re-enables it.
		/// </summary>
		private void checkBoxCGLogo_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				double _dblEntranceTime = (double)numericEnterTime.Value;
				if (checkBoxCGLogo.Checked==false)
					_dblEntranceTime*=-1;
				m_objMLCharGen.CompositionsDisplay("logo","",_dblEntranceTime,0,(double)numericEnterTime.Value);
			}
			catch(Exception)
			{
				checkBoxCGLogo.Enabled = false;
			}
		}

		/// <summary>
		/// A non-empty title becomes a parameter string such as title::text='News', sent together
		/// with the show/hide sign. Empty text sends "", which passes no text parameter.
		/// </summary>
		private void checkBoxCGTitle_CheckedChanged(object sender, System.EventArgs e)
		{
			/*show/hide composition "title"*/
			try
			{
				double _dblEntranceTime = (double)numericEnterTime.Value;
				if (checkBoxCGTitle.Checked==false)
					_dblEntranceTime*=-1;
				string _sTitle = textBoxTitle.Text;
				if (_sTitle!="") _sTitle = "title::text='"+_sTitle+"'";
				m_objMLCharGen.CompositionsDisplay("title",
					_sTitle,_dblEntranceTime,0,(double)numericEnterTime.Value);
			}
			catch(Exception)
			{
				checkBoxCGTitle.Enabled = false;
			}
		}

		/// <summary>
		/// Same show/hide scheme as the logo, applied to the shared stocks-n-weather composition.
		/// </summary>
		private void checkBoxCGStocks_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				double _dblEntranceTime = (double)numericEnterTime.Value;
				if (checkBoxCGStocks.Checked==false)
					_dblEntranceTime*=-1;
				m_objMLCharGen.CompositionsDisplay("stocks-n-weather","",_dblEntranceTime,0,(double)numericEnterTime.Value);
			}
			catch(Exception)
			{
				checkBoxCGStocks.Enabled = false;
			}
		}

		/// <summary>
		/// Same show/hide scheme as the logo, applied to the news composition.
		/// </summary>
		private void checkBoxCGNews_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				double _dblEntranceTime = (double)numericEnterTime.Value;
				if (checkBoxCGNews.Checked==false)
					_dblEntranceTime*=-1;
				m_objMLCharGen.CompositionsDisplay("news","",_dblEntranceTime,0,(double)numericEnterTime.Value);
			}
			catch(Exception)
			{
				checkBoxCGNews.Enabled = false;
			}
		}

		private void buttonCGShowBanner_Click(object sender, System.EventArgs e)
		{
			/*show banner*/
			try
			{
				/*check <CR>*/
				string _sOverText = textBoxBannerContent.Text;
				// The steps run in this order, so "a\r\nb" first becomes "a\r<br/>b" and then
				// "a<br/>b"; tabs become <tab/>.
				_sOverText=_sOverText.Replace("\n","<br/>");
				_sOverText=_sOverText.Replace("\r","");
				_sOverText=_sOverText.Replace("\t","<tab/>");
				
				// Title and content are joined into one parameter string of two item::text pairs.
				string _sParam = "banner-title::text='"+textBoxBannerTitle.Text+
                             "' banner-content::text='"+_sOverText+"'";
				// Unlike the checkbox handlers, the banner always gets a positive entrance time
				// and also numericShowTime as the third argument. Errors are ignored.
				m_objMLCharGen.CompositionsDisplay("banner",_sParam,(double)numericEnterTime.Value,(double)numericShowTime.Value,(double)numericEnterTime.Value);
			}
			catch(Exception)
			{
			}
		}

	

		private void buttonCGChangeTitle_Click(object sender, System.EventArgs e)
		{
			// Resends the title with its current visibility, so new text is also hidden if the
			// checkbox is clear.
			checkBoxCGTitle_CheckedChanged(sender,e);
		}

		/// <summary>
		/// The chosen file goes to weather::content on the stocks-n-weather composition, so
		/// visibility follows the stocks checkbox. Cancelling does nothing.
		/// </summary>
		private void buttonCGBrowseWeather_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog _dlg = new OpenFileDialog();
			_dlg.InitialDirectory = m_sDemoPath;
			_dlg.Filter = "Text Files (*.txt)|*.txt";
			if (_dlg.ShowDialog(this)==DialogResult.OK)
			{
				try
				{
					double _dblEntranceTime = (double)numericEnterTime.Value;
					if (checkBoxCGStocks.Checked==false)
						_dblEntranceTime*=-1;
					string _sParam = "weather::content='"+_dlg.FileName+"'";
					m_objMLCharGen.CompositionsDisplay("stocks-n-weather",_sParam,_dblEntranceTime,0,(double)numericEnterTime.Value);
				}
				catch(Exception)
				{
					checkBoxCGStocks.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Same as the weather browse, but sets stocks::content on the shared composition.
		/// </summary>
		private void buttonCGBrowseStocks_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog _dlg = new OpenFileDialog();
			_dlg.InitialDirectory = m_sDemoPath;
			_dlg.Filter = "Text Files (*.txt)|*.txt";
			if (_dlg.ShowDialog(this)==DialogResult.OK)
			{
				try
				{
					double _dblEntranceTime = (double)numericEnterTime.Value;
					if (checkBoxCGStocks.Checked==false)
						_dblEntranceTime*=-1;
					string _sParam = "stocks::content='"+_dlg.FileName+"'";
					m_objMLCharGen.CompositionsDisplay("stocks-n-weather",_sParam,_dblEntranceTime,0,(double)numericEnterTime.Value);
				}
				catch(Exception)
				{
					checkBoxCGStocks.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Sets news::content, with visibility following the news checkbox.
		/// </summary>
		private void buttonCGBrowseNews_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog _dlg = new OpenFileDialog();
			_dlg.InitialDirectory = m_sDemoPath;
			_dlg.Filter = "Text Files (*.txt)|*.txt";
			if (_dlg.ShowDialog(this)==DialogResult.OK)
			{
				try
				{
					double _dblEntranceTime = (double)numericEnterTime.Value;
					if (checkBoxCGNews.Checked==false)
						_dblEntranceTime*=-1;
					string _sParam = "news::content='"+_dlg.FileName+"'";
					m_objMLCharGen.CompositionsDisplay("news",_sParam,_dblEntranceTime,0,(double)numericEnterTime.Value);
				}
				catch(Exception)
				{
					checkBoxCGNews.Enabled = false;
				}
			}
		}

		/*show custom page*/
		private void buttonCGConfig_Click(object sender, System.EventArgs e)
		{
			// The generator reference is handed over before the window refreshes its lists from
			// it. The window is hidden and then shown again with this form as owner.
			m_formCG.m_pMLCharGen = m_objMLCharGen;
			m_formCG.Hide();
			m_formCG.Show(this);
			m_formCG.UpdateList();
			m_formCG.UpdateCompositionsList();
		}

		/*render color bars ("") or the given file through the CG into the preview panel*/
		private void RenderMediaFile(string _sFile)
		{
			// Steps: stop the old graph; create a graph and builder; add the source (a still
			// source set from comboRes for "", or a file source); add the shared generator;
			// connect source to generator with RenderStream; attach the video window to the panel;
			// run. Any failing HRESULT throws and ends in one message box, and the old graph stays
			// stopped.
			try
			{
				/*stop previous graph*/
				if (m_mediaCtrl!=null)
					m_mediaCtrl.Stop();

				m_objGraph = (IFilterGraph2)new FilterGraph();
				m_objGraphBuilder = (ICaptureGraphBuilder2)new CaptureGraphBuilder2();
				int hr = m_objGraphBuilder.SetFiltergraph(m_objGraph);
				DsError.ThrowExceptionForHR(hr);

				if (_sFile=="")
				{
					MLSTILLSOURCELib.CoMLStillSourceClass _pStillSource = new MLSTILLSOURCELib.CoMLStillSourceClass();
					UpdateOutputRes(_pStillSource);
					sourceFilter = (IBaseFilter)_pStillSource;
					hr = m_objGraph.AddFilter(sourceFilter,"Color Bars");
				}
				else
				{
					// The file path serves as both the file name and the filter's name in the
					// graph.
					hr = m_objGraph.AddSourceFilter(_sFile,_sFile,out sourceFilter);
				}
				DsError.ThrowExceptionForHR(hr);

				/*the CG is created once, so loaded templates survive a new graph*/
				if (m_objMLCharGen==null)
				{
					m_objMLCharGen = new MLCHARGENLib.CoMLCharGenClass();
					// Events are subscribed only when the generator is first created, so rebuilds
					// do not add duplicate handlers.
					m_objMLCharGen.OnCGEvent += m_objMLCharGen_OnCGEvent;
					m_objMLCharGen.OnFlashCallback += m_objMLCharGen_OnFlashCallback;
					m_objMLCharGen.OnTransitionDone += m_objMLCharGen_OnTransitionDone;
					m_objMLCharGen.OnFrame += m_objMLCharGen_OnFrame;
					m_objMLCharGen.OnEndOfClip += m_objMLCharGen_OnEndOfClip;
				}
				hr = m_objGraph.AddFilter((IBaseFilter)m_objMLCharGen,"AlnoDex CG");
				DsError.ThrowExceptionForHR(hr);

				// A null sink makes the builder render the generator's output with a default
				// renderer, which supplies the IVideoWindow used below.
				hr = m_objGraphBuilder.RenderStream(null,null,sourceFilter,(IBaseFilter)m_objMLCharGen,null);
				DsError.ThrowExceptionForHR(hr);

				ConfigureVideoWindow((IVideoWindow)m_objGraph,panelPreview);

				m_mediaCtrl = (IMediaControl)m_objGraph;
				hr = m_mediaCtrl.Run();
				DsError.ThrowExceptionForHR(hr);
			}
			catch(Exception _e)
			{
				MessageBox.Show(this,"Error render media file:\n"+_e,"AlnoDex CG Demo");
			}
		}

		 void ConfigureVideoWindow(IVideoWindow videoWindow,Control hWin)
		{
			// The owner must be set before the child style so the video window is parented to the
			// panel.
			int hr = videoWindow.put_Owner(hWin.Handle);
			DsError.ThrowExceptionForHR(hr);

			hr = videoWindow.put_WindowStyle(
				WindowStyle.Child | WindowStyle.ClipSiblings | WindowStyle.ClipChildren);
			DsError.ThrowExceptionForHR(hr);

			// Make the video window visible, now that it is properly positioned
			hr = videoWindow.put_Visible(OABool.True);
			DsError.ThrowExceptionForHR(hr);

			System.Drawing.Rectangle rc = hWin.ClientRectangle;
			// The client rectangle starts at 0,0, so Right and Bottom equal the panel's inner
			// width and height. The size is set only here and is not tracked later.
			hr = videoWindow.SetWindowPosition(0, 0, rc.Right, rc.Bottom);
			DsError.ThrowExceptionForHR(hr);
		}

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelPreview = new System.Windows.Forms.Panel();
			this.panelTemplate = new System.Windows.Forms.Panel();
			this.labelWarn = new System.Windows.Forms.Label();
			this.buttonCGLoad = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.numericEnterTime = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.numericShowTime = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.buttonCGShowBanner = new System.Windows.Forms.Button();
			this.textBoxBannerContent = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textBoxBannerTitle = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.buttonCGBrowseNews = new System.Windows.Forms.Button();
			this.checkBoxCGNews = new System.Windows.Forms.CheckBox();
			this.buttonCGBrowseStocks = new System.Windows.Forms.Button();
			this.buttonCGBrowseWeather = new System.Windows.Forms.Button();
			this.checkBoxCGStocks = new System.Windows.Forms.CheckBox();
			this.buttonCGChangeTitle = new System.Windows.Forms.Button();
			this.textBoxTitle = new System.Windows.Forms.TextBox();
			this.checkBoxCGTitle = new System.Windows.Forms.CheckBox();
			this.checkBoxCGLogo = new System.Windows.Forms.CheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label11 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBoxCGDemoFile = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonCGShowPP = new System.Windows.Forms.Button();
			this.checkBoxCGDemo = new System.Windows.Forms.CheckBox();
			this.buttonCGRender = new System.Windows.Forms.Button();
			this.buttonCGBars = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.comboRes = new System.Windows.Forms.ComboBox();
			this.buttonCGConfig = new System.Windows.Forms.Button();
			this.buttonCGRewind = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label14 = new System.Windows.Forms.Label();
			this.labelEvents = new System.Windows.Forms.Label();
			this.textBoxEvents = new System.Windows.Forms.TextBox();
			this.panelTemplate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericEnterTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericShowTime)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelPreview
			// 
			this.panelPreview.BackColor = System.Drawing.Color.DodgerBlue;
			this.panelPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelPreview.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.panelPreview.Location = new System.Drawing.Point(5, 4);
			this.panelPreview.Name = "panelPreview";
			this.panelPreview.Size = new System.Drawing.Size(718, 576);
			this.panelPreview.TabIndex = 14;
			// 
			// panelTemplate
			// 
			this.panelTemplate.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panelTemplate.Controls.Add(this.labelWarn);
			this.panelTemplate.Controls.Add(this.buttonCGLoad);
			this.panelTemplate.Controls.Add(this.label10);
			this.panelTemplate.Controls.Add(this.numericEnterTime);
			this.panelTemplate.Controls.Add(this.label9);
			this.panelTemplate.Controls.Add(this.label8);
			this.panelTemplate.Controls.Add(this.numericShowTime);
			this.panelTemplate.Controls.Add(this.label7);
			this.panelTemplate.Controls.Add(this.buttonCGShowBanner);
			this.panelTemplate.Controls.Add(this.textBoxBannerContent);
			this.panelTemplate.Controls.Add(this.label6);
			this.panelTemplate.Controls.Add(this.textBoxBannerTitle);
			this.panelTemplate.Controls.Add(this.label5);
			this.panelTemplate.Controls.Add(this.label4);
     		this.panelTemplate.Controls.Add(this.buttonCGBrowseNews);
			this.panelTemplate.Controls.Add(this.checkBoxCGNews);
			this.panelTemplate.Controls.Add(this.buttonCGBrowseStocks);
			this.panelTemplate.Controls.Add(this.buttonCGBrowseWeather);
			this.panelTemplate.Controls.Add(this.checkBoxCGStocks);
			this.panelTemplate.Controls.Add(this.buttonCGChangeTitle);
			this.panelTemplate.Controls.Add(this.textBoxTitle);
			this.panelTemplate.Controls.Add(this.checkBoxCGTitle);
			this.panelTemplate.Controls.Add(this.checkBoxCGLogo);
			this.panelTemplate.Controls.Add(this.panel2);
			this.panelTemplate.Controls.Add(this.comboBoxCGDemoFile);
			this.panelTemplate.Controls.Add(this.label1);

			this.panelTemplate.Enabled = false;
			this.panelTemplate.Location = new System.Drawing.Point(729, 22);
			this.panelTemplate.Name = "panelTemplate";
			this.panelTemplate.Size = new System.Drawing.Size(265, 450);
			this.panelTemplate.TabIndex = 15;
			// 
			// labelWarn
			// 
			this.labelWarn.BackColor = System.Drawing.Color.Red;
			this.labelWarn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.labelWarn.ForeColor = System.Drawing.Color.White;
			this.labelWarn.Location = new System.Drawing.Point(6, 70);
			this.labelWarn.Name = "labelWarn";
			this.labelWarn.Size = new System.Drawing.Size(254, 17);
			this.labelWarn.TabIndex = 26;
			this.labelWarn.Text = "Note: After load some changes may be lost";
			this.labelWarn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonCGLoad
			// 
			this.buttonCGLoad.Location = new System.Drawing.Point(204, 45);
			this.buttonCGLoad.Name = "buttonCGLoad";
			this.buttonCGLoad.Size = new System.Drawing.Size(56, 23);
			this.buttonCGLoad.TabIndex = 25;
			this.buttonCGLoad.Text = "Load";
			this.buttonCGLoad.UseVisualStyleBackColor = true;
			this.buttonCGLoad.Click += new System.EventHandler(this.buttonCGLoad_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(213, 99);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(47, 13);
			this.label10.TabIndex = 24;
			this.label10.Text = "seconds";
			// 
			// numericEnterTime
			// 
			this.numericEnterTime.DecimalPlaces = 2;
			this.numericEnterTime.Location = new System.Drawing.Point(155, 96);
			this.numericEnterTime.Name = "numericEnterTime";
			this.numericEnterTime.Size = new System.Drawing.Size(52, 20);
			this.numericEnterTime.TabIndex = 23;
			this.numericEnterTime.Value = new decimal(new int[] {
																	5,
																	0,
																	0,
																	65536});
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(3, 99);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(137, 13);
			this.label9.TabIndex = 22;
			this.label9.Text = "Default Entance / Exit time:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(213, 427);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(47, 13);
			this.label8.TabIndex = 21;
			this.label8.Text = "seconds";
			// 
			// numericShowTime
			// 
			this.numericShowTime.DecimalPlaces = 1;
			this.numericShowTime.Location = new System.Drawing.Point(155, 424);
			this.numericShowTime.Name = "numericShowTime";
			this.numericShowTime.Size = new System.Drawing.Size(52, 20);
			this.numericShowTime.TabIndex = 20;
			this.numericShowTime.Value = new decimal(new int[] {
																   10,
																   0,
																   0,
																   0});
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(131, 427);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(19, 13);
			this.label7.TabIndex = 19;
			this.label7.Text = "for";
			// 
			// buttonCGShowBanner
			// 
			this.buttonCGShowBanner.Enabled = false;
			this.buttonCGShowBanner.Location = new System.Drawing.Point(52, 422);
			this.buttonCGShowBanner.Name = "buttonCGShowBanner";
			this.buttonCGShowBanner.Size = new System.Drawing.Size(75, 23);
			this.buttonCGShowBanner.TabIndex = 18;
			this.buttonCGShowBanner.Text = "Show";
			this.buttonCGShowBanner.UseVisualStyleBackColor = true;
			this.buttonCGShowBanner.Click += new System.EventHandler(this.buttonCGShowBanner_Click);
			// 
			// textBoxBannerContent
			// 
			this.textBoxBannerContent.AcceptsReturn = true;
			this.textBoxBannerContent.Location = new System.Drawing.Point(52, 377);
			this.textBoxBannerContent.Multiline = true;
			this.textBoxBannerContent.Name = "textBoxBannerContent";
			this.textBoxBannerContent.Size = new System.Drawing.Size(208, 39);
			this.textBoxBannerContent.TabIndex = 17;
			this.textBoxBannerContent.Text = "Put new content here...\r\n... and here ...";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(3, 380);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(47, 13);
			this.label6.TabIndex = 16;
			this.label6.Text = "Content:";
			// 
			// textBoxBannerTitle
			// 
			this.textBoxBannerTitle.Location = new System.Drawing.Point(52, 351);
			this.textBoxBannerTitle.Name = "textBoxBannerTitle";
			this.textBoxBannerTitle.Size = new System.Drawing.Size(208, 20);
			this.textBoxBannerTitle.TabIndex = 15;
			this.textBoxBannerTitle.Text = "Put new title here...";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(3, 354);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(30, 13);
			this.label5.TabIndex = 14;
			this.label5.Text = "Title:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 331);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(74, 13);
			this.label4.TabIndex = 13;
			this.label4.Text = "Name banner:";
			// 
			// buttonCGBrowseNews
			// 
			this.buttonCGBrowseNews.Location = new System.Drawing.Point(52, 298);
			this.buttonCGBrowseNews.Name = "buttonCGBrowseNews";
			this.buttonCGBrowseNews.Size = new System.Drawing.Size(196, 23);
			this.buttonCGBrowseNews.TabIndex = 12;
			this.buttonCGBrowseNews.Text = "Browse for other source for news";
			this.buttonCGBrowseNews.UseVisualStyleBackColor = true;
			this.buttonCGBrowseNews.Click += new System.EventHandler(this.buttonCGBrowseNews_Click);
			// 
			// checkBoxCGNews
			// 
			this.checkBoxCGNews.AutoSize = true;
			this.checkBoxCGNews.Enabled = false;
			this.checkBoxCGNews.Location = new System.Drawing.Point(6, 278);
			this.checkBoxCGNews.Name = "checkBoxCGNews";
			this.checkBoxCGNews.Size = new System.Drawing.Size(146, 17);
			this.checkBoxCGNews.TabIndex = 11;
			this.checkBoxCGNews.Text = "Show news line &&  clocks";
			this.checkBoxCGNews.UseVisualStyleBackColor = true;
			this.checkBoxCGNews.CheckedChanged += new System.EventHandler(this.checkBoxCGNews_CheckedChanged);
			// 
			// buttonCGBrowseStocks
			// 
			this.buttonCGBrowseStocks.Location = new System.Drawing.Point(52, 246);
			this.buttonCGBrowseStocks.Name = "buttonCGBrowseStocks";
			this.buttonCGBrowseStocks.Size = new System.Drawing.Size(196, 23);
			this.buttonCGBrowseStocks.TabIndex = 10;
			this.buttonCGBrowseStocks.Text = "Browse for other source for stocks";
			this.buttonCGBrowseStocks.UseVisualStyleBackColor = true;
			this.buttonCGBrowseStocks.Click += new System.EventHandler(this.buttonCGBrowseStocks_Click);
			// 
			// buttonCGBrowseWeather
			// 
			this.buttonCGBrowseWeather.Location = new System.Drawing.Point(52, 217);
			this.buttonCGBrowseWeather.Name = "buttonCGBrowseWeather";
			this.buttonCGBrowseWeather.Size = new System.Drawing.Size(196, 23);
			this.buttonCGBrowseWeather.TabIndex = 9;
			this.buttonCGBrowseWeather.Text = "Browse for other source for weather";
			this.buttonCGBrowseWeather.UseVisualStyleBackColor = true;
			this.buttonCGBrowseWeather.Click += new System.EventHandler(this.buttonCGBrowseWeather_Click);
			// 
			// checkBoxCGStocks
			// 
			this.checkBoxCGStocks.AutoSize = true;
			this.checkBoxCGStocks.Enabled = false;
			this.checkBoxCGStocks.Location = new System.Drawing.Point(6, 197);
			this.checkBoxCGStocks.Name = "checkBoxCGStocks";
			this.checkBoxCGStocks.Size = new System.Drawing.Size(145, 17);
			this.checkBoxCGStocks.TabIndex = 8;
			this.checkBoxCGStocks.Text = "Show Stocks &&  Weather";
			this.checkBoxCGStocks.UseVisualStyleBackColor = true;
			this.checkBoxCGStocks.CheckedChanged += new System.EventHandler(this.checkBoxCGStocks_CheckedChanged);
			// 
			// buttonCGChangeTitle
			// 
			this.buttonCGChangeTitle.Location = new System.Drawing.Point(204, 165);
			this.buttonCGChangeTitle.Name = "buttonCGChangeTitle";
			this.buttonCGChangeTitle.Size = new System.Drawing.Size(56, 23);
			this.buttonCGChangeTitle.TabIndex = 7;
			this.buttonCGChangeTitle.Text = "Change";
			this.buttonCGChangeTitle.UseVisualStyleBackColor = true;
			this.buttonCGChangeTitle.Click += new System.EventHandler(this.buttonCGChangeTitle_Click);
			// 
			// textBoxTitle
			// 
			this.textBoxTitle.Location = new System.Drawing.Point(23, 167);
			this.textBoxTitle.Name = "textBoxTitle";
			this.textBoxTitle.Size = new System.Drawing.Size(175, 20);
			this.textBoxTitle.TabIndex = 6;
			this.textBoxTitle.Text = "Put new title here...";
			// 
			// checkBoxCGTitle
			// 
			this.checkBoxCGTitle.AutoSize = true;
			this.checkBoxCGTitle.Enabled = false;
			this.checkBoxCGTitle.Location = new System.Drawing.Point(6, 147);
			this.checkBoxCGTitle.Name = "checkBoxCGTitle";
			this.checkBoxCGTitle.Size = new System.Drawing.Size(76, 17);
			this.checkBoxCGTitle.TabIndex = 5;
			this.checkBoxCGTitle.Text = "Show Title";
			this.checkBoxCGTitle.UseVisualStyleBackColor = true;
			this.checkBoxCGTitle.CheckedChanged += new System.EventHandler(this.checkBoxCGTitle_CheckedChanged);
			// 
			// checkBoxCGLogo
			// 
			this.checkBoxCGLogo.AutoSize = true;
			this.checkBoxCGLogo.Checked = true;
			this.checkBoxCGLogo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxCGLogo.Enabled = false;
			this.checkBoxCGLogo.Location = new System.Drawing.Point(6, 124);
			this.checkBoxCGLogo.Name = "checkBoxCGLogo";
			this.checkBoxCGLogo.Size = new System.Drawing.Size(80, 17);
			this.checkBoxCGLogo.TabIndex = 4;
			this.checkBoxCGLogo.Text = "Show Logo";
			this.checkBoxCGLogo.UseVisualStyleBackColor = true;
			this.checkBoxCGLogo.CheckedChanged += new System.EventHandler(this.checkBoxCGLogo_CheckedChanged);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(232)), ((System.Byte)(254)));
			this.panel2.Controls.Add(this.label11);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(265, 42);
			this.panel2.TabIndex = 3;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(3, 8);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(253, 26);
			this.label11.TabIndex = 4;
			this.label11.Text = "Template based CG controlling:\r\n- use predefined CG Composition for control overl" +
				"ays";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(7, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(253, 26);
			this.label3.TabIndex = 3;
			this.label3.Text = "Template based CG controlling:\r\n- use predefined CG Composition for control overl" +
				"ays";
			// 
			// comboBoxCGDemoFile
			// 
			this.comboBoxCGDemoFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCGDemoFile.FormattingEnabled = true;
			this.comboBoxCGDemoFile.Location = new System.Drawing.Point(79, 46);
			this.comboBoxCGDemoFile.Name = "comboBoxCGDemoFile";
			this.comboBoxCGDemoFile.Size = new System.Drawing.Size(119, 21);
			this.comboBoxCGDemoFile.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 50);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(73, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Template File:";
			// 
			// buttonCGShowPP
			// 
			this.buttonCGShowPP.Location = new System.Drawing.Point(863, 503);
			this.buttonCGShowPP.Name = "buttonCGShowPP";
			this.buttonCGShowPP.Size = new System.Drawing.Size(131, 23);
			this.buttonCGShowPP.TabIndex = 25;
			this.buttonCGShowPP.Text = "CG Property Page";
			this.buttonCGShowPP.UseVisualStyleBackColor = true;
			this.buttonCGShowPP.Click += new System.EventHandler(this.buttonCGShowPP_Click);
			// 
			// checkBoxCGDemo
			// 
			this.checkBoxCGDemo.AutoSize = true;
			this.checkBoxCGDemo.Location = new System.Drawing.Point(730, 3);
			this.checkBoxCGDemo.Name = "checkBoxCGDemo";
			this.checkBoxCGDemo.Size = new System.Drawing.Size(119, 17);
			this.checkBoxCGDemo.TabIndex = 16;
			this.checkBoxCGDemo.Text = "Enable Demo mode";
			this.checkBoxCGDemo.UseVisualStyleBackColor = true;
			this.checkBoxCGDemo.CheckedChanged += new System.EventHandler(this.checkBoxCGDemo_CheckedChanged);
			// 
			// buttonCGRender
			// 
			this.buttonCGRender.Location = new System.Drawing.Point(6, 591);
			this.buttonCGRender.Name = "buttonCGRender";
			this.buttonCGRender.Size = new System.Drawing.Size(91, 23);
			this.buttonCGRender.TabIndex = 17;
			this.buttonCGRender.Text = "Open File";
			this.buttonCGRender.UseVisualStyleBackColor = true;
			this.buttonCGRender.Click += new System.EventHandler(this.buttonCGRender_Click);
			// 
			// buttonCGBars
			// 
			this.buttonCGBars.Location = new System.Drawing.Point(200, 591);
			this.buttonCGBars.Name = "buttonCGBars";
			this.buttonCGBars.Size = new System.Drawing.Size(121, 23);
			this.buttonCGBars.TabIndex = 95;
			this.buttonCGBars.Text = "Show Color bars";
			this.buttonCGBars.UseVisualStyleBackColor = true;
			this.buttonCGBars.Click += new System.EventHandler(this.buttonCGBars_Click);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(333, 596);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(29, 13);
			this.label13.TabIndex = 96;
			this.label13.Text = "Res:";
			// 
			// comboRes
			// 
			this.comboRes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboRes.FormattingEnabled = true;
			this.comboRes.Location = new System.Drawing.Point(369, 593);
			this.comboRes.Name = "comboRes";
			this.comboRes.Size = new System.Drawing.Size(174, 21);
			this.comboRes.TabIndex = 97;
			this.comboRes.SelectedIndexChanged += new System.EventHandler(this.comboRes_SelectedIndexChanged);
			// 
			// buttonCGConfig
			// 
			this.buttonCGConfig.Location = new System.Drawing.Point(729, 503);
			this.buttonCGConfig.Name = "buttonCGConfig";
			this.buttonCGConfig.Size = new System.Drawing.Size(127, 23);
			this.buttonCGConfig.TabIndex = 98;
			this.buttonCGConfig.Text = "Show CG Config Panel";
			this.buttonCGConfig.UseVisualStyleBackColor = true;
			this.buttonCGConfig.Click += new System.EventHandler(this.buttonCGConfig_Click);
			// 
			// buttonCGRewind
			// 
			this.buttonCGRewind.Location = new System.Drawing.Point(103, 591);
			this.buttonCGRewind.Name = "buttonCGRewind";
			this.buttonCGRewind.Size = new System.Drawing.Size(91, 23);
			this.buttonCGRewind.TabIndex = 99;
			this.buttonCGRewind.Text = "Rewind";
			this.buttonCGRewind.UseVisualStyleBackColor = true;
			this.buttonCGRewind.Click += new System.EventHandler(this.buttonCGRewind_Click);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(222)), ((System.Byte)(232)), ((System.Byte)(254)));
			this.panel3.Controls.Add(this.label14);
			this.panel3.Location = new System.Drawing.Point(729, 477);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(265, 23);
			this.panel3.TabIndex = 132;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(5, 5);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(169, 13);
			this.label14.TabIndex = 4;
			this.label14.Text = "Manual CG Controlling (advanced)\r\n";
			// 
			// labelEvents
			// 
			this.labelEvents.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(232)))), ((int)(((byte)(254)))));
			this.labelEvents.Location = new System.Drawing.Point(729, 530);
			this.labelEvents.Name = "labelEvents";
			this.labelEvents.Size = new System.Drawing.Size(265, 19);
			this.labelEvents.TabIndex = 136;
			this.labelEvents.Text = " CG Events:";
			this.labelEvents.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxEvents
			// 
			this.textBoxEvents.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textBoxEvents.Location = new System.Drawing.Point(729, 556);
			this.textBoxEvents.Multiline = true;
			this.textBoxEvents.Name = "textBoxEvents";
			this.textBoxEvents.ReadOnly = true;
			this.textBoxEvents.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxEvents.Size = new System.Drawing.Size(265, 60);
			this.textBoxEvents.TabIndex = 137;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(998, 620);
			this.Controls.Add(this.labelEvents);
			this.Controls.Add(this.textBoxEvents);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.buttonCGRewind);
			this.Controls.Add(this.buttonCGConfig);
			this.Controls.Add(this.comboRes);
			this.Controls.Add(this.buttonCGShowPP);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.buttonCGBars);
			this.Controls.Add(this.buttonCGRender);
			this.Controls.Add(this.checkBoxCGDemo);
			this.Controls.Add(this.panelTemplate);
			this.Controls.Add(this.panelPreview);
			this.Name = "Form1";
			this.Text = "AlnoDex Character Generator C# Demo";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.panelTemplate.ResumeLayout(false);
			this.panelTemplate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericEnterTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericShowTime)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
