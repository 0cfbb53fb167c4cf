// Stand-in for Internet Explorer's WebBrowser ActiveX control and its Windows Forms wrapper (no
// Internet Explorer or COM here). It loads pages with WebClient, hands them to the mshtml
// stand-in, raises the events in Internet Explorer's order and shows the page's text in a
// read-only text box; the renderer is not rebuilt.
namespace AxSHDocVw
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.IO;
	using System.Net;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using Microsoft.Win32;
	using SHDocVw;

	public delegate void DWebBrowserEvents2_StatusTextChangeEventHandler(object sender, DWebBrowserEvents2_StatusTextChangeEvent e);
	public delegate void DWebBrowserEvents2_TitleChangeEventHandler(object sender, DWebBrowserEvents2_TitleChangeEvent e);
	public delegate void DWebBrowserEvents2_CommandStateChangeEventHandler(object sender, DWebBrowserEvents2_CommandStateChangeEvent e);
	public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);
	public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

	public class DWebBrowserEvents2_StatusTextChangeEvent
	{
		public string text;

		public DWebBrowserEvents2_StatusTextChangeEvent(string text)
		{
			this.text = text;
		}
	}

	public class DWebBrowserEvents2_TitleChangeEvent
	{
		public string text;

		public DWebBrowserEvents2_TitleChangeEvent(string text)
		{
			this.text = text;
		}
	}

	public class DWebBrowserEvents2_CommandStateChangeEvent
	{
		public int command;
		public bool enable;

		public DWebBrowserEvents2_CommandStateChangeEvent(int command, bool enable)
		{
			this.command = command;
			this.enable = enable;
		}
	}

	public class DWebBrowserEvents2_NavigateComplete2Event
	{
		public object pDisp;
		public object uRL;

		public DWebBrowserEvents2_NavigateComplete2Event(object pDisp, object uRL)
		{
			this.pDisp = pDisp;
			this.uRL = uRL;
		}
	}

	public class DWebBrowserEvents2_DocumentCompleteEvent
	{
		public object pDisp;
		public object uRL;

		public DWebBrowserEvents2_DocumentCompleteEvent(object pDisp, object uRL)
		{
			this.pDisp = pDisp;
			this.uRL = uRL;
		}
	}

	// The control is also the object GetOcx returns: the browser (pDisp) and the connection point
	// container with its single DWebBrowserEvents connection point.
	public class AxWebBrowser : Panel, ISupportInitialize, UCOMIConnectionPointContainer, UCOMIConnectionPoint, SHDocVw.WebBrowser
	{
		private const string BLANK_PAGE = "<html><head><title></title></head><body></body></html>";

		private TextBox txtView = new TextBox();
		private PrintDocument objPrintDocument = new PrintDocument();
		private CookieContainer objCookies = new CookieContainer();
		private Hashtable htbSinks = new Hashtable();
		private int intLastCookie = 0;
		private ArrayList arrHistory = new ArrayList();
		private int intHistory = -1;
		// The load under way: its client, its URL and the history entry it goes to (-1: a new one).
		private WebClient objPending;
		private string strPendingURL;
		private int intPendingHistory;
		private mshtml.HTMLDocument objDocument;
		private string strLocationURL;
		private bool blnBusy = false;
		private int intZoom = 2;

		public event DWebBrowserEvents2_StatusTextChangeEventHandler StatusTextChange;
		public event DWebBrowserEvents2_TitleChangeEventHandler TitleChange;
		public event DWebBrowserEvents2_CommandStateChangeEventHandler CommandStateChange;
		public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;
		public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;
		public event EventHandler DownloadBegin;
		public event EventHandler DownloadComplete;

		public AxWebBrowser()
		{
			txtView.Multiline = true;
			txtView.ReadOnly = true;
			txtView.HideSelection = false;
			txtView.ScrollBars = ScrollBars.Both;
			txtView.Dock = DockStyle.Fill;
			Font = new Font(Font.FontFamily, 6 + 2 * intZoom);
			Controls.Add(txtView);
			objPrintDocument.PrintPage += new PrintPageEventHandler(objPrintDocument_PrintPage);
		}

		/// <summary>
		/// The saved state is only stored here; AxHost applies an OcxState to the ActiveX control
		/// when that control is created.
		/// </summary>
		public AxHost.State OcxState { get; set; }

		public object Document
		{
			get { return objDocument; }
		}

		public string LocationURL
		{
			get { return strLocationURL; }
		}

		public bool Busy
		{
			get { return blnBusy; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		public object GetOcx()
		{
			return this;
		}

		/// <summary>
		/// Flags, TargetFrameName and PostData are ignored, so every load is a GET into this one
		/// view, whereas Internet Explorer sends PostData as a POST body and opens named targets in
		/// other frames or windows. Headers reaches only the BeforeNavigate sinks, not the request.
		/// </summary>
		public void Navigate2(ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			string strURL = URL.ToString().Trim();
			if(File.Exists(strURL))
			{
				strURL = new Uri(Path.GetFullPath(strURL)).AbsoluteUri;
			}
			else if(strURL.IndexOf("://") < 0 && !strURL.StartsWith("about:"))
			{
				strURL = "http://" + strURL;
			}

			Uri objURI;
			if(Uri.TryCreate(strURL, UriKind.Absolute, out objURI))
			{
				strURL = objURI.AbsoluteUri;
			}
			Load(strURL, Headers as string, -1);
		}

		public void GoBack()
		{
			if(intHistory > 0)
			{
				Load((string) arrHistory[intHistory - 1], "", intHistory - 1);
			}
		}

		public void GoForward()
		{
			if(intHistory < arrHistory.Count - 1)
			{
				Load((string) arrHistory[intHistory + 1], "", intHistory + 1);
			}
		}

		// The home page is Internet Explorer's own "Start Page" setting, about:blank when unset.
		public void GoHome()
		{
			RegistryKey objKey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Internet Explorer\\Main");
			object objURL = (objKey == null) ? null : objKey.GetValue("Start Page");
			object objMissing = Type.Missing;
			if(objURL == null)
			{
				objURL = "about:blank";
			}
			Navigate2(ref objURL, ref objMissing, ref objMissing, ref objMissing, ref objMissing);
		}

		/// <summary>
		/// Level is ignored and the page is always downloaded again, whereas Internet Explorer's
		/// Refresh2 uses Level to choose a normal refresh, a refresh only when the page has
		/// expired, or a complete one.
		/// </summary>
		public void Refresh2(ref object Level)
		{
			if(strLocationURL != null)
			{
				Load(strLocationURL, "", intHistory);
			}
		}

		public void Stop()
		{
			if(objPending != null)
			{
				objPending.CancelAsync();
				objPending = null;
				EndLoad("중지되었습니다.");
			}
		}

		public OLECMDF QueryStatusWB(OLECMDID cmdID)
		{
			bool blnEnabled = (objDocument != null);
			switch(cmdID)
			{
				case OLECMDID.OLECMDID_PAGESETUP:
				case OLECMDID.OLECMDID_PRINT:
				case OLECMDID.OLECMDID_PRINTPREVIEW:
					blnEnabled = blnEnabled && PrinterSettings.InstalledPrinters.Count > 0;
					break;

				case OLECMDID.OLECMDID_CUT:
				case OLECMDID.OLECMDID_PASTE:
					// The page is read-only.
					blnEnabled = false;
					break;

				case OLECMDID.OLECMDID_STOP:
					blnEnabled = blnBusy;
					break;
			}
			return blnEnabled ? (OLECMDF.OLECMDF_SUPPORTED | OLECMDF.OLECMDF_ENABLED) : OLECMDF.OLECMDF_SUPPORTED;
		}

		/// <summary>
		/// A command that is not enabled returns silently here, whereas Internet Explorer's ExecWB
		/// fails with an error. cmdexecopt is ignored too, so save and print always show their
		/// dialogs, even with OLECMDEXECOPT_DONTPROMPTUSER.
		/// </summary>
		public void ExecWB(OLECMDID cmdID, OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut)
		{
			if(QueryStatusWB(cmdID) != (OLECMDF.OLECMDF_SUPPORTED | OLECMDF.OLECMDF_ENABLED))
			{
				return;
			}

			switch(cmdID)
			{
				case OLECMDID.OLECMDID_SAVE:
				case OLECMDID.OLECMDID_SAVEAS:
					SaveFileDialog dlgSave = new SaveFileDialog();
					dlgSave.Filter = "HTML 문서 (*.htm;*.html)|*.htm;*.html|모든 파일 (*.*)|*.*";
					if(dlgSave.ShowDialog(this) == DialogResult.OK)
					{
						File.WriteAllText(dlgSave.FileName, objDocument.source);
					}
					break;

				case OLECMDID.OLECMDID_PROPERTIES:
					MessageBox.Show(this, "주소: " + strLocationURL + Environment.NewLine + "제목: " + objDocument.title + Environment.NewLine + "크기: " + objDocument.source.Length + " 문자", "속성");
					break;

				case OLECMDID.OLECMDID_COPY:
					txtView.Copy();
					break;

				case OLECMDID.OLECMDID_SELECTALL:
					txtView.SelectAll();
					break;

				case OLECMDID.OLECMDID_ZOOM:
					// Levels 0 (smallest) to 4 (largest); pvaOut returns the current level.
					if(pvaIn is int)
					{
						intZoom = (int) pvaIn;
						Font = new Font(Font.FontFamily, 6 + 2 * intZoom);
					}
					pvaOut = intZoom;
					break;

				case OLECMDID.OLECMDID_PAGESETUP:
					PageSetupDialog dlgPageSetup = new PageSetupDialog();
					dlgPageSetup.Document = objPrintDocument;
					dlgPageSetup.ShowDialog(this);
					break;

				case OLECMDID.OLECMDID_PRINT:
					PrintDialog dlgPrint = new PrintDialog();
					dlgPrint.Document = objPrintDocument;
					if(dlgPrint.ShowDialog(this) == DialogResult.OK)
					{
						objPrintDocument.PrintController = new StandardPrintController();
						objPrintDocument.Print();
					}
					break;

				case OLECMDID.OLECMDID_PRINTPREVIEW:
					PrintPreviewDialog dlgPreview = new PrintPreviewDialog();
					objPrintDocument.PrintController = new StandardPrintController();
					dlgPreview.Document = objPrintDocument;
					dlgPreview.ShowDialog(this);
					break;

				case OLECMDID.OLECMDID_REFRESH:
					Refresh2(ref pvaIn);
					break;

				case OLECMDID.OLECMDID_STOP:
					Stop();
					break;
			}
		}

		/// <summary>
		/// Printing sends only the view's plain text, drawn once into the first page's margins, so
		/// text past the bottom is cut off and no further pages follow; Internet Explorer prints
		/// the rendered page across as many pages as it needs.
		/// </summary>
		private void objPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			e.Graphics.DrawString(txtView.Text, txtView.Font, Brushes.Black, e.MarginBounds);
		}

		// BeforeNavigate goes to every advised sink, and any of them may cancel. The page then
		// loads asynchronously and LoadEnd finishes it on this control's thread.
		private void Load(string strURL, string strHeaders, int intTargetHistory)
		{
			bool blnCancel = false;
			object objPostData = null;
			foreach(DWebBrowserEvents objSink in new ArrayList(htbSinks.Values))
			{
				objSink.BeforeNavigate(strURL, 0, "", ref objPostData, (strHeaders == null) ? "" : strHeaders, ref blnCancel);
			}
			if(blnCancel)
			{
				return;
			}

			if(objPending != null)
			{
				objPending.CancelAsync();
			}
			objPending = new CookieWebClient(objCookies);
			objPending.DownloadStringCompleted += delegate(object sender, DownloadStringCompletedEventArgs e)
			{
				if(!e.Cancelled)
				{
					BeginInvoke(new Action<object, string, Exception>(LoadEnd), sender, (e.Error == null) ? e.Result : null, e.Error);
				}
			};
			strPendingURL = strURL;
			intPendingHistory = intTargetHistory;

			blnBusy = true;
			if(DownloadBegin != null)
			{
				DownloadBegin(this, EventArgs.Empty);
			}
			OnCommandStateChange(CommandStateChangeConstants.CSC_UPDATECOMMANDS, true);

			if(strURL == "about:blank")
			{
				BeginInvoke(new Action<object, string, Exception>(LoadEnd), objPending, BLANK_PAGE, null);
				return;
			}

			try
			{
				objPending.DownloadStringAsync(new Uri(strURL));
			}
			catch(UriFormatException e)
			{
				LoadEnd(objPending, null, e);
			}
		}

		private void LoadEnd(object objClient, string strSource, Exception objError)
		{
			// A load that was stopped or replaced ends here.
			if(objClient != objPending)
			{
				return;
			}
			objPending = null;

			if(objError != null)
			{
				EndLoad("페이지를 열 수 없습니다: " + objError.GetBaseException().Message);
				return;
			}

			if(intPendingHistory < 0)
			{
				arrHistory.RemoveRange(intHistory + 1, arrHistory.Count - intHistory - 1);
				arrHistory.Add(strPendingURL);
				intHistory = arrHistory.Count - 1;
			}
			else
			{
				intHistory = intPendingHistory;
			}

			Uri objURI = new Uri(strPendingURL);
			string strCookie = objURI.Scheme.StartsWith("http") ? objCookies.GetCookieHeader(objURI) : "";
			objDocument = new mshtml.HTMLDocument(strPendingURL, strSource, strCookie);
			strLocationURL = strPendingURL;
			txtView.Text = objDocument.text;

			if(NavigateComplete2 != null)
			{
				NavigateComplete2(this, new DWebBrowserEvents2_NavigateComplete2Event(this, strLocationURL));
			}
			if(TitleChange != null)
			{
				TitleChange(this, new DWebBrowserEvents2_TitleChangeEvent((objDocument.title == "") ? strLocationURL : objDocument.title));
			}
			EndLoad("완료");
			OnCommandStateChange(CommandStateChangeConstants.CSC_NAVIGATEBACK, intHistory > 0);
			OnCommandStateChange(CommandStateChangeConstants.CSC_NAVIGATEFORWARD, intHistory < arrHistory.Count - 1);
			if(DocumentComplete != null)
			{
				DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent(this, strLocationURL));
			}
		}

		private void EndLoad(string strStatus)
		{
			blnBusy = false;
			if(StatusTextChange != null)
			{
				StatusTextChange(this, new DWebBrowserEvents2_StatusTextChangeEvent(strStatus));
			}
			if(DownloadComplete != null)
			{
				DownloadComplete(this, EventArgs.Empty);
			}
			OnCommandStateChange(CommandStateChangeConstants.CSC_UPDATECOMMANDS, true);
		}

		private void OnCommandStateChange(CommandStateChangeConstants enumCommand, bool blnEnable)
		{
			if(CommandStateChange != null)
			{
				CommandStateChange(this, new DWebBrowserEvents2_CommandStateChangeEvent((int) enumCommand, blnEnable));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && objPending != null)
			{
				objPending.CancelAsync();
				objPending = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Any other interface gives a null connection point here, whereas Internet Explorer's
		/// control fails the call, which .NET reports as a COMException.
		/// </summary>
		public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
		{
			ppCP = (riid == typeof(DWebBrowserEvents).GUID) ? this : null;
		}

		/// <summary>
		/// Enumerating connection points or connections throws NotSupportedException in this stub;
		/// Internet Explorer's control returns enumerators for both.
		/// </summary>
		public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
		{
			throw new NotSupportedException();
		}

		public void GetConnectionInterface(out Guid pIID)
		{
			pIID = typeof(DWebBrowserEvents).GUID;
		}

		public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
		{
			ppCPC = this;
		}

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			pdwCookie = ++intLastCookie;
			htbSinks[pdwCookie] = pUnkSink;
		}

		public void Unadvise(int dwCookie)
		{
			htbSinks.Remove(dwCookie);
		}

		public void EnumConnections(out UCOMIEnumConnections ppEnum)
		{
			throw new NotSupportedException();
		}
	}

	// Keeps one cookie jar for the control's life, as the browser does.
	internal class CookieWebClient : WebClient
	{
		private CookieContainer objCookies;

		public CookieWebClient(CookieContainer objCookies)
		{
			this.objCookies = objCookies;
			Encoding = System.Text.Encoding.UTF8;
		}

		protected override WebRequest GetWebRequest(Uri address)
		{
			WebRequest objRequest = base.GetWebRequest(address);
			if(objRequest is HttpWebRequest)
			{
				((HttpWebRequest) objRequest).CookieContainer = objCookies;
			}
			return objRequest;
		}
	}
}
