/*
 * Hosts the WebBrowser ActiveX control in a Windows Forms window that logs navigation activity and
 * shows the loaded page as a tree of HTML elements. Navigation, download, document, cookie,
 * request-header and popup events go to a capped list view and, tab-separated, to a daily text
 * file. When the top-level document completes, the tree and the frame combo box are rebuilt from
 * the document's element collection. Each tree node's Tag holds its element's sourceIndex, which
 * the selection handler and the highlight timer use to find the element again. Toolbar buttons and
 * menu items share SetToolBarButtonState and the same browser commands, and Dispose unhooks the
 * event sink and closes the log.
 */
namespace IEAnalysis
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Text;
	using System.Runtime.InteropServices;
	using System.IO;
	using SHDocVw;
	using mshtml;
	using Microsoft.Win32;

	/// <summary>
	/// The form itself implements DWebBrowserEvents, so the constructor can register it as the sink
	/// for that older event interface. The DWebBrowserEvents2 notifications arrive instead through
	/// the AxWebBrowser events wired in InitializeComponent.
	/// </summary>
	public class frmMain : System.Windows.Forms.Form, SHDocVw.DWebBrowserEvents
	{
		/// <summary>
		/// Picks the category label and row background colour that navigationLogWrite uses. Header
		/// rows each carry one request header line from BeforeNavigate.
		/// </summary>
		private enum MessageType
		{
			Cookie, Event, Information, Message, Header, Window
		}

		/// <summary>
		/// Says which of the two views in the bottom panel SetToolBarButtonState shows: HTML shows
		/// txtHTML and EventList shows lvInfo.
		/// </summary>
		private enum ToolBarButtonState
		{
			HTML, EventList
		}
		
		/// <summary>
		/// This is the connection point for DWebBrowserEvents that the constructor finds. It is
		/// kept so that Dispose can call Unadvise on the same point with iCookie.
		/// </summary>
		private UCOMIConnectionPoint ICP;
		/// <summary>
		/// The log file stays open for the life of the form. OpenTextLog passes its Name to the
		/// text editor, and WriteTextLog writes through objStreamWriter, which wraps this stream.
		/// </summary>
		private FileStream objFileStream;
		private StreamWriter objStreamWriter;
		private AxSHDocVw.AxWebBrowser wbMain;
		private System.Windows.Forms.StatusBar sbMain;
		private System.Windows.Forms.StatusBarPanel sbPanelMain;
		private System.Windows.Forms.TreeView tvHTMLDOM;
		private System.Windows.Forms.ListView lvInfo;
		private System.Windows.Forms.TextBox txtHTML;
		private System.Windows.Forms.Timer tmrSelector;
		private System.Windows.Forms.Panel pnlLeft;
		private System.Windows.Forms.Panel pnlBottom;
		private CP.Windows.Forms.URLComboBox cmbAddress;
		private System.Windows.Forms.ComboBox cmbFrame;
		private System.Windows.Forms.Splitter spterVirtical;
		private System.Windows.Forms.Splitter spterHorizontal;
		private System.Windows.Forms.ImageList ilTooBar;
		private System.Windows.Forms.ImageList ilTreeView;
		private System.Windows.Forms.ToolBar tbMain;
		private System.Windows.Forms.ToolBarButton tbBack;
		private System.Windows.Forms.ToolBarButton tbForward;
		private System.Windows.Forms.ToolBarButton tbStop;
		private System.Windows.Forms.ToolBarButton tbRefresh;
		private System.Windows.Forms.ToolBarButton tbHome;
		private System.Windows.Forms.ToolBarButton tbSeparator01;
		private System.Windows.Forms.ToolBarButton tbHTMLTag;
		private System.Windows.Forms.ToolBarButton tbNavigationEventLog;
		private System.Windows.Forms.ToolBarButton tbSeparator02;
		private System.Windows.Forms.ToolBarButton tbExpandAll;
		private System.Windows.Forms.ToolBarButton tbSeparator03;
		private System.Windows.Forms.ToolBarButton tbExplorer;
		private System.Windows.Forms.ToolBarButton tbSeparator04;
		private System.Windows.Forms.ToolBarButton tbTorleVex;
		private System.Windows.Forms.MainMenu menuMain;
		private System.Windows.Forms.MenuItem menuFile;
		private System.Windows.Forms.MenuItem menuSave;
		private System.Windows.Forms.MenuItem menuSaveAs;
		private System.Windows.Forms.MenuItem menuSP11;
		private System.Windows.Forms.MenuItem menuPageSetup;
		private System.Windows.Forms.MenuItem menuPrint;
		private System.Windows.Forms.MenuItem menuPrintPreview;
		private System.Windows.Forms.MenuItem menuSP12;
		private System.Windows.Forms.MenuItem menuOpenNavigationEventLog;
		private System.Windows.Forms.MenuItem menuSP13;
		private System.Windows.Forms.MenuItem menuProperty;
		private System.Windows.Forms.MenuItem menuExit;
		private System.Windows.Forms.MenuItem menuEdit;
		private System.Windows.Forms.MenuItem menuCut;
		private System.Windows.Forms.MenuItem menuCopy;
		private System.Windows.Forms.MenuItem menuPaste;
		private System.Windows.Forms.MenuItem menuSP21;
		private System.Windows.Forms.MenuItem menuSelectAll;
		private System.Windows.Forms.MenuItem menuView;
		private System.Windows.Forms.MenuItem menuMove;
		private System.Windows.Forms.MenuItem menuBack;
		private System.Windows.Forms.MenuItem menuForward;
		private System.Windows.Forms.MenuItem menuSP311;
		private System.Windows.Forms.MenuItem menuHome;
		private System.Windows.Forms.MenuItem menuStop;
		private System.Windows.Forms.MenuItem menuRefresh;
		private System.Windows.Forms.MenuItem menuSP31;
		private System.Windows.Forms.MenuItem menuHTMLTag;
		private System.Windows.Forms.MenuItem menuNavigationEventLog;
		private System.Windows.Forms.MenuItem menuSP32;
		private System.Windows.Forms.MenuItem menuTextSize;
		private System.Windows.Forms.MenuItem menuTextSizeG;
		private System.Windows.Forms.MenuItem menuTextSizeL;
		private System.Windows.Forms.MenuItem menuTextSizeM;
		private System.Windows.Forms.MenuItem menuTextSizeS;
		private System.Windows.Forms.MenuItem menuTextSizeA;
		private System.Windows.Forms.MenuItem menuSP33;
		private System.Windows.Forms.MenuItem menuDOMTreeExpand;
		private System.Windows.Forms.MenuItem menuSP34;
		private System.Windows.Forms.MenuItem menuIEShow;
		private System.Windows.Forms.MenuItem menuHelp;
		private System.Windows.Forms.MenuItem menuHomepage;
		private System.Windows.Forms.MenuItem menuDownload;
		private System.Windows.Forms.MenuItem menuSP41;
		private System.Windows.Forms.MenuItem menuAbout;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The advise cookie, where -1 means no sink is registered. Dispose unadvises only when the
		/// value is not -1 and then resets it to -1, so a second Dispose call does not unadvise
		/// again.
		/// </summary>
		private int iCookie = -1;
		/// <summary>
		/// Holds the sourceIndex of the element that is currently highlighted, or -1 when there is
		/// none. tvHTMLDOM_AfterSelect sets it, BeforeNavigate clears it, and tmrSelector_Tick
		/// reads it to find the element to recolour.
		/// </summary>
		private int iLastTagSrcIndex = -1;
		/// <summary>
		/// Holds the last cookie string that was logged, so DocumentComplete adds a Cookie row only
		/// when the document's cookie differs from it.
		/// </summary>
		private string strCookie = "";
		/// <summary>
		/// These three fields hold the highlighted element's inline border colour, style and width,
		/// saved before the highlight overwrites them. They are written back to that element when
		/// another node is selected.
		/// </summary>
		private string strBorderColor = "";
		private string strBorderStyle = "";
		private string strBorderWidth = "";

		/// <summary>
		/// InitializeComponent must run first because it creates wbMain, whose OCX is needed to
		/// reach the connection point.
		/// </summary>
		public frmMain()
		{
			InitializeComponent();
			// The underlying OCX is cast to the COM connection-point container. Advise then
			// registers this form, so the control calls BeforeNavigate and NewWindow below.
			UCOMIConnectionPointContainer icpContainer = (UCOMIConnectionPointContainer) wbMain.GetOcx();
			Guid guidEvent = typeof(SHDocVw.DWebBrowserEvents).GUID;
			icpContainer.FindConnectionPoint(ref guidEvent, out ICP);
			ICP.Advise(this, out iCookie);

			// The log name is the current date in yyyyMMdd form plus ".txt", relative to the
			// working directory. Append lets one day's log grow across runs. FileShare.ReadWrite
			// lets the editor that OpenTextLog starts open the file while this stream still holds
			// it. The writer uses the euc-kr encoding for the Korean category labels and messages.
			objFileStream = new FileStream(DateTime.Now.ToString("yyyyMMdd") + ".txt", FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
			objStreamWriter = new StreamWriter(objFileStream, Encoding.GetEncoding("euc-kr"));
		}

		/// <summary>
		/// The ActiveX browser control and the COM event sink need a single-threaded apartment,
		/// which STAThread gives the UI thread.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new frmMain());
		}

		/// <summary>
		/// Unadvise runs before base.Dispose disposes the child controls, while the browser is
		/// still alive. StreamWriter.Close flushes and closes the wrapped stream, so the later
		/// objFileStream.Close call acts on a stream that is already closed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (-1 != iCookie)
				{
					ICP.Unadvise(iCookie);
				}
				iCookie = -1;

				objStreamWriter.Close();
				objFileStream.Close();
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// GoHome starts the first navigation. The four columns match the order in which
		/// navigationLogWrite fills each row: time, category, content and URL. Back and Forward
		/// start disabled and are switched on by wbMain_CommandStateChange.
		/// </summary>
		private void frmMain_Load(object sender, System.EventArgs e)
		{
			wbMain.GoHome();

			lvInfo.View = System.Windows.Forms.View.Details;
			lvInfo.Columns.Add("시간", 90, HorizontalAlignment.Left);
			lvInfo.Columns.Add("구분", 105, HorizontalAlignment.Left);
			lvInfo.Columns.Add("내용", 400, HorizontalAlignment.Left);
			lvInfo.Columns.Add("URL", 500, HorizontalAlignment.Left);

			tbBack.Enabled = false;
			tbForward.Enabled = false;

			menuHTMLTag.Checked = false;
			menuNavigationEventLog.Checked = true;
		}

		/// <summary>
		/// The tag-to-number table is built on the first click only and stored in the shared
		/// Common.htbToolbar. Each button's Tag string, set in InitializeComponent, must be one of
		/// these keys. A click on an unknown tag returns without doing anything.
		/// </summary>
		private void tbMain_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(Common.htbToolbar == null)
			{
				Hashtable ht = new Hashtable(13, 0.5f);
								
				ht.Add("WB_BACK", 0);
				ht.Add("WB_FORWARD", 1);
				ht.Add("WB_STOP", 2);
				ht.Add("WB_REFRESH", 3);
				ht.Add("WB_HOME", 4);

				ht.Add("SHOW_HTML", 5);
				ht.Add("SHOW_EVENTLIST", 6);

				ht.Add("EXPAND_TREE_ALL", 7);

				ht.Add("EXPLORER", 8);
				ht.Add("TORLEVEX", 9);
			
				Common.htbToolbar = ht;
			}

			string strTAG = e.Button.Tag.ToString();

			object objIndex = Common.htbToolbar[strTAG];
			if(objIndex == null)
			{
				return;
			}

			switch((int) objIndex)
			{
				case 0:	//"WB_BACK":
					wbMain.GoBack();
					break;

				case 1:	//"WB_FORWARD":
					wbMain.GoForward();
					break;

				case 2:	//"WB_STOP":
					wbMain.Stop();
					break;

				case 3:	//"WB_REFRESH":
					// Level 3 is the REFRESH_COMPLETELY value of the control's refresh levels.
					// menuRefresh_Click uses the same level.
					object objLevel = 3;
					wbMain.Refresh2(ref objLevel);
					break;

				case 4:	//"WB_HOME":
					wbMain.GoHome();
					break;
					
				case 5:	//"SHOW_HTML":
					SetToolBarButtonState(ToolBarButtonState.HTML);
					break;
				
				case 6:	//"SHOW_EVENTLIST":
					SetToolBarButtonState(ToolBarButtonState.EventList);
					break;

				// Expanding a large DOM tree can take a while, so the wait cursor is shown.
				// EnsureVisible then scrolls back to the first root node, and the Count check
				// avoids indexing an empty tree.
				case 7:	//"EXPAND_TREE_ALL":
					this.Cursor = Cursors.WaitCursor;
					tvHTMLDOM.ExpandAll();
					if(tvHTMLDOM.Nodes.Count > 0)
					{
						tvHTMLDOM.Nodes[0].EnsureVisible();
					}
					this.Cursor = Cursors.Default;
					break;

				case 8:	//"EXPLORER":
					OpenInternetExplorer();
					break;

				case 9:	//"TORLEVEX":
					OpenTorleVex("HOME");
					break;

				default:
					break;
			}
		}

		private void cmbAddress_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The typed text is passed to Navigate2 unchanged when Enter is pressed, and the
			// other arguments are Missing so the browser uses its defaults.
			if(e.KeyCode == Keys.Enter)
			{
				object objURL = cmbAddress.Text;
				object objNulltype = System.Type.Missing;
				
				wbMain.Navigate2(ref objURL, ref objNulltype, ref objNulltype, ref objNulltype, ref objNulltype);		
			}
		}

		/// <summary>
		/// The node's Tag is the element's sourceIndex as a string, set when the tree was built.
		/// Passing the integer to document.all.item returns the element at that source position.
		/// FRAME and IFRAME nodes navigate the whole browser to the frame's resolved URL and return
		/// early. Any other element is highlighted: the timer stops, the previous element's border
		/// is restored, the new border is saved and overwritten, and the timer restarts.
		/// </summary>
		private void tvHTMLDOM_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			object objItem = Int32.Parse(e.Node.Tag.ToString());
			object objLastItem = null;
			object objNulltype = System.Type.Missing;
			string strTagName = "";

			mshtml.IHTMLDocument2 objDocument2 = (IHTMLDocument2) wbMain.Document;
			mshtml.IHTMLElement objElement = objDocument2.all.item(objItem, objNulltype) as mshtml.IHTMLElement;

			if(objElement != null)
			{
				if(objElement.tagName == "FRAME" || objElement.tagName == "IFRAME")
				{
					object objStartPage = null;
					string strURL = GetFramedURL(objElement);

					if(strURL == "")
					{
						objStartPage = "about:blank";
					}
					else
					{
						objStartPage = strURL;
					}

					wbMain.Navigate2(ref objStartPage, ref objNulltype, ref objNulltype, ref objNulltype, ref objNulltype);
					return;
				}

				// The timer is stopped so that it cannot recolour the old element while its border
				// is being restored.
				tmrSelector.Stop();
				strTagName = objElement.tagName;
				
				// Restoring uses the same tag exclusion list as the save step further down. Only
				// an element whose border was saved gets the saved values back.
				if(iLastTagSrcIndex > -1)
				{
					objLastItem = iLastTagSrcIndex;
					IHTMLElement objElement2 = objDocument2.all.item(objLastItem, objNulltype) as mshtml.IHTMLElement;

					if(objElement2.tagName != "HTML" && objElement2.tagName != "HEAD" && objElement2.tagName != "TITLE" && objElement2.tagName != "BODY" && objElement2.tagName != "TBODY" && objElement2.tagName != "TR" && objElement2.tagName != "BR")
					{
						objElement2.style.borderColor = this.strBorderColor;
						objElement2.style.borderStyle = this.strBorderStyle;
						objElement2.style.borderWidth = this.strBorderWidth;
					}
				}

				// Reading innerHTML can throw for some elements, and the catch turns that into "".
				// When the result is empty, for example for an IMG or INPUT element with no
				// content, outerHTML is shown instead.
				string strHTML = "";

				try
				{
					strHTML = objElement.innerHTML.Trim();
				}
				catch
				{
					strHTML = "";
				}

				// Bare "\n" line breaks become "\r\n". Text that already had "\r\n" turns into
				// "\r\r\n" after the first replace, and the second replace folds it back. For
				// example, "a\nb\r\nc" becomes "a\r\nb\r\r\nc" and then "a\r\nb\r\nc".
				strHTML = strHTML.Replace("\n", Environment.NewLine);
				strHTML = strHTML.Replace("\r\r\n", Environment.NewLine);

				if(strHTML != "")
				{
					txtHTML.Text = strHTML.Replace("\n", Environment.NewLine).Replace("\r\r\n", Environment.NewLine);
				}
				else
				{
					try
					{
						txtHTML.Text = objElement.outerHTML.Trim();
					}
					catch{}
				}

				// HTML, HEAD, TITLE, BODY, TBODY, TR and BR get no highlight border.
				// tmrSelector_Tick stops on these same tags, so the list must stay identical in
				// all three places.
				if(strTagName != "HTML" && strTagName != "HEAD" && strTagName != "TITLE" && strTagName != "BODY" && strTagName != "TBODY" && strTagName != "TR" && strTagName != "BR")
				{
					try
					{
						strBorderColor = objElement.style.borderColor;
					}
					catch
					{
						strBorderColor = "";
					}

					try
					{
						strBorderStyle = objElement.style.borderStyle;
					}
					catch
					{
						strBorderStyle = "";
					}

					try
					{
						strBorderWidth = objElement.style.borderWidth;
					}
					catch
					{
						strBorderWidth = "";
					}

					// "#AAAAFF" is not one of the strings that tmrSelector_Tick compares against.
					// The first tick therefore falls through to its else branch and moves the
					// border onto the start of the colour cycle.
					objElement.style.borderColor = "#AAAAFF";
					objElement.style.borderStyle = "solid";
					objElement.style.borderWidth = "2px";
				}

				// The index is parsed from the same Tag as objItem. tmrSelector_Tick and the next
				// selection use it to find this element again.
				iLastTagSrcIndex = Int32.Parse(e.Node.Tag.ToString());
				tmrSelector.Start();
				
				SetToolBarButtonState(ToolBarButtonState.HTML);
			}
		}

		/// <summary>
		/// The designer sets the interval to 50 ms. Each tick moves the border one step along a
		/// cycle of 12 colours, so a full cycle takes 12 × 50 = 600 ms. The ToUpper calls make the
		/// comparison ignore case. The empty catch skips elements whose style cannot be read or
		/// written.
		/// </summary>
		private void tmrSelector_Tick(object sender, System.EventArgs e)
		{
			if(iLastTagSrcIndex == -1)
			{
				return;
			}

			object objItem = iLastTagSrcIndex;
			object objNulltype = System.Type.Missing;
			string strTagName = "";

			IHTMLDocument2 objDocument2 = (IHTMLDocument2) wbMain.Document;
			IHTMLElement objElement = objDocument2.all.item(objItem, objNulltype) as mshtml.IHTMLElement;
			strTagName = objElement.tagName;

			// These are the tags that were never highlighted, so the timer stops instead of
			// colouring them.
			if(strTagName == "HTML" || strTagName == "HEAD" || strTagName == "TITLE" || strTagName == "BODY" || strTagName == "TBODY" || strTagName == "TR" || strTagName == "BR")
			{
				tmrSelector.Stop();
				return;
			}

			try
			{
				if(objElement.style.borderColor.ToUpper() == "#55DD99")
				{
					objElement.style.borderColor = "#33CCBB";
				}
				else if(objElement.style.borderColor.ToUpper() == "#33CCBB")
				{
					objElement.style.borderColor = "#55AADD";
				}
				else if(objElement.style.borderColor.ToUpper() == "#55AADD")
				{
					objElement.style.borderColor = "#7777FF";
				}
				else if(objElement.style.borderColor.ToUpper() == "#7777FF")
				{
					objElement.style.borderColor = "#9955DD";
				}
				else if(objElement.style.borderColor.ToUpper() == "#9955DD")
				{
					objElement.style.borderColor = "#BB33BB";
				}
				else if(objElement.style.borderColor.ToUpper() == "#BB33BB")
				{
					objElement.style.borderColor = "#DD5599";
				}
				else if(objElement.style.borderColor.ToUpper() == "#DD5599")
				{
					objElement.style.borderColor = "#FF7777";
				}
				else if(objElement.style.borderColor.ToUpper() == "#FF7777")
				{
					objElement.style.borderColor = "#DD9955";
				}
				else if(objElement.style.borderColor.ToUpper() == "#DD9955")
				{
					objElement.style.borderColor = "#BBBB33";
				}
				else if(objElement.style.borderColor.ToUpper() == "#BBBB33")
				{
					objElement.style.borderColor = "#99DD55";
				}
				else if(objElement.style.borderColor.ToUpper() == "#99DD55")
				{
					objElement.style.borderColor = "#77FF77";
				}
				else if(objElement.style.borderColor.ToUpper() == "#77FF77")
				{
					objElement.style.borderColor = "#55DD99";
				}
				else
				{
					objElement.style.borderColor = "#55DD99";
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Entry 0 is always the header line, so only later entries navigate. Setting SelectedIndex
		/// to 0 from code also raises this event, and the &gt; 0 check ignores it. Frame entries
		/// are built in HTMLTagTrace as "&lt;FRAME&gt; url" or "&lt;IFRAME&gt; url". The prefix is
		/// stripped and the rest trimmed, so "&lt;IFRAME&gt; about:blank" becomes "about:blank".
		/// </summary>
		private void cmbFrame_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(cmbFrame.SelectedIndex > 0)
			{
				string strURL = cmbFrame.Items[cmbFrame.SelectedIndex].ToString();
				object objURL = strURL.Replace("<FRAME>", "").Replace("<IFRAME>", "").Trim();
				object objNulltype = System.Type.Missing;
				wbMain.Navigate2(ref objURL, ref objNulltype, ref objNulltype, ref objNulltype, ref objNulltype);
			}
		}

		#region Windows Form Designer generated code
		
		/// <summary>
		/// Creates the controls, menus and event wiring. The button Tag strings here must match the
		/// keys in tbMain_ButtonClick. The tmrSelector interval and the DWebBrowserEvents2 handlers
		/// are also set here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.menuMain = new System.Windows.Forms.MainMenu();
			this.menuFile = new System.Windows.Forms.MenuItem();
			this.menuSave = new System.Windows.Forms.MenuItem();
			this.menuSaveAs = new System.Windows.Forms.MenuItem();
			this.menuSP11 = new System.Windows.Forms.MenuItem();
			this.menuPageSetup = new System.Windows.Forms.MenuItem();
			this.menuPrint = new System.Windows.Forms.MenuItem();
			this.menuPrintPreview = new System.Windows.Forms.MenuItem();
			this.menuSP12 = new System.Windows.Forms.MenuItem();
			this.menuOpenNavigationEventLog = new System.Windows.Forms.MenuItem();
			this.menuSP13 = new System.Windows.Forms.MenuItem();
			this.menuProperty = new System.Windows.Forms.MenuItem();
			this.menuExit = new System.Windows.Forms.MenuItem();
			this.menuEdit = new System.Windows.Forms.MenuItem();
			this.menuCut = new System.Windows.Forms.MenuItem();
			this.menuCopy = new System.Windows.Forms.MenuItem();
			this.menuPaste = new System.Windows.Forms.MenuItem();
			this.menuSP21 = new System.Windows.Forms.MenuItem();
			this.menuSelectAll = new System.Windows.Forms.MenuItem();
			this.menuView = new System.Windows.Forms.MenuItem();
			this.menuHTMLTag = new System.Windows.Forms.MenuItem();
			this.menuNavigationEventLog = new System.Windows.Forms.MenuItem();
			this.menuSP32 = new System.Windows.Forms.MenuItem();
			this.menuDOMTreeExpand = new System.Windows.Forms.MenuItem();
			this.menuSP34 = new System.Windows.Forms.MenuItem();
			this.menuIEShow = new System.Windows.Forms.MenuItem();
			this.menuHelp = new System.Windows.Forms.MenuItem();
			this.menuHomepage = new System.Windows.Forms.MenuItem();
			this.menuDownload = new System.Windows.Forms.MenuItem();
			this.menuSP41 = new System.Windows.Forms.MenuItem();
			this.menuAbout = new System.Windows.Forms.MenuItem();
			this.tbMain = new System.Windows.Forms.ToolBar();
			this.tbBack = new System.Windows.Forms.ToolBarButton();
			this.tbForward = new System.Windows.Forms.ToolBarButton();
			this.tbStop = new System.Windows.Forms.ToolBarButton();
			this.tbRefresh = new System.Windows.Forms.ToolBarButton();
			this.tbHome = new System.Windows.Forms.ToolBarButton();
			this.tbSeparator01 = new System.Windows.Forms.ToolBarButton();
			this.tbHTMLTag = new System.Windows.Forms.ToolBarButton();
			this.tbNavigationEventLog = new System.Windows.Forms.ToolBarButton();
			this.tbSeparator02 = new System.Windows.Forms.ToolBarButton();
			this.tbExpandAll = new System.Windows.Forms.ToolBarButton();
			this.tbSeparator03 = new System.Windows.Forms.ToolBarButton();
			this.tbExplorer = new System.Windows.Forms.ToolBarButton();
			this.tbSeparator04 = new System.Windows.Forms.ToolBarButton();
			this.tbTorleVex = new System.Windows.Forms.ToolBarButton();
			this.ilTooBar = new System.Windows.Forms.ImageList(this.components);
			this.sbMain = new System.Windows.Forms.StatusBar();
			this.sbPanelMain = new System.Windows.Forms.StatusBarPanel();
			this.pnlLeft = new System.Windows.Forms.Panel();
			this.tvHTMLDOM = new System.Windows.Forms.TreeView();
			this.ilTreeView = new System.Windows.Forms.ImageList(this.components);
			this.cmbFrame = new System.Windows.Forms.ComboBox();
			this.spterVirtical = new System.Windows.Forms.Splitter();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.lvInfo = new System.Windows.Forms.ListView();
			this.txtHTML = new System.Windows.Forms.TextBox();
			this.spterHorizontal = new System.Windows.Forms.Splitter();
			this.cmbAddress = new CP.Windows.Forms.URLComboBox();
			this.wbMain = new AxSHDocVw.AxWebBrowser();
			this.tmrSelector = new System.Windows.Forms.Timer(this.components);
			this.menuSP31 = new System.Windows.Forms.MenuItem();
			this.menuMove = new System.Windows.Forms.MenuItem();
			this.menuStop = new System.Windows.Forms.MenuItem();
			this.menuRefresh = new System.Windows.Forms.MenuItem();
			this.menuBack = new System.Windows.Forms.MenuItem();
			this.menuForward = new System.Windows.Forms.MenuItem();
			this.menuSP311 = new System.Windows.Forms.MenuItem();
			this.menuHome = new System.Windows.Forms.MenuItem();
			this.menuTextSize = new System.Windows.Forms.MenuItem();
			this.menuSP33 = new System.Windows.Forms.MenuItem();
			this.menuTextSizeG = new System.Windows.Forms.MenuItem();
			this.menuTextSizeL = new System.Windows.Forms.MenuItem();
			this.menuTextSizeM = new System.Windows.Forms.MenuItem();
			this.menuTextSizeS = new System.Windows.Forms.MenuItem();
			this.menuTextSizeA = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.sbPanelMain)).BeginInit();
			this.pnlLeft.SuspendLayout();
			this.pnlBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.wbMain)).BeginInit();
			this.SuspendLayout();
			// 
			// menuMain
			// 
			this.menuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuFile,
																					 this.menuEdit,
																					 this.menuView,
																					 this.menuHelp});
			// 
			// menuFile
			// 
			this.menuFile.Index = 0;
			this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuSave,
																					 this.menuSaveAs,
																					 this.menuSP11,
																					 this.menuPageSetup,
																					 this.menuPrint,
																					 this.menuPrintPreview,
																					 this.menuSP12,
																					 this.menuOpenNavigationEventLog,
																					 this.menuSP13,
																					 this.menuProperty,
																					 this.menuExit});
			this.menuFile.Text = "파일(&F)";
			this.menuFile.Popup += new System.EventHandler(this.menuFile_Popup);
			// 
			// menuSave
			// 
			this.menuSave.Index = 0;
			this.menuSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.menuSave.Text = "저장(S)";
			this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
			// 
			// menuSaveAs
			// 
			this.menuSaveAs.Index = 1;
			this.menuSaveAs.Text = "다른 이름으로 저장(&A)...";
			this.menuSaveAs.Click += new System.EventHandler(this.menuSaveAs_Click);
			// 
			// menuSP11
			// 
			this.menuSP11.Index = 2;
			this.menuSP11.Text = "-";
			// 
			// menuPageSetup
			// 
			this.menuPageSetup.Index = 3;
			this.menuPageSetup.Text = "페이지 설정(&U)...";
			this.menuPageSetup.Click += new System.EventHandler(this.menuPageSetup_Click);
			// 
			// menuPrint
			// 
			this.menuPrint.Index = 4;
			this.menuPrint.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.menuPrint.Text = "인쇄(&P)...";
			this.menuPrint.Click += new System.EventHandler(this.menuPrint_Click);
			// 
			// menuPrintPreview
			// 
			this.menuPrintPreview.Index = 5;
			this.menuPrintPreview.Text = "인쇄 미리보기(&V)...";
			this.menuPrintPreview.Click += new System.EventHandler(this.menuPrintPreview_Click);
			// 
			// menuSP12
			// 
			this.menuSP12.Index = 6;
			this.menuSP12.Text = "-";
			// 
			// menuOpenNavigationEventLog
			// 
			this.menuOpenNavigationEventLog.Index = 7;
			this.menuOpenNavigationEventLog.Text = "네비게이션 이벤트 로그 파일 열기(&O)...";
			this.menuOpenNavigationEventLog.Click += new System.EventHandler(this.menuOpenNavigationEventLog_Click);
			// 
			// menuSP13
			// 
			this.menuSP13.Index = 8;
			this.menuSP13.Text = "-";
			// 
			// menuProperty
			// 
			this.menuProperty.Index = 9;
			this.menuProperty.Text = "속성(&R)";
			this.menuProperty.Click += new System.EventHandler(this.menuProperty_Click);
			// 
			// menuExit
			// 
			this.menuExit.Index = 10;
			this.menuExit.Text = "닫기(&C)";
			this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
			// 
			// menuEdit
			// 
			this.menuEdit.Index = 1;
			this.menuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuCut,
																					 this.menuCopy,
																					 this.menuPaste,
																					 this.menuSP21,
																					 this.menuSelectAll});
			this.menuEdit.Text = "편집(&E)";
			this.menuEdit.Popup += new System.EventHandler(this.menuEdit_Popup);
			// 
			// menuCut
			// 
			this.menuCut.Index = 0;
			this.menuCut.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			this.menuCut.Text = "잘라내기(&T)";
			this.menuCut.Click += new System.EventHandler(this.menuCut_Click);
			// 
			// menuCopy
			// 
			this.menuCopy.Index = 1;
			this.menuCopy.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			this.menuCopy.Text = "복사(&C)";
			this.menuCopy.Click += new System.EventHandler(this.menuCopy_Click);
			// 
			// menuPaste
			// 
			this.menuPaste.Index = 2;
			this.menuPaste.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			this.menuPaste.Text = "붙여넣기(&P)";
			this.menuPaste.Click += new System.EventHandler(this.menuPaste_Click);
			// 
			// menuSP21
			// 
			this.menuSP21.Index = 3;
			this.menuSP21.Text = "-";
			// 
			// menuSelectAll
			// 
			this.menuSelectAll.Index = 4;
			this.menuSelectAll.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
			this.menuSelectAll.Text = "모두 선택(&A)";
			this.menuSelectAll.Click += new System.EventHandler(this.menuSelectAll_Click);
			// 
			// menuView
			// 
			this.menuView.Index = 2;
			this.menuView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuMove,
																					 this.menuStop,
																					 this.menuRefresh,
																					 this.menuSP31,
																					 this.menuHTMLTag,
																					 this.menuNavigationEventLog,
																					 this.menuSP32,
																					 this.menuTextSize,
																					 this.menuSP33,
																					 this.menuDOMTreeExpand,
																					 this.menuSP34,
																					 this.menuIEShow});
			this.menuView.Text = "보기(&V)";
			this.menuView.Popup += new System.EventHandler(this.menuView_Popup);
			// 
			// menuHTMLTag
			// 
			this.menuHTMLTag.Index = 4;
			this.menuHTMLTag.RadioCheck = true;
			this.menuHTMLTag.Text = "HTML 태그(&T)";
			this.menuHTMLTag.Click += new System.EventHandler(this.menuHTMLTag_Click);
			// 
			// menuNavigationEventLog
			// 
			this.menuNavigationEventLog.Checked = true;
			this.menuNavigationEventLog.Index = 5;
			this.menuNavigationEventLog.RadioCheck = true;
			this.menuNavigationEventLog.Text = "네비게이션 이벤트 로그(&L)";
			this.menuNavigationEventLog.Click += new System.EventHandler(this.menuNavigationEventLog_Click);
			// 
			// menuSP32
			// 
			this.menuSP32.Index = 6;
			this.menuSP32.Text = "-";
			// 
			// menuDOMTreeExpand
			// 
			this.menuDOMTreeExpand.Index = 9;
			this.menuDOMTreeExpand.Text = "DOM 트리 확장(&E)";
			this.menuDOMTreeExpand.Click += new System.EventHandler(this.menuDOMTreeExpand_Click);
			// 
			// menuSP34
			// 
			this.menuSP34.Index = 10;
			this.menuSP34.Text = "-";
			// 
			// menuIEShow
			// 
			this.menuIEShow.Index = 11;
			this.menuIEShow.Text = "인터넷 익스플로러로 보기(&N)";
			this.menuIEShow.Click += new System.EventHandler(this.menuIEShow_Click);
			// 
			// menuHelp
			// 
			this.menuHelp.Index = 3;
			this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuHomepage,
																					 this.menuDownload,
																					 this.menuSP41,
																					 this.menuAbout});
			this.menuHelp.Text = "도움말(&H)";
			// 
			// menuHomepage
			// 
			this.menuHomepage.Index = 0;
			this.menuHomepage.Text = "개발자 홈페이지(&H)";
			this.menuHomepage.Click += new System.EventHandler(this.menuHomepage_Click);
			// 
			// menuDownload
			// 
			this.menuDownload.Index = 1;
			this.menuDownload.Text = "프로그램 다운로드 및 관련 자료(&D)";
			this.menuDownload.Click += new System.EventHandler(this.menuDownload_Click);
			// 
			// menuSP41
			// 
			this.menuSP41.Index = 2;
			this.menuSP41.Text = "-";
			// 
			// menuAbout
			// 
			this.menuAbout.Index = 3;
			this.menuAbout.Text = "TorleVex IE Analysis 정보(&A)...";
			this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
			// 
			// tbMain
			// 
			this.tbMain.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tbMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																					   this.tbBack,
																					   this.tbForward,
																					   this.tbStop,
																					   this.tbRefresh,
																					   this.tbHome,
																					   this.tbSeparator01,
																					   this.tbHTMLTag,
																					   this.tbNavigationEventLog,
																					   this.tbSeparator02,
																					   this.tbExpandAll,
																					   this.tbSeparator03,
																					   this.tbExplorer,
																					   this.tbSeparator04,
																					   this.tbTorleVex});
			this.tbMain.DropDownArrows = true;
			this.tbMain.ImageList = this.ilTooBar;
			this.tbMain.Name = "tbMain";
			this.tbMain.ShowToolTips = true;
			this.tbMain.Size = new System.Drawing.Size(876, 25);
			this.tbMain.TabIndex = 0;
			this.tbMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbMain_ButtonClick);
			// 
			// tbBack
			// 
			this.tbBack.ImageIndex = 0;
			this.tbBack.Tag = "WB_BACK";
			this.tbBack.ToolTipText = "뒤로";
			// 
			// tbForward
			// 
			this.tbForward.ImageIndex = 1;
			this.tbForward.Tag = "WB_FORWARD";
			this.tbForward.ToolTipText = "앞으로";
			// 
			// tbStop
			// 
			this.tbStop.ImageIndex = 2;
			this.tbStop.Tag = "WB_STOP";
			this.tbStop.ToolTipText = "중지";
			// 
			// tbRefresh
			// 
			this.tbRefresh.ImageIndex = 3;
			this.tbRefresh.Tag = "WB_REFRESH";
			this.tbRefresh.ToolTipText = "새로고침";
			// 
			// tbHome
			// 
			this.tbHome.ImageIndex = 4;
			this.tbHome.Tag = "WB_HOME";
			this.tbHome.ToolTipText = "홈";
			// 
			// tbSeparator01
			// 
			this.tbSeparator01.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbHTMLTag
			// 
			this.tbHTMLTag.ImageIndex = 5;
			this.tbHTMLTag.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbHTMLTag.Tag = "SHOW_HTML";
			this.tbHTMLTag.ToolTipText = "HTML 태그";
			// 
			// tbNavigationEventLog
			// 
			this.tbNavigationEventLog.ImageIndex = 6;
			this.tbNavigationEventLog.Pushed = true;
			this.tbNavigationEventLog.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbNavigationEventLog.Tag = "SHOW_EVENTLIST";
			this.tbNavigationEventLog.ToolTipText = "네비게이션 이벤트 로그";
			// 
			// tbSeparator02
			// 
			this.tbSeparator02.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbExpandAll
			// 
			this.tbExpandAll.ImageIndex = 7;
			this.tbExpandAll.Tag = "EXPAND_TREE_ALL";
			this.tbExpandAll.ToolTipText = "DOM 트리 확장";
			// 
			// tbSeparator03
			// 
			this.tbSeparator03.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbExplorer
			// 
			this.tbExplorer.ImageIndex = 8;
			this.tbExplorer.Tag = "EXPLORER";
			this.tbExplorer.ToolTipText = "인터넷 익스플로러로 보기";
			// 
			// tbSeparator04
			// 
			this.tbSeparator04.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbTorleVex
			// 
			this.tbTorleVex.ImageIndex = 9;
			this.tbTorleVex.Tag = "TORLEVEX";
			this.tbTorleVex.ToolTipText = "개발자 홈페이지";
			// 
			// ilTooBar
			// 
			this.ilTooBar.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ilTooBar.ImageSize = new System.Drawing.Size(16, 16);
			this.ilTooBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTooBar.ImageStream")));
			this.ilTooBar.TransparentColor = System.Drawing.Color.Gray;
			// 
			// sbMain
			// 
			this.sbMain.Location = new System.Drawing.Point(0, 611);
			this.sbMain.Name = "sbMain";
			this.sbMain.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																					  this.sbPanelMain});
			this.sbMain.ShowPanels = true;
			this.sbMain.Size = new System.Drawing.Size(876, 22);
			this.sbMain.TabIndex = 4;
			// 
			// sbPanelMain
			// 
			this.sbPanelMain.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.sbPanelMain.Width = 860;
			// 
			// pnlLeft
			// 
			this.pnlLeft.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.tvHTMLDOM,
																				  this.cmbFrame});
			this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlLeft.Location = new System.Drawing.Point(0, 25);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Size = new System.Drawing.Size(200, 586);
			this.pnlLeft.TabIndex = 5;
			// 
			// tvHTMLDOM
			// 
			this.tvHTMLDOM.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvHTMLDOM.ImageList = this.ilTreeView;
			this.tvHTMLDOM.Indent = 16;
			this.tvHTMLDOM.ItemHeight = 18;
			this.tvHTMLDOM.Location = new System.Drawing.Point(0, 20);
			this.tvHTMLDOM.Name = "tvHTMLDOM";
			this.tvHTMLDOM.Size = new System.Drawing.Size(200, 566);
			this.tvHTMLDOM.TabIndex = 1;
			this.tvHTMLDOM.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvHTMLDOM_AfterSelect);
			// 
			// ilTreeView
			// 
			this.ilTreeView.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ilTreeView.ImageSize = new System.Drawing.Size(16, 16);
			this.ilTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTreeView.ImageStream")));
			this.ilTreeView.TransparentColor = System.Drawing.Color.Gray;
			// 
			// cmbFrame
			// 
			this.cmbFrame.Dock = System.Windows.Forms.DockStyle.Top;
			this.cmbFrame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFrame.DropDownWidth = 200;
			this.cmbFrame.Enabled = false;
			this.cmbFrame.MaxDropDownItems = 10;
			this.cmbFrame.Name = "cmbFrame";
			this.cmbFrame.Size = new System.Drawing.Size(200, 20);
			this.cmbFrame.TabIndex = 0;
			this.cmbFrame.SelectedIndexChanged += new System.EventHandler(this.cmbFrame_SelectedIndexChanged);
			// 
			// spterVirtical
			// 
			this.spterVirtical.Location = new System.Drawing.Point(200, 25);
			this.spterVirtical.MinExtra = 300;
			this.spterVirtical.MinSize = 180;
			this.spterVirtical.Name = "spterVirtical";
			this.spterVirtical.Size = new System.Drawing.Size(3, 586);
			this.spterVirtical.TabIndex = 6;
			this.spterVirtical.TabStop = false;
			// 
			// pnlBottom
			// 
			this.pnlBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lvInfo,
																					this.txtHTML});
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(203, 491);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(673, 120);
			this.pnlBottom.TabIndex = 7;
			// 
			// lvInfo
			// 
			this.lvInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvInfo.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.lvInfo.FullRowSelect = true;
			this.lvInfo.LabelWrap = false;
			this.lvInfo.MultiSelect = false;
			this.lvInfo.Name = "lvInfo";
			this.lvInfo.Size = new System.Drawing.Size(673, 120);
			this.lvInfo.TabIndex = 2;
			this.lvInfo.View = System.Windows.Forms.View.List;
			// 
			// txtHTML
			// 
			this.txtHTML.BackColor = System.Drawing.Color.White;
			this.txtHTML.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtHTML.Multiline = true;
			this.txtHTML.Name = "txtHTML";
			this.txtHTML.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtHTML.Size = new System.Drawing.Size(673, 120);
			this.txtHTML.TabIndex = 1;
			this.txtHTML.Text = "";
			// 
			// spterHorizontal
			// 
			this.spterHorizontal.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.spterHorizontal.Location = new System.Drawing.Point(203, 488);
			this.spterHorizontal.MinExtra = 300;
			this.spterHorizontal.MinSize = 120;
			this.spterHorizontal.Name = "spterHorizontal";
			this.spterHorizontal.Size = new System.Drawing.Size(673, 3);
			this.spterHorizontal.TabIndex = 8;
			this.spterHorizontal.TabStop = false;
			// 
			// cmbAddress
			// 
			this.cmbAddress.Dock = System.Windows.Forms.DockStyle.Top;
			this.cmbAddress.Flags = CP.Windows.Forms.AutoCompleteFlags.SuggestAppend | CP.Windows.Forms.AutoCompleteFlags.SuggestFileSystem | CP.Windows.Forms.AutoCompleteFlags.SuggestUrlHistory;
			this.cmbAddress.Location = new System.Drawing.Point(203, 25);
			this.cmbAddress.MRUKey = "Software\\Microsoft\\Internet Explorer\\TypedURLs";
			this.cmbAddress.MRUKeyHive = CP.Windows.Forms.MRUKeyHive.CurrentUser;
			this.cmbAddress.Name = "cmbAddress";
			this.cmbAddress.Size = new System.Drawing.Size(673, 20);
			this.cmbAddress.TabIndex = 10;
			this.cmbAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbAddress_KeyDown);
			// 
			// wbMain
			// 
			this.wbMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wbMain.Enabled = true;
			this.wbMain.Location = new System.Drawing.Point(203, 45);
			this.wbMain.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("wbMain.OcxState")));
			this.wbMain.Size = new System.Drawing.Size(673, 443);
			this.wbMain.TabIndex = 11;
			this.wbMain.StatusTextChange += new AxSHDocVw.DWebBrowserEvents2_StatusTextChangeEventHandler(this.wbMain_StatusTextChange);
			this.wbMain.DownloadBegin += new System.EventHandler(this.wbMain_DownloadBegin);
			this.wbMain.CommandStateChange += new AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEventHandler(this.wbMain_CommandStateChange);
			this.wbMain.DownloadComplete += new System.EventHandler(this.wbMain_DownloadComplete);
			this.wbMain.TitleChange += new AxSHDocVw.DWebBrowserEvents2_TitleChangeEventHandler(this.wbMain_TitleChange);
			this.wbMain.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(this.wbMain_NavigateComplete2);
			this.wbMain.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.wbMain_DocumentComplete);
			// 
			// tmrSelector
			// 
			this.tmrSelector.Interval = 50;
			this.tmrSelector.Tick += new System.EventHandler(this.tmrSelector_Tick);
			// 
			// menuSP31
			// 
			this.menuSP31.Index = 3;
			this.menuSP31.Text = "-";
			// 
			// menuMove
			// 
			this.menuMove.Index = 0;
			this.menuMove.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuBack,
																					 this.menuForward,
																					 this.menuSP311,
																					 this.menuHome});
			this.menuMove.Text = "이동(&O)";
			// 
			// menuStop
			// 
			this.menuStop.Index = 1;
			this.menuStop.Text = "중지(&P)";
			this.menuStop.Click += new System.EventHandler(this.menuStop_Click);
			// 
			// menuRefresh
			// 
			this.menuRefresh.Index = 2;
			this.menuRefresh.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.menuRefresh.Text = "새로 고침(&R)";
			this.menuRefresh.Click += new System.EventHandler(this.menuRefresh_Click);
			// 
			// menuBack
			// 
			this.menuBack.Enabled = false;
			this.menuBack.Index = 0;
			this.menuBack.Text = "뒤로(&B)";
			this.menuBack.Click += new System.EventHandler(this.menuBack_Click);
			// 
			// menuForward
			// 
			this.menuForward.Enabled = false;
			this.menuForward.Index = 1;
			this.menuForward.Text = "앞으로(&F)";
			this.menuForward.Click += new System.EventHandler(this.menuForward_Click);
			// 
			// menuSP311
			// 
			this.menuSP311.Index = 2;
			this.menuSP311.Text = "-";
			// 
			// menuHome
			// 
			this.menuHome.Index = 3;
			this.menuHome.Text = "홈 페이지(H)";
			this.menuHome.Click += new System.EventHandler(this.menuHome_Click);
			// 
			// menuTextSize
			// 
			this.menuTextSize.Index = 7;
			this.menuTextSize.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuTextSizeG,
																						 this.menuTextSizeL,
																						 this.menuTextSizeM,
																						 this.menuTextSizeS,
																						 this.menuTextSizeA});
			this.menuTextSize.Text = "텍스트 크기(&X)";
			this.menuTextSize.Popup += new System.EventHandler(this.menuTextSize_Popup);
			// 
			// menuSP33
			// 
			this.menuSP33.Index = 8;
			this.menuSP33.Text = "-";
			// 
			// menuTextSizeG
			// 
			this.menuTextSizeG.Index = 0;
			this.menuTextSizeG.RadioCheck = true;
			this.menuTextSizeG.Text = "가장 크게(G)";
			this.menuTextSizeG.Click += new System.EventHandler(this.menuTextSizeG_Click);
			// 
			// menuTextSizeL
			// 
			this.menuTextSizeL.Index = 1;
			this.menuTextSizeL.RadioCheck = true;
			this.menuTextSizeL.Text = "크게(&L)";
			this.menuTextSizeL.Click += new System.EventHandler(this.menuTextSizeL_Click);
			// 
			// menuTextSizeM
			// 
			this.menuTextSizeM.Index = 2;
			this.menuTextSizeM.RadioCheck = true;
			this.menuTextSizeM.Text = "보통(&M)";
			this.menuTextSizeM.Click += new System.EventHandler(this.menuTextSizeM_Click);
			// 
			// menuTextSizeS
			// 
			this.menuTextSizeS.Index = 3;
			this.menuTextSizeS.RadioCheck = true;
			this.menuTextSizeS.Text = "작게(&S)";
			this.menuTextSizeS.Click += new System.EventHandler(this.menuTextSizeS_Click);
			// 
			// menuTextSizeA
			// 
			this.menuTextSizeA.Index = 4;
			this.menuTextSizeA.RadioCheck = true;
			this.menuTextSizeA.Text = "가장 작게(A)";
			this.menuTextSizeA.Click += new System.EventHandler(this.menuTextSizeA_Click);
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(876, 633);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.wbMain,
																		  this.cmbAddress,
																		  this.spterHorizontal,
																		  this.pnlBottom,
																		  this.spterVirtical,
																		  this.pnlLeft,
																		  this.sbMain,
																		  this.tbMain});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.menuMain;
			this.Name = "frmMain";
			this.Text = "TorleVex IE Analysis 0.0.2";
			this.Load += new System.EventHandler(this.frmMain_Load);
			((System.ComponentModel.ISupportInitialize)(this.sbPanelMain)).EndInit();
			this.pnlLeft.ResumeLayout(false);
			this.pnlBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.wbMain)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/* 일반 함수들 */
		private void OpenTextLog()
		{
			// The command comes from the shell "open" verb for the txtfile class under
			// HKEY_CLASSES_ROOT. If the key or its default value is missing, the method restores
			// the cursor and returns. Otherwise the "%1" placeholder is removed, so
			// "C:\\E\\editor.exe %1" becomes "C:\\E\\editor.exe". Only the bare log file name is
			// passed, which is the same relative name the constructor used to create the file.
			this.Cursor = Cursors.WaitCursor;

			RegistryKey regTextLogKey = Registry.ClassesRoot.OpenSubKey("txtfile\\shell\\open\\command");
			string strTextLogPath = (regTextLogKey == null) ? null : (string) regTextLogKey.GetValue("");
			if(regTextLogKey != null)
			{
				regTextLogKey.Close();
			}
			if(strTextLogPath == null)
			{
				this.Cursor = Cursors.Default;
				return;
			}
			strTextLogPath = strTextLogPath.Replace("%1", "").Trim();

			System.Diagnostics.Process.Start(strTextLogPath, Path.GetFileName(objFileStream.Name));

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Each line is flushed at once, so the file is up to date when the editor opens it while
		/// this form still holds the stream.
		/// </summary>
		private void WriteTextLog(string strLogContent)
		{
			objStreamWriter.WriteLine(strLogContent);
			objStreamWriter.Flush();
		}

		/// <summary>
		/// Launches the executable registered for the http "open" verb with one of two fixed pages,
		/// chosen by strType after upper-casing. Any other value still does the registry lookup and
		/// trimming but starts nothing. A missing key or value returns with the default cursor
		/// restored.
		/// </summary>
		private void OpenTorleVex(string strType)
		{
			this.Cursor = Cursors.WaitCursor;

			strType = strType.ToUpper();
			RegistryKey regIEKey = Registry.ClassesRoot.OpenSubKey("http\\shell\\open\\command");

			string internetPath = (regIEKey == null) ? null : (string)regIEKey.GetValue("");
			if(regIEKey != null)
			{
				regIEKey.Close();
			}
			if(internetPath == null)
			{
				this.Cursor = Cursors.Default;
				return;
			}
			// The registry command line is cut to the bare executable path. For example,
			// "\"C:\\P\\iexplore.exe\" -nohome" is cut after its closing quote, which leaves
			// "\"C:\\P\\iexplore.exe\"", and the next two steps remove the quotes. An unquoted
			// command is cut before its first " -" switch.
			int cutPoint = internetPath.StartsWith("\"") ? internetPath.IndexOf("\"", 1) + 1 : internetPath.IndexOf(" -");
			// When a quoted path has no closing quote, IndexOf returns -1, cutPoint becomes 0 and
			// nothing is cut. The two quote checks below still strip the leading quote. The same
			// applies to an unquoted command without " -", where cutPoint is -1.
			if(cutPoint > 0)
			{
				internetPath = internetPath.Substring(0, cutPoint);
			}
			if(internetPath.Substring(0, 1) == "\"")
			{
				internetPath = internetPath.Substring(1, internetPath.Length - 1);
			}
			if(internetPath.Substring(internetPath.Length - 1, 1)  == "\"")
			{
				internetPath = internetPath.Substring(0, internetPath.Length - 1);
			}

			if(strType == "HOME")
			{
				System.Diagnostics.Process.Start(internetPath, "http://www.homepage.example/");
			}
			else if(strType == "DOWNLOAD")
			{
				System.Diagnostics.Process.Start(internetPath, "http://www.homepage.example/asp_0014.asp");
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Opens the page currently loaded in wbMain in the external http handler, after finding
		/// the executable the same way OpenTorleVex does.
		/// </summary>
		private void OpenInternetExplorer()
		{
			this.Cursor = Cursors.WaitCursor;

			RegistryKey regIEKey = Registry.ClassesRoot.OpenSubKey("http\\shell\\open\\command");

			string internetPath = (regIEKey == null) ? null : (string)regIEKey.GetValue("");
			if(regIEKey != null)
			{
				regIEKey.Close();
			}
			if(internetPath == null)
			{
				this.Cursor = Cursors.Default;
				return;
			}
			// This is the same command-line trimming as in OpenTorleVex. See there for a worked
			// example.
			int cutPoint = internetPath.StartsWith("\"") ? internetPath.IndexOf("\"", 1) + 1 : internetPath.IndexOf(" -");
			if(cutPoint > 0)
			{
				internetPath = internetPath.Substring(0, cutPoint);
			}
			if(internetPath.Substring(0, 1) == "\"")
			{
				internetPath = internetPath.Substring(1, internetPath.Length - 1);
			}
			if(internetPath.Substring(internetPath.Length - 1, 1)  == "\"")
			{
				internetPath = internetPath.Substring(0, internetPath.Length - 1);
			}
			
			string strLoactionURL = wbMain.LocationURL;
			if(strLoactionURL != null)
			{
				// The URL is wrapped in quotes so it reaches the started process as a single
				// argument, and any quote inside it is percent-encoded first. For example, a"b is
				// passed as "a%22b".
				strLoactionURL = "\"" + strLoactionURL.Replace("\"", "%22") + "\"";
			}
			System.Diagnostics.Process.Start(internetPath, strLoactionURL);
			
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Walks document.all in source order. Elements before the HTML element become flat root
		/// nodes. On reaching HTML, the method shows that element's markup and builds the nested
		/// tree recursively, then stops, because the later entries are HTML's descendants. A second
		/// pass expands the HTML node and any FRAMESET directly under it. DocumentComplete calls
		/// this inside its own BeginUpdate/EndUpdate pair, so the calls here nest within it.
		/// </summary>
		private void HTMLTagTraceHolder(mshtml.IHTMLDocument2 objDocument2)
		{
			object objItem;
			object objNulltype = System.Type.Missing;
			int intHTMLcount = 0;
			int intItemCount = 0;
			int i = 0;

			tvHTMLDOM.BeginUpdate();

			intHTMLcount = objDocument2.all.length;
			for(i = 0; i < intHTMLcount; i++)
			{
				sbPanelMain.Text = "문서의 DOM 트리 구조 분석 중...";

				objItem = i;
				mshtml.IHTMLElement objElement = objDocument2.all.item(objItem, objNulltype) as mshtml.IHTMLElement;
				if(objElement != null)
				{
					string strTagName = objElement.tagName;

					if(strTagName == "HTML")
					{
						txtHTML.Text = objElement.innerHTML.Replace("\n", Environment.NewLine).Replace("\r\r\n", Environment.NewLine);

						HTMLTagTrace(objElement, null);

						break;
					}
					else
					{
						// A node that comes before the HTML element gets its icon from its tag
						// alone, because the type is passed as "". Its Tag stores the sourceIndex
						// in the same way HTMLTagTrace does, so selecting it works the same.
						TreeNode objTempNode = new TreeNode(strTagName, GetNodeImageIndex(strTagName, ""), GetNodeImageIndex(strTagName, ""));
						objTempNode.Tag = objElement.sourceIndex.ToString();
						tvHTMLDOM.Nodes.Add(objTempNode);
					}
				}
			}

			// The second pass looks only at root nodes and expands just the first one whose text
			// is HTML.
			intHTMLcount = tvHTMLDOM.Nodes.Count;
			
			for(i = 0; i < intHTMLcount; i++)
			{
				if(tvHTMLDOM.Nodes[i].Text == "HTML")
				{
					tvHTMLDOM.Nodes[i].Expand();

					intItemCount = tvHTMLDOM.Nodes[i].Nodes.Count;
					for(int j = 0; j < intItemCount; j++)
					{
						if(tvHTMLDOM.Nodes[i].Nodes[j].Text == "FRAMESET")
						{
							tvHTMLDOM.Nodes[i].Nodes[j].Expand();
						}
					}
					break;
				}
			}

			tvHTMLDOM.Nodes[0].EnsureVisible();
			tvHTMLDOM.EndUpdate();

			sbPanelMain.Text = "완료";
		}

		/// <summary>
		/// Builds the tree depth-first, so the recursion is as deep as the DOM. Only element
		/// children are visited, through the children collection, so text nodes never appear. Each
		/// FRAME or IFRAME also adds an entry to cmbFrame after DocumentComplete's header line. An
		/// empty resolved source is listed as about:blank.
		/// </summary>
		private void HTMLTagTrace(mshtml.IHTMLElement objElement, TreeNode objParentNode)
		{
			int intIcon = 0;
			string strTagName = objElement.tagName;
			string strType = "";
			string strFramedURL = "";
			
			try
			{
				// Flag 0 makes getAttribute search without regard to case. When the element has no
				// TYPE attribute, the ToString call throws, and the catch turns the type into "".
				strType = objElement.getAttribute("TYPE", 0).ToString();
			}
			catch(Exception)
			{
				strType = "";
			}
			intIcon = GetNodeImageIndex(strTagName, strType.ToUpper());

			if(strTagName == "FRAME" || strTagName == "IFRAME")
			{
				strFramedURL = GetFramedURL(objElement).Trim();

				if(strFramedURL == "")
				{
					cmbFrame.Items.Add("<" + strTagName + "> " + "about:blank");
				}
				else
				{
					cmbFrame.Items.Add("<" + strTagName + "> " + GetFramedURL(objElement));
				}
			}

			// An INPUT node is labelled with its type, for example "INPUT : TEXT". Its icon was
			// already chosen from the type above.
			if(strTagName == "INPUT")
			{
				strTagName = strTagName + " : " + strType.ToUpper();
			}
			TreeNode objNode = new TreeNode(strTagName, intIcon, intIcon);
			objNode.Tag = objElement.sourceIndex.ToString();
			if(objParentNode == null)
			{
				tvHTMLDOM.Nodes.Add(objNode);
			}
			else
			{
				objParentNode.Nodes.Add(objNode);
			}

			mshtml.IHTMLElementCollection objChildrenCollection = objElement.children as IHTMLElementCollection;
			if(objChildrenCollection != null)
			{
				int i = objChildrenCollection.length;

				for(int j = 0; j < i; j++)
				{
					object objItem = j;
					object objNulltype = System.Type.Missing;
					mshtml.IHTMLElement objChildrenElement = objChildrenCollection.item(objItem, objNulltype) as mshtml.IHTMLElement;

					if(objChildrenElement != null)
					{
						HTMLTagTrace(objChildrenElement, objNode);
					}
				}
			}
		}

		/// <summary>
		/// Maps a tag in two steps. First the tag name gives a case number from the shared table,
		/// which is built on the first call only. The switch then turns that number into an image
		/// index in ilTreeView. Case numbers and image indexes differ: "TD" is case 4 and image 5.
		/// B and STRONG share image 6, FRAME and FRAMESET share 26, and LAYER and ILAYER share 45.
		/// Unknown tags get image 0.
		/// </summary>
		private int GetNodeImageIndex(string strTAG, string strType)
		{
			if(Common.htbTreeNode == null)
			{
				Hashtable ht = new Hashtable(114, 0.5f);
				
				ht.Add("IMG", 0);
				ht.Add("TABLE", 1);
				ht.Add("TBODY", 2);
				ht.Add("TR", 3);
				ht.Add("TD", 4);
				ht.Add("B", 5);
				ht.Add("STRONG", 6);
				ht.Add("I", 7);
				ht.Add("U", 8);
				ht.Add("META", 9);
				ht.Add("SCRIPT", 10);
				ht.Add("FONT", 11);
				ht.Add("STYLE", 12);
				ht.Add("CENTER", 13);
				ht.Add("TITLE", 14);
				ht.Add("FORM", 15);
				ht.Add("!", 16);
				ht.Add("SPAN", 17);
				ht.Add("DIV", 18);
				ht.Add("A", 19);
				ht.Add("BR", 20);
				ht.Add("OBJECT", 21);
				ht.Add("LINK", 22);
				ht.Add("BODY", 23);
				ht.Add("HEAD", 24);
				ht.Add("HTML", 25);
				ht.Add("FRAME", 26);
				ht.Add("FRAMESET", 27);
				ht.Add("IFRAME", 28);
				ht.Add("HR", 29);
				ht.Add("SELECT", 30);
				ht.Add("OPTION", 31);
				ht.Add("P", 32);
				ht.Add("MAP", 33);
				ht.Add("AREA", 34);
				ht.Add("TEXTAREA", 35);
				ht.Add("NOFRAMES", 36);
				ht.Add("LABEL", 37);
				ht.Add("H1", 38);
				ht.Add("H2", 39);
				ht.Add("H3", 40);
				ht.Add("H4", 41);
				ht.Add("H5", 42);
				ht.Add("H6", 43);
				ht.Add("NOBR", 44);
				ht.Add("WBR", 45);
				ht.Add("LAYER", 46);
				ht.Add("ILAYER", 47);
				ht.Add("UL", 48);
				ht.Add("LI", 49);
				ht.Add("OL", 50);
				ht.Add("NOSCRIPT", 51);
				ht.Add("SUB", 52);
				ht.Add("SUP", 53);
				ht.Add("BASE", 54);
				ht.Add("INPUT", 55);
				
				Common.htbTreeNode = ht;
			}
			
			int intIndex = 0;
			// INPUT icons start at image 53, one for each type from TEXT at 53 to RADIO at 61. For
			// example, PASSWORD gives 53 + 3 = 56. The type must already be upper-case for these
			// comparisons.
			int intType = 53;

			object objIndex = Common.htbTreeNode[strTAG];

			switch(objIndex == null ? -1 : (int) objIndex)
			{
				case 0:	//"IMG":
					intIndex = 1;
					break;

				case 1:	//"TABLE":
					intIndex = 2;
					break;

				case 2:	//"TBODY":
					intIndex = 3;
					break;

				case 3:	//"TR":
					intIndex = 4;
					break;

				case 4:	//"TD":
					intIndex = 5;
					break;

				case 5:	//"B":
					intIndex = 6;
					break;

				case 6:	//"STRONG":
					intIndex = 6;
					break;

				case 7:	//"I":
					intIndex = 7;
					break;

				case 8:	//"U":
					intIndex = 8;
					break;

				case 9:	//"META":
					intIndex = 9;
					break;

				case 10:	//"SCRIPT":
					intIndex = 10;
					break;

				case 11:	//"FONT":
					intIndex = 11;
					break;

				case 12:	//"STYLE":
					intIndex = 12;
					break;

				case 13:	//"CENTER":
					intIndex = 13;
					break;

				case 14:	//"TITLE":
					intIndex = 14;
					break;

				case 15:	//"FORM":
					intIndex = 15;
					break;

				case 16:	//"!":
					intIndex = 16;
					break;

				case 17:	//"SPAN":
					intIndex = 17;
					break;

				case 18:	//"DIV":
					intIndex = 18;
					break;

				case 19:	//"A":
					intIndex = 19;
					break;

				case 20:	//"BR":
					intIndex = 20;
					break;

				case 21:	//"OBJECT":
					intIndex = 21;
					break;

				case 22:	//"LINK":
					intIndex = 22;
					break;

				case 23:	//"BODY":
					intIndex = 23;
					break;

				case 24:	//"HEAD":
					intIndex = 24;
					break;

				case 25:	//"HTML":
					intIndex = 25;
					break;

				case 26:	//"FRAME":
					intIndex = 26;
					break;

				case 27:	//"FRAMESET":
					intIndex = 26;
					break;

				case 28:	//"IFRAME":
					intIndex = 27;
					break;

				case 29:	//"HR":
					intIndex = 28;
					break;

				case 30:	//"SELECT":
					intIndex = 29;
					break;

				case 31:	//"OPTION":
					intIndex = 30;
					break;

				case 32:	//"P":
					intIndex = 31;
					break;

				case 33:	//"MAP":
					intIndex = 32;
					break;

				case 34:	//"AREA":
					intIndex = 33;
					break;

				case 35:	//"TEXTAREA":
					intIndex = 34;
					break;

				case 36:	//"NOFRAMES":
					intIndex = 35;
					break;

				case 37:	//"LABEL":
					intIndex = 36;
					break;

				case 38:	//"H1":
					intIndex = 37;
					break;

				case 39:	//"H2":
					intIndex = 38;
					break;

				case 40:	//"H3":
					intIndex = 39;
					break;

				case 41:	//"H4":
					intIndex = 40;
					break;

				case 42:	//"H5":
					intIndex = 41;
					break;

				case 43:	//"H6":
					intIndex = 42;
					break;

				case 44:	//"NOBR":
					intIndex = 43;
					break;

				case 45:	//"WBR":
					intIndex = 44;
					break;

				case 46:	//"LAYER":
					intIndex = 45;
					break;

				case 47:	//"ILAYER":
					intIndex = 45;
					break;

				case 48:	//"UL":
					intIndex = 46;
					break;

				case 49:	//"LI":
					intIndex = 47;
					break;

				case 50:	//"OL":
					intIndex = 48;
					break;

				case 51:	//"NOSCRIPT":
					intIndex = 49;
					break;

				case 52:	//"SUB":
					intIndex = 50;
					break;

				case 53:	//"SUP":
					intIndex = 51;
					break;

				case 54:	//"BASE":
					intIndex = 52;
					break;

				case 55:	//"INPUT":
					if(strType == "TEXT")
					{
						intIndex = intType;
					}
					else if(strType == "CHECKBOX")
					{
						intIndex = intType + 1;
					}
					else if(strType == "HIDDEN")
					{
						intIndex = intType + 2;
					}
					else if(strType == "PASSWORD")
					{
						intIndex = intType + 3;
					}
					else if(strType == "IMAGE")
					{
						intIndex = intType + 4;
					}
					else if(strType == "BUTTON")
					{
						intIndex = intType + 5;
					}
					else if(strType == "SUBMIT")
					{
						intIndex = intType + 6;
					}
					else if(strType == "RESET")
					{
						intIndex = intType + 7;
					}
					else if(strType == "RADIO")
					{
						intIndex = intType + 8;
					}
					else
					{
						intIndex = 0;
					}
					break;

				default:
					intIndex = 0;
					break;
			}
			
			return intIndex;
		}

		/// <summary>
		/// Keeps the toolbar toggles, the radio menu checks and the bottom-panel view in step.
		/// Toolbar and menu clicks call it in either direction. Selecting a tree node forces the
		/// HTML view, and BeforeNavigate forces the event list.
		/// </summary>
		private void SetToolBarButtonState(ToolBarButtonState enumType)
		{
			switch(enumType)
			{
				case ToolBarButtonState.HTML:
					// The two views are exclusive: one panel is visible and its button is pushed.
					tbHTMLTag.Pushed = true;
					tbNavigationEventLog.Pushed = false;

					menuHTMLTag.Checked = true;
					menuNavigationEventLog.Checked = false;

					lvInfo.Visible = false;
					txtHTML.Visible = true;

					break;

				case ToolBarButtonState.EventList:
					tbHTMLTag.Pushed = false;
					tbNavigationEventLog.Pushed = true;

					menuHTMLTag.Checked = false;
					menuNavigationEventLog.Checked = true;

					lvInfo.Visible = true;
					txtHTML.Visible = false;

					break;

				default:
					break;
			}
		}

		/// <summary>
		/// The list is capped at 512 rows by removing the oldest one before the new row is added.
		/// intItemCount is the count before Add, which is the new row's index. For example, 512
		/// rows become 511 after the removal, and the new row is item 511. The time is shown as
		/// HH:mm:ss.ffff. The same four fields go to the log file separated by tabs.
		/// </summary>
		private void navigationLogWrite(MessageType enumType, string strEvent, string strURL)
		{
			string strLogCategory = "";
			int intItemCount = lvInfo.Items.Count;

			lvInfo.BeginUpdate();
			if(intItemCount >= 512)
			{
				lvInfo.Items.Remove(lvInfo.Items[0]);
				intItemCount = lvInfo.Items.Count;
			}

			lvInfo.Items.Add(DateTime.Now.ToString("HH':'mm':'ss'.'ffff"));

			if(enumType == MessageType.Event)
			{
				lvInfo.Items[intItemCount].SubItems.Add("이벤트 정보");
				lvInfo.Items[intItemCount].BackColor = Color.FromArgb(240, 240 ,255);
				strLogCategory = "이벤트 정보";
			}
			else if(enumType == MessageType.Message)
			{
				lvInfo.Items[intItemCount].SubItems.Add("프로그램 메세지");
				lvInfo.Items[intItemCount].BackColor = Color.FromArgb(255, 240 ,240);
				strLogCategory = "프로그램 메세지";
			}
			else if(enumType == MessageType.Information)
			{
				lvInfo.Items[intItemCount].SubItems.Add("페이지 정보");
				lvInfo.Items[intItemCount].BackColor = Color.FromArgb(240, 255 ,240);
				strLogCategory = "페이지 정보";
			}
			else if(enumType == MessageType.Cookie)
			{
				lvInfo.Items[intItemCount].SubItems.Add("쿠키 정보");
				lvInfo.Items[intItemCount].BackColor = Color.FromArgb(210, 255 ,255);
				strLogCategory = "쿠키 정보";
			}
			else if(enumType == MessageType.Header)
			{
				lvInfo.Items[intItemCount].SubItems.Add("헤더 정보");
				lvInfo.Items[intItemCount].BackColor = Color.FromArgb(255, 210 ,255);
				strLogCategory = "헤더 정보";
			}
			else if(enumType == MessageType.Window)
			{
				lvInfo.Items[intItemCount].SubItems.Add("팝업창 정보");
				lvInfo.Items[intItemCount].BackColor = Color.FromArgb(255, 255 ,210);
				strLogCategory = "팝업창 정보";
			}

			lvInfo.Items[intItemCount].SubItems.Add(strEvent);
			lvInfo.Items[intItemCount].SubItems.Add(strURL);

			lvInfo.Items[intItemCount].EnsureVisible();
			lvInfo.EndUpdate();

			WriteTextLog(DateTime.Now.ToString("HH':'mm':'ss'.'ffff") + "\t" + strLogCategory + "\t" + strEvent + "\t" + strURL);
		}

		private string GetFramedURL(mshtml.IHTMLElement objElement)
		{
			string strReturn = "";
			mshtml.IHTMLDocument2 objDocument2 = (IHTMLDocument2) wbMain.Document;

			try
			{
				string strTemp = objElement.getAttribute("src", 0).ToString();

				// A leading "./" is dropped, so "./a.htm" is resolved like "a.htm". Any exception,
				// for example a missing src, makes the result "". Callers then treat the frame as
				// about:blank.
				if(strTemp.StartsWith("./"))
				{
					strTemp = strTemp.Substring(2, strTemp.Length - 2);
				}

				if(strTemp.StartsWith("/"))
				{
					strReturn = objDocument2.location.protocol + "//" + objDocument2.location.host + strTemp;
				}
				else if(strTemp.StartsWith("../"))
				{
					string strCurrentURL = objDocument2.location.href;
					string[] arrCurrentURL = strCurrentURL.Split('/');

					string temp = "";
					int intCutPoint = 0;
					int intState = 0;
					for(int i = 1; i > 0; i++)
					{
						intCutPoint = strTemp.IndexOf("../", intCutPoint);
						if(intCutPoint == -1)
						{
							break;
						}

						intCutPoint = intCutPoint + 3;
						intState = intState + 1;
					}
						
					strTemp = strTemp.Replace("../", "");

					for(int i = 0; i < arrCurrentURL.Length - intState - 1; i++)
					{
						temp = temp + arrCurrentURL[i] + "/";
					}

					strReturn = temp + strTemp;
				} 
				else if(strTemp.ToLower().StartsWith("http://") || strTemp.ToLower().StartsWith("https://"))
				{
					strReturn = strTemp;
				}
				else
				{
					string strPathName = objDocument2.location.href;

					if(strPathName.IndexOf("?") > -1)
					{
						strPathName = strPathName.Substring(0, strPathName.IndexOf("?"));
					}

					if(strPathName.Substring(strPathName.Length - 1, 1) != "/")
					{
						strPathName = strPathName.Substring(0, strPathName.LastIndexOf("/") + 1);
					}

					strReturn = strPathName + strTemp;
				}
			}
			catch(Exception)
			{
				strReturn = "";
			}

			return strReturn;
		}

		#region DWebBrowserEvents 이벤트 처리 함수
		/// <summary>
		/// The browser calls this through the sink registered in the constructor. The highlight is
		/// stopped and its index forgotten because the current document's elements are about to be
		/// replaced. Headers are split on "\n", their "\r" characters removed, and blank lines
		/// skipped. Each remaining line is logged as its own Header row. The frame combo box and
		/// the tree are reset here and rebuilt in wbMain_DocumentComplete.
		/// </summary>
		public void BeforeNavigate(string URL, int Flags, string TargetFrameName, ref Object PostData, string Headers, ref bool Cancel)
		{
			tmrSelector.Stop();
			iLastTagSrcIndex = -1;

			SetToolBarButtonState(ToolBarButtonState.EventList);
			navigationLogWrite(MessageType.Message, "최상위 페이지 또는 프레임셋의 이동을 시작합니다.", URL);
			navigationLogWrite(MessageType.Event, "인터넷 익스플로러의 BeforeNavigate2 이벤트가 발생되었습니다.", URL);

			if(Headers.Trim().Length > 0)
			{
				string[] arrHeader = Headers.Split('\n');
				
				for(int i = 0; i < arrHeader.Length; i++)
				{
					arrHeader[i] = arrHeader[i].Trim().Replace("\r", "");
					if(arrHeader[i].Length > 0)
					{
						navigationLogWrite(MessageType.Header, arrHeader[i], URL);
					}
				}
			}

			cmbFrame.BeginUpdate();
			cmbFrame.Items.Clear();
			cmbFrame.Items.Add("프레임셋 정보를 분석중입니다.");
			cmbFrame.SelectedIndex = 0;
			cmbFrame.Enabled = false;
			cmbFrame.EndUpdate();

			tvHTMLDOM.Nodes.Clear();
		}

		/// <summary>
		/// Only logs the popup. Processed is left as it came in.
		/// </summary>
		public void NewWindow(string URL, int Flags, string TargetFrameName, ref Object PostData, string Headers, ref bool Processed)
		{
			navigationLogWrite(MessageType.Window, "새로운 팝업창이 오픈되었습니다.", URL);
		}
		#endregion

		#region DWebBrowserEvents 미사용 이벤트 함수
		/// <summary>
		/// These empty members complete the DWebBrowserEvents interface. Download, title, status
		/// and command-state notifications are handled by the DWebBrowserEvents2 handlers wired in
		/// InitializeComponent.
		/// </summary>
		public void PropertyChange(string Property)
		{}
		public void NavigateComplete(string URL)
		{}
		public void WindowActivate()
		{}
		public void FrameBeforeNavigate(string URL, int Flags, string TargetFrameName, ref Object PostData, string Headers, ref bool Cancel)
		{}
		public void FrameNewWindow(string URL, int Flags, string TargetFrameName, ref Object PostData, string Headers, ref bool Processed)
		{}
		public void TitleChange(string Text)
		{}
		public void DownloadBegin()
		{}
		public void DownloadComplete()
		{}
		public void WindowMove()
		{}
		public void WindowResize()
		{}
		public void Quit(ref bool Cancel)
		{}
		public void ProgressChange(int Progress, int ProgressMax)
		{}
		public void StatusTextChange(string Text)
		{}
		public void CommandStateChange(int Command, bool Enable)
		{}
		public void FrameNavigateComplete(string URL)
		{}
		#endregion
		/* 일반 함수들 */

		/* 이벤트 함수들 */

		#region 인터넷 익스플로러 이벤트 트래핑 함수 영역

		private void wbMain_DownloadBegin(object sender, System.EventArgs e)
		{
			// The DWebBrowserEvents2 download events carry no URL, so their rows have an empty URL
			// column.
			navigationLogWrite(MessageType.Event, "인터넷 익스플로러의 DownloadBegin 이벤트가 발생되었습니다.", "");
		}

		private void wbMain_DownloadComplete(object sender, System.EventArgs e)
		{
			navigationLogWrite(MessageType.Event, "인터넷 익스플로러의 DownloadComplete 이벤트가 발생되었습니다.", "");
		}

		private void wbMain_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
		{
			navigationLogWrite(MessageType.Event, "인터넷 익스플로러의 NavigateComplete2 이벤트가 발생되었습니다.", e.uRL.ToString());
		}

		/// <summary>
		/// pDisp is the browser object whose document finished loading, so this handler can run
		/// once for each frame as well as for the top document. Each run logs the event, the page
		/// title and any cookie string that differs from the last one logged. Only the top-level
		/// document, the one that is wbMain.Document, rebuilds the tree, the frame combo box and
		/// the address text.
		/// </summary>
		private void wbMain_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			string strTitle = "";

			SHDocVw.WebBrowser objWebBrowser = e.pDisp as SHDocVw.WebBrowser;
			if(objWebBrowser != null)
			{
				mshtml.IHTMLDocument2 objIHTMLDocument2 = (IHTMLDocument2) objWebBrowser.Document;

				navigationLogWrite(MessageType.Event, "인터넷 익스플로러의 DocumentComplete 이벤트가 발생되었습니다.", objIHTMLDocument2.url);

				strTitle = objIHTMLDocument2.title.Trim();
				if(strTitle == "") {strTitle = "제목 없음";}
				navigationLogWrite(MessageType.Information, strTitle + " 페이지의 로딩이 완료되었습니다.", objIHTMLDocument2.url);

				if(objIHTMLDocument2.cookie != null && objIHTMLDocument2.cookie.Trim() != strCookie)
				{
					strCookie = objIHTMLDocument2.cookie;
					navigationLogWrite(MessageType.Cookie, objIHTMLDocument2.cookie, objIHTMLDocument2.url);
				}
				
				if((object) objIHTMLDocument2 == wbMain.Document)
				{
					navigationLogWrite(MessageType.Message, "최상위 페이지 또는 프레임셋의 이동이 완료되었습니다.", objIHTMLDocument2.url);

					this.Cursor = Cursors.WaitCursor;

					tvHTMLDOM.BeginUpdate();
					cmbFrame.BeginUpdate();

					tvHTMLDOM.Nodes.Clear();
					cmbFrame.Items.Clear();

					// The header entry is added before HTMLTagTraceHolder runs, so it stays at
					// index 0 ahead of the frame entries added by HTMLTagTrace.
					int intFrames = objIHTMLDocument2.frames.length;
					if(intFrames > 0)
					{
						cmbFrame.Items.Add("최상위 프레임셋");
						cmbFrame.Enabled = true;
					}
					else
					{
						cmbFrame.Items.Add("프레임셋이 존재하지 않습니다.");
						cmbFrame.Enabled = false;
					}

					HTMLTagTraceHolder(objIHTMLDocument2);
				
					// Selecting index 0 raises SelectedIndexChanged, which ignores that index, so
					// no navigation starts.
					cmbFrame.SelectedIndex = 0;
				
					cmbFrame.EndUpdate();
					tvHTMLDOM.EndUpdate();

					cmbAddress.Text = objIHTMLDocument2.url;

					this.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// The unchecked casts are there because CSC_UPDATECOMMANDS is defined as -1. Back and
		/// forward follow the control's own enable flags. For a general command update, Refresh is
		/// enabled only when QueryStatusWB returns exactly SUPPORTED + ENABLED = 1 + 2 = 3. Stop is
		/// enabled while the control reports Busy.
		/// </summary>
		private void wbMain_CommandStateChange(object sender, AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEvent e)
		{
			if(e.command == unchecked((int) SHDocVw.CommandStateChangeConstants.CSC_NAVIGATEFORWARD))
			{
				tbForward.Enabled = e.enable;
				menuForward.Enabled = e.enable;
			}
			else if(e.command == unchecked((int) SHDocVw.CommandStateChangeConstants.CSC_NAVIGATEBACK))
			{
				tbBack.Enabled = e.enable;
				menuBack.Enabled = e.enable;
			}
			else if(e.command == unchecked((int) SHDocVw.CommandStateChangeConstants.CSC_UPDATECOMMANDS))
			{
				int intEnabled = (int) SHDocVw.OLECMDF.OLECMDF_SUPPORTED + (int) SHDocVw.OLECMDF.OLECMDF_ENABLED;

				tbRefresh.Enabled = (Convert.ToInt32(wbMain.QueryStatusWB(SHDocVw.OLECMDID.OLECMDID_REFRESH)) == intEnabled);
				tbStop.Enabled = wbMain.Busy;
			}
		}

		private void wbMain_StatusTextChange(object sender, AxSHDocVw.DWebBrowserEvents2_StatusTextChangeEvent e)
		{
			sbPanelMain.Text = e.text;
		}

		private void wbMain_TitleChange(object sender, AxSHDocVw.DWebBrowserEvents2_TitleChangeEvent e)
		{
			// The window caption follows the page title, with the application's name appended.
			this.Text = e.text + " - TorleVex IE Analysis 0.0.2";
		}
		#endregion

		#region 메인 메뉴 이벤트 트래핑 함수 영역

		/// <summary>
		/// Each File command is queried again every time the menu opens. As elsewhere, only a
		/// status of exactly 3 (supported + enabled) enables an item.
		/// </summary>
		private void menuFile_Popup(object sender, System.EventArgs e)
		{
			int intEnabled = (int) SHDocVw.OLECMDF.OLECMDF_SUPPORTED + (int) SHDocVw.OLECMDF.OLECMDF_ENABLED;

			menuSave.Enabled = (Convert.ToInt32(wbMain.QueryStatusWB(SHDocVw.OLECMDID.OLECMDID_SAVE)) == intEnabled);
			menuSaveAs.Enabled = (Convert.ToInt32(wbMain.QueryStatusWB(SHDocVw.OLECMDID.OLECMDID_SAVEAS)) == intEnabled);
			menuPageSetup.Enabled = (Convert.ToInt32(wbMain.QueryStatusWB(SHDocVw.OLECMDID.OLECMDID_PAGESETUP)) == intEnabled);
			menuPrint.Enabled = (Convert.ToInt32(wbMain.QueryStatusWB(SHDocVw.OLECMDID.OLECMDID_PRINT)) == intEnabled);
			menuPrintPreview.Enabled = (Convert.ToInt32(wbMain.QueryStatusWB(SHDocVw.OLECMDID.OLECMDID_PRINTPREVIEW)) == intEnabled);
			menuProperty.Enabled = (Convert.ToInt32(wbMain.QueryStatusWB(SHDocVw.OLECMDID.OLECMDID_PROPERTIES)) == intEnabled);
		}

		/// <summary>
		/// The file, print and edit commands use ExecWB with DODEFAULT and Missing arguments, so
		/// the browser chooses its default behaviour, including any dialog it shows.
		/// </summary>
		private void menuSave_Click(object sender, System.EventArgs e)
		{
			object objNulltype = System.Type.Missing;

			wbMain.ExecWB(SHDocVw.OLECMDID.OLECMDID_SAVE, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT, ref objNulltype, ref objNulltype);
		}

		private void menuSaveAs_Click(object sender, System.EventArgs e)
		{
			object objNulltype = System.Type.Missing;

			wbMain.ExecWB(SHDocVw.OLECMDID.OLECMDID_SAVEAS, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT, ref objNulltype, ref objNulltype);
		}

		private void menuPageSetup_Click(object sender, System.EventArgs e)
		{
			object objNulltype = System.Type.Missing;

			wbMain.ExecWB(SHDocVw.OLECMDID.OLECMDID_PAGESETUP, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT, ref objNulltype, ref objNulltype);
		}

		private void menuPrint_Click(object sender, System.EventArgs e)
		{
			object objNulltype = System.Type.Missing;

			wbMain.ExecWB(SHDocVw.OLECMDID.OLECMDID_PRINT, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT, ref objNulltype, ref objNulltype);
		}

		private void menuPrintPreview_Click(object sender, System.EventArgs e)
		{
			object objNulltype = System.Type.Missing;

			wbMain.ExecWB(SHDocVw.OLECMDID.OLECMDID_PRINTPREVIEW, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT, ref objNulltype, ref objNulltype);
		}

		private void menuProperty_Click(object sender, System.EventArgs e)
		{
			object objNulltype = System.Type.Missing;

			wbMain.ExecWB(SHDocVw.OLECMDID.OLECMDID_PROPERTIES, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT, ref objNulltype, ref objNulltype);
		}

		/// <summary>
		/// Opens the log in the registered text editor through OpenTextLog.
		/// </summary>
		private void menuOpenNavigationEventLog_Click(object sender, System.EventArgs e)
		{
			OpenTextLog();
		}

		private void menuExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


		/// <summary>
		/// Edit commands use the same exact-3 status test as the File menu.
		/// </summary>
		private void menuEdit_Popup(object sender, System.EventArgs e)
		{
			int intEnabled = (int) SHDocVw.OLECMDF.OLECMDF_SUPPORTED + (int) SHDocVw.OLECMDF.OLECMDF_ENABLED;

			menuCut.Enabled = (Convert.ToInt32(wbMain.QueryStatusWB(SHDocVw.OLECMDID.OLECMDID_CUT)) == intEnabled);
			menuCopy.Enabled = (Convert.ToInt32(wbMain.QueryStatusWB(SHDocVw.OLECMDID.OLECMDID_COPY)) == intEnabled);
			menuPaste.Enabled = (Convert.ToInt32(wbMain.QueryStatusWB(SHDocVw.OLECMDID.OLECMDID_PASTE)) == intEnabled);
			menuSelectAll.Enabled = (Convert.ToInt32(wbMain.QueryStatusWB(SHDocVw.OLECMDID.OLECMDID_SELECTALL)) == intEnabled);
		}

		private void menuCut_Click(object sender, System.EventArgs e)
		{
			object objNulltype = System.Type.Missing;

			wbMain.ExecWB(SHDocVw.OLECMDID.OLECMDID_CUT, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT, ref objNulltype, ref objNulltype);
		}

		private void menuCopy_Click(object sender, System.EventArgs e)
		{
			object objNulltype = System.Type.Missing;

			wbMain.ExecWB(SHDocVw.OLECMDID.OLECMDID_COPY, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT, ref objNulltype, ref objNulltype);
		}

		private void menuPaste_Click(object sender, System.EventArgs e)
		{
			object objNulltype = System.Type.Missing;

			wbMain.ExecWB(SHDocVw.OLECMDID.OLECMDID_PASTE, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT, ref objNulltype, ref objNulltype);
		}

		private void menuSelectAll_Click(object sender, System.EventArgs e)
		{
			object objNulltype = System.Type.Missing;

			wbMain.ExecWB(SHDocVw.OLECMDID.OLECMDID_SELECTALL, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DODEFAULT, ref objNulltype, ref objNulltype);
		}


		/// <summary>
		/// Stop follows Busy, as the toolbar does. Text Size is enabled only when the zoom command
		/// reports status 3.
		/// </summary>
		private void menuView_Popup(object sender, System.EventArgs e)
		{
			int intEnabled = (int) SHDocVw.OLECMDF.OLECMDF_SUPPORTED + (int) SHDocVw.OLECMDF.OLECMDF_ENABLED;

			menuStop.Enabled = wbMain.Busy;
			menuRefresh.Enabled = (Convert.ToInt32(wbMain.QueryStatusWB(SHDocVw.OLECMDID.OLECMDID_REFRESH)) == intEnabled);
			menuTextSize.Enabled = (Convert.ToInt32(wbMain.QueryStatusWB(SHDocVw.OLECMDID.OLECMDID_ZOOM)) == intEnabled);
		}

		private void menuBack_Click(object sender, System.EventArgs e)
		{
			wbMain.GoBack();
		}

		private void menuForward_Click(object sender, System.EventArgs e)
		{
			wbMain.GoForward();
		}

		private void menuHome_Click(object sender, System.EventArgs e)
		{
			wbMain.GoHome();
		}

		private void menuStop_Click(object sender, System.EventArgs e)
		{
			wbMain.Stop();
		}
		/// <summary>
		/// Uses the same refresh level as the toolbar's refresh button.
		/// </summary>
		private void menuRefresh_Click(object sender, System.EventArgs e)
		{
			object objLevel = 3;

			wbMain.Refresh2(ref objLevel);
		}

		private void menuHTMLTag_Click(object sender, System.EventArgs e)
		{
			SetToolBarButtonState(ToolBarButtonState.HTML);
		}

		private void menuNavigationEventLog_Click(object sender, System.EventArgs e)
		{
			SetToolBarButtonState(ToolBarButtonState.EventList);
		}
		
		/// <summary>
		/// All checks are cleared first, so a reported size outside 0 to 4 leaves no item checked.
		/// The zoom is only read here: the input is Missing and DONTPROMPTUSER is given, and the
		/// level comes back in objCurSize.
		/// </summary>
		private void menuTextSize_Popup(object sender, System.EventArgs e)
		{
			object objNulltype = System.Type.Missing;
			object objCurSize = System.Type.Missing;

			foreach(MenuItem item in menuTextSize.MenuItems)
			{
				item.Checked = false;
			}

			wbMain.ExecWB(SHDocVw.OLECMDID.OLECMDID_ZOOM, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, ref objNulltype, ref objCurSize);
			// ExecWB returns the current zoom level from 0 (smallest) to 4 (largest) in
			// objCurSize. The submenu lists sizes from largest to smallest.
			switch((int) objCurSize)
			{
				case 0:		// 가장 작게(A)
					menuTextSizeA.Checked = true;
					break;

				case 1:		// 작게(&S)
					menuTextSizeS.Checked = true;
					break;

				case 2:		// 보통(&M)
					menuTextSizeM.Checked = true;
					break;

				case 3:		// 크게(&L)
					menuTextSizeL.Checked = true;
					break;

				case 4:		// 가장 크게(G)
					menuTextSizeG.Checked = true;
					break;
			}
		}

		/// <summary>
		/// The zoom level is passed as the ExecWB input. This item sets 4, the largest, and the
		/// other sizes use 3 down to 0 in menu order.
		/// </summary>
		private void menuTextSizeG_Click(object sender, System.EventArgs e)
		{
			object objNulltype = System.Type.Missing;
			object objSize = 4;

			wbMain.ExecWB(SHDocVw.OLECMDID.OLECMDID_ZOOM, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, ref objSize, ref objNulltype);
		}

		private void menuTextSizeL_Click(object sender, System.EventArgs e)
		{
			object objNulltype = System.Type.Missing;
			object objSize = 3;

			wbMain.ExecWB(SHDocVw.OLECMDID.OLECMDID_ZOOM, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, ref objSize, ref objNulltype);
		}

		private void menuTextSizeM_Click(object sender, System.EventArgs e)
		{
			object objNulltype = System.Type.Missing;
			object objSize = 2;

			wbMain.ExecWB(SHDocVw.OLECMDID.OLECMDID_ZOOM, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, ref objSize, ref objNulltype);
		}

		private void menuTextSizeS_Click(object sender, System.EventArgs e)
		{
			object objNulltype = System.Type.Missing;
			object objSize = 1;

			wbMain.ExecWB(SHDocVw.OLECMDID.OLECMDID_ZOOM, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, ref objSize, ref objNulltype);
		}

		private void menuTextSizeA_Click(object sender, System.EventArgs e)
		{
			object objNulltype = System.Type.Missing;
			object objSize = 0;

			wbMain.ExecWB(SHDocVw.OLECMDID.OLECMDID_ZOOM, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, ref objSize, ref objNulltype);
		}

		/// <summary>
		/// Does the same as the toolbar's expand-all button.
		/// </summary>
		private void menuDOMTreeExpand_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			tvHTMLDOM.ExpandAll();
			if(tvHTMLDOM.Nodes.Count > 0)
			{
				tvHTMLDOM.Nodes[0].EnsureVisible();
			}
			this.Cursor = Cursors.Default;
		}

		private void menuIEShow_Click(object sender, System.EventArgs e)
		{
			OpenInternetExplorer();
		}

		private void menuHomepage_Click(object sender, System.EventArgs e)
		{
			OpenTorleVex("HOME");
		}

		private void menuDownload_Click(object sender, System.EventArgs e)
		{
			OpenTorleVex("DOWNLOAD");
		}

		/// <summary>
		/// The about box is shown modally with this form as its owner.
		/// </summary>
		private void menuAbout_Click(object sender, System.EventArgs e)
		{
			Form objAbout = new frmAbout();
			objAbout.ShowDialog(this);
		}
		#endregion
		/* 이벤트 함수들 */
	}
}
