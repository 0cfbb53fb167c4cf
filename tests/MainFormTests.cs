/*
 * Drives the main form end to end against a local PageServer that serves a few canned pages, and
 * checks the event-log rows, DOM tree, frame list, toolbar and menu state. Each test creates a
 * fresh FormHarness in the shared field, and Dispose disposes it before the server. Pages sit
 * under /dir/sub and /dir, so relative sources such as ../b.htm and ./a.htm resolve to known
 * pages. Rows are compared as pipe-joined strings of category, message and URL, so expected values
 * are built by appending an address to a prefix.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace IEAnalysis.Tests
{
	public class MainFormTests : IDisposable
	{
		/// <summary>
		/// Prefix of the row logged when a top-level navigation starts; the failure test expects it
		/// even when the page never loads.
		/// </summary>
		private const string START = "프로그램 메세지|최상위 페이지 또는 프레임셋의 이동을 시작합니다.|";
		/// <summary>
		/// Prefix of the matching completion row, which the failure test expects to be absent after
		/// a failed load.
		/// </summary>
		private const string DONE = "프로그램 메세지|최상위 페이지 또는 프레임셋의 이동이 완료되었습니다.|";
		/// <summary>
		/// Serves each entry of Pages under Root; the constructor fills it, so every test sees the
		/// same site.
		/// </summary>
		private PageServer objServer = new PageServer();
		private FormHarness h;

		public MainFormTests()
		{
			// page.htm has a leading comment, a DIV with its own red border holding a P and an
			// INPUT, and an IFRAME; these feed the DOM-tree, outline and title tests.
			objServer.Pages["/dir/sub/page.htm"] = "<!-- top comment -->\n<html><head><title>Test Page</title></head>\n<body><div style=\"border-color: red\"><p>Hello <b>world</b></p><input type=\"text\" name=\"q\"></div>\n<iframe src=\"a.htm\"></iframe></body></html>";
			objServer.Pages["/dir/sub/frames.htm"] = "<html><head><title>Frames</title></head><frameset cols=\"50%,50%\"><frame src=\"a.htm\"><frame src=\"../b.htm\"></frameset></html>";
			objServer.Pages["/dir/sub/srcs.htm"] = "<html><body><iframe src=\"/dir/b.htm\"></iframe><iframe src=\"./a.htm\"></iframe><iframe></iframe><iframe src=\"HTTP://" + objServer.Root.Substring(7) + "x.htm\"></iframe><iframe src=\"https://example.test/x.htm\"></iframe></body></html>";
			objServer.Pages["/dir/sub/a.htm"] = "<html><head><title>A</title></head><body>A page</body></html>";
			objServer.Pages["/dir/b.htm"] = "<html><head><title>B</title></head><body>B page</body></html>";
		}

		public void Dispose()
		{
			// Only assigned inside a test, so it stays null when FormHarness construction throws.
			if(h != null)
			{
				h.Dispose();
			}
			objServer.Dispose();
		}

		private string Page(string strPath)
		{
			// Paths are appended with no separator, so Root must end with a slash for "dir/b.htm"
			// to map to "/dir/b.htm".
			return objServer.Root + strPath;
		}

		[Fact]
		public void Start_GoesHomeAndCloseReleasesTheLog()
		{
			h = new FormHarness();

			// Opening the form goes home, which is about:blank here, before any test navigation.
			Assert.Equal("about:blank", h.Browser.LocationURL);
			Assert.Contains("이벤트 정보|인터넷 익스플로러의 DocumentComplete 이벤트가 발생되었습니다.|about:blank", h.Rows);
			Assert.Equal(new[] { "시간", "구분", "내용", "URL" }, h.Get<ListView>("lvInfo").Columns.Cast<ColumnHeader>().Select(c => c.Text));
			// Back and forward both start disabled because there is no history yet.
			Assert.False(h.Get<ToolBar>("tbMain").Buttons[0].Enabled);
			Assert.False(h.Get<ToolBar>("tbMain").Buttons[1].Enabled);
			Assert.True(File.Exists(FormHarness.LogFile));

			h.Menu("menuExit");

			Assert.True(h.Form.IsDisposed);
			// Closing through the menu must reset iCookie to -1.
			Assert.Equal(-1, h.Get<int>("iCookie"));
			// FileShare.None only succeeds once the form has released the log, so this throws if
			// the log is still held.
			using(new FileStream(FormHarness.LogFile, FileMode.Append, FileAccess.Write, FileShare.None))
			{
			}
		}

		[Fact]
		public void Address_ListsTypedURLsAndEnterGoesThere()
		{
			// Typed addresses are seeded before the form opens and deleted right after, so the
			// combo box can only hold them if it read them at start-up.
			RegistryKey objKey = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Internet Explorer\\TypedURLs");
			objKey.SetValue("url1", Page("dir/b.htm"));
			objKey.SetValue("url2", Page("dir/sub/a.htm"));
			try
			{
				h = new FormHarness();
			}
			finally
			{
				Registry.CurrentUser.DeleteSubKeyTree("Software\\Microsoft\\Internet Explorer\\TypedURLs");
			}
			ComboBox cmbAddress = h.Get<ComboBox>("cmbAddress");
			// The items keep the order of the registry values, url1 then url2.
			Assert.Equal(new[] { Page("dir/b.htm"), Page("dir/sub/a.htm") }, FormHarness.Texts(cmbAddress.Items));

			cmbAddress.SelectedIndex = 1;
			// The test expects Enter with null to go to the item already selected.
			h.Enter(null);
			h.Wait();
			Assert.Equal(Page("dir/sub/a.htm"), h.Browser.LocationURL);
			Assert.Equal("A - TorleVex IE Analysis 0.0.2", h.Form.Text);

			// An address without a scheme still reaches the http page, and the box then shows the
			// full address.
			h.Go(Page("dir/b.htm").Substring(7));
			Assert.Equal(Page("dir/b.htm"), cmbAddress.Text);
		}

		[Fact]
		public void EventLog_RowsForANavigationAndOneCookieRow()
		{
			h = new FormHarness();
			string strURL = Page("dir/sub/page.htm");
			h.Go(strURL);

			// Expected rows for one navigation, ending with the page title, the server's sid=1
			// cookie and the completion row.
			string[] arrExpected = {
				START + strURL,
				"이벤트 정보|인터넷 익스플로러의 BeforeNavigate2 이벤트가 발생되었습니다.|" + strURL,
				"이벤트 정보|인터넷 익스플로러의 DownloadBegin 이벤트가 발생되었습니다.|",
				"이벤트 정보|인터넷 익스플로러의 NavigateComplete2 이벤트가 발생되었습니다.|" + strURL,
				"이벤트 정보|인터넷 익스플로러의 DownloadComplete 이벤트가 발생되었습니다.|",
				"이벤트 정보|인터넷 익스플로러의 DocumentComplete 이벤트가 발생되었습니다.|" + strURL,
				"페이지 정보|Test Page 페이지의 로딩이 완료되었습니다.|" + strURL,
				"쿠키 정보|sid=1|" + strURL,
				DONE + strURL };
			// Compares from the first start row onward, so rows from the initial blank page are
			// ignored.
			Assert.Equal(arrExpected, h.Rows.Skip(h.Rows.IndexOf(arrExpected[0])));
			Assert.Equal("Test Page - TorleVex IE Analysis 0.0.2", h.Form.Text);
			ListView lvInfo = h.Get<ListView>("lvInfo");
			// The cookie row and the completion row each get their own background colour.
			Assert.Equal(Color.FromArgb(210, 255, 255), lvInfo.Items[lvInfo.Items.Count - 2].BackColor);
			Assert.Equal(Color.FromArgb(255, 240, 240), lvInfo.Items[lvInfo.Items.Count - 1].BackColor);

			// Refreshing the same page must log completion again without a second cookie row.
			h.Tool("WB_REFRESH");
			Assert.Equal(DONE + strURL, h.Rows.Last());
			Assert.Single(h.Rows, r => r.StartsWith("쿠키 정보"));
		}

		[Fact]
		public void EventLog_HeaderAndPopupRowsAndCapAt512()
		{
			h = new FormHarness();
			object objURL = Page("dir/b.htm");
			object objMissing = Type.Missing;
			// Each header line becomes its own row; the trailing blank line produces none.
			object objHeaders = "Referer: http://127.0.0.1/\r\nX-Test: 1\r\n\r\n";
			h.Browser.Navigate2(ref objURL, ref objMissing, ref objMissing, ref objMissing, ref objHeaders);
			h.Wait();
			Assert.Equal(new[] { "헤더 정보|Referer: http://127.0.0.1/|" + objURL, "헤더 정보|X-Test: 1|" + objURL }, h.Rows.Where(r => r.StartsWith("헤더")));

			// Calls the form's NewWindow handler directly through its event interface instead of
			// opening real pop-ups.
			SHDocVw.DWebBrowserEvents objSink = h.Form;
			object objPostData = null;
			bool blnProcessed = false;
			// 520 pop-up rows exceed the 512-row cap, so every earlier row goes and 520 − 512 = 8
			// pop-up rows are dropped too.
			for(int i = 0; i < 520; i++)
			{
				objSink.NewWindow(Page("p" + i), 0, "", ref objPostData, "", ref blnProcessed);
			}

			ListView lvInfo = h.Get<ListView>("lvInfo");
			Assert.Equal(512, lvInfo.Items.Count);
			Assert.Equal("팝업창 정보|새로운 팝업창이 오픈되었습니다.|" + Page("p519"), h.Rows.Last());
			Assert.Equal(Color.FromArgb(255, 255, 210), lvInfo.Items[511].BackColor);
			// With p0 to p7 dropped, index 0 holds p8 and the last index, 511, holds p519.
			Assert.Equal(Page("p8"), lvInfo.Items[0].SubItems[3].Text);
		}

		[Fact]
		public void LoadFailure_LogsTheStartAndLeavesNoTree()
		{
			h = new FormHarness();
			// A free port has no listener, so the load fails.
			string strURL = "http://127.0.0.1:" + PageServer.FreePort() + "/";
			h.Go(strURL);

			Assert.Contains(START + strURL, h.Rows);
			Assert.DoesNotContain(DONE + strURL, h.Rows);
			Assert.Empty(h.Get<TreeView>("tvHTMLDOM").Nodes);
			Assert.StartsWith("페이지를 열 수 없습니다", h.Get<StatusBar>("sbMain").Panels[0].Text);
		}

		[Fact]
		public void DomTree_CommentBeforeHtmlAndInputNodes()
		{
			h = new FormHarness();
			h.Go(Page("dir/sub/page.htm"));

			TreeView tvHTMLDOM = h.Get<TreeView>("tvHTMLDOM");
			// The comment before <html> becomes a top-level "!" node beside HTML.
			Assert.Equal(new[] { "!", "HTML" }, FormHarness.Texts(tvHTMLDOM.Nodes));
			Assert.True(tvHTMLDOM.Nodes[1].IsExpanded);
			Assert.Equal(new[] { "HEAD", "BODY" }, FormHarness.Texts(tvHTMLDOM.Nodes[1].Nodes));
			// INPUT nodes show their type after the tag name.
			Assert.Equal(new[] { "P", "INPUT : TEXT" }, FormHarness.Texts(h.Node("DIV").Nodes));
			Assert.Equal(new[] { 16, 25, 18, 53 }, new[] { "!", "HTML", "DIV", "INPUT : TEXT" }.Select(s => h.Node(s).ImageIndex));
			// After loading, the text box holds the HTML element's markup, starting with its head.
			Assert.StartsWith("<head><title>Test Page</title></head>", h.Get<TextBox>("txtHTML").Text);
		}

		[Fact]
		public void SelectNode_ShowsInnerHtmlOutlinesCyclesAndRestores()
		{
			h = new FormHarness();
			h.Go(Page("dir/sub/page.htm"));
			TreeView tvHTMLDOM = h.Get<TreeView>("tvHTMLDOM");
			TextBox txtHTML = h.Get<TextBox>("txtHTML");
			// Keeps the DIV's live style so its border can be read after each selection.
			mshtml.IHTMLStyle objDiv = Element(h.Node("DIV")).style;

			tvHTMLDOM.SelectedNode = h.Node("DIV");
			Assert.Equal("<p>Hello <b>world</b></p><input type=\"text\" name=\"q\">", txtHTML.Text);
			// Selecting an element outlines it with a 2px solid border that replaces its own red
			// colour.
			Assert.Equal(new[] { "#AAAAFF", "solid", "2px" }, new[] { objDiv.borderColor, objDiv.borderStyle, objDiv.borderWidth });
			Assert.True(txtHTML.Visible);

			// The outline colour changes over time; waiting up to 3 seconds for the second colour
			// shows it cycles.
			FormHarness.Pump(() => objDiv.borderColor == "#33CCBB", 3000);
			Assert.Equal("#33CCBB", objDiv.borderColor);

			// Selecting another node restores the DIV's original style, leaving the style and
			// width empty again.
			tvHTMLDOM.SelectedNode = h.Node("INPUT : TEXT");
			Assert.Equal(new[] { "red", "", "" }, new[] { objDiv.borderColor, objDiv.borderStyle, objDiv.borderWidth });
		}

		[Fact]
		public void SelectNode_OuterHtmlWhenNoInnerAndStructuralTagsNeverOutlined()
		{
			h = new FormHarness();
			h.Go(Page("dir/sub/page.htm"));
			TreeView tvHTMLDOM = h.Get<TreeView>("tvHTMLDOM");

			tvHTMLDOM.SelectedNode = h.Node("INPUT : TEXT");
			// An element with no inner HTML shows its outer HTML.
			Assert.Equal("<input type=\"text\" name=\"q\">", h.Get<TextBox>("txtHTML").Text);

			tvHTMLDOM.SelectedNode = h.Node("BODY");
			// Pumps messages for 200 ms so any outline timer has had time to run before the
			// checks.
			FormHarness.Pump(() => false, 200);
			// BODY is never outlined, and the previously selected INPUT is back to no border
			// colour.
			Assert.Equal("", Element(h.Node("BODY")).style.borderColor);
			Assert.Equal("", Element(h.Node("INPUT : TEXT")).style.borderColor);
		}

		private mshtml.IHTMLElement Element(TreeNode objNode)
		{
			// Tag holds the element's index in document.all as a string, which maps a tree node
			// back to its element.
			return (mshtml.IHTMLElement) ((mshtml.IHTMLDocument2) h.Browser.Document).all.item(int.Parse((string) objNode.Tag), Type.Missing);
		}

		[Fact]
		public void Frames_ListedAndChosenByListOrTree()
		{
			h = new FormHarness();
			h.Go(Page("dir/sub/frames.htm"));
			ComboBox cmbFrame = h.Get<ComboBox>("cmbFrame");

			// The list starts with the top-level entry, then each frame's resolved address;
			// ../b.htm climbs out of /dir/sub to /dir/b.htm.
			Assert.Equal(new[] { "최상위 프레임셋", "<FRAME> " + Page("dir/sub/a.htm"), "<FRAME> " + Page("dir/b.htm") }, FormHarness.Texts(cmbFrame.Items));
			Assert.True(cmbFrame.Enabled);
			Assert.True(h.Node("FRAMESET").IsExpanded);

			// Choosing a frame navigates to it; b.htm has no frameset, so the list collapses to
			// one disabled item.
			cmbFrame.SelectedIndex = 2;
			h.Wait();
			Assert.Equal(Page("dir/b.htm"), h.Browser.LocationURL);
			Assert.Equal(new[] { "프레임셋이 존재하지 않습니다." }, FormHarness.Texts(cmbFrame.Items));
			Assert.False(cmbFrame.Enabled);

			h.Tool("WB_BACK");
			// Selecting a FRAME node in the tree also navigates to that frame.
			h.Get<TreeView>("tvHTMLDOM").SelectedNode = h.Node("FRAME");
			h.Wait();
			Assert.Equal(Page("dir/sub/a.htm"), h.Browser.LocationURL);
		}

		[Fact]
		public void Frames_EachSrcFormResolves()
		{
			h = new FormHarness();
			h.Go(Page("dir/sub/srcs.htm"));

			// A missing src shows about:blank, while the upper-case scheme and the external https
			// address are kept as written.
			Assert.Equal(new[] { "최상위 프레임셋", "<IFRAME> " + Page("dir/b.htm"), "<IFRAME> " + Page("dir/sub/a.htm"), "<IFRAME> about:blank", "<IFRAME> HTTP://" + objServer.Root.Substring(7) + "x.htm", "<IFRAME> https://example.test/x.htm" }, FormHarness.Texts(h.Get<ComboBox>("cmbFrame").Items));
		}

		[Fact]
		public void Navigation_BackForwardRefreshHomeAndStop()
		{
			h = new FormHarness();
			ToolBar tbMain = h.Get<ToolBar>("tbMain");
			h.Go(Page("dir/sub/a.htm"));
			h.Go(Page("dir/b.htm"));
			// After two pages, back is enabled and forward is not.
			Assert.True(tbMain.Buttons[0].Enabled);
			Assert.False(tbMain.Buttons[1].Enabled);

			h.Tool("WB_BACK");
			Assert.Equal(Page("dir/sub/a.htm"), h.Browser.LocationURL);
			Assert.True(tbMain.Buttons[1].Enabled);
			Assert.True(h.Get<MenuItem>("menuForward").Enabled);

			h.Menu("menuForward");
			Assert.Equal(Page("dir/b.htm"), h.Browser.LocationURL);
			Assert.False(h.Get<MenuItem>("menuForward").Enabled);

			h.Menu("menuRefresh");
			// Going home adds about:blank to the history, so Back returns to b.htm.
			h.Tool("WB_HOME");
			Assert.Equal("about:blank", h.Browser.LocationURL);
			h.Menu("menuBack");
			Assert.Equal(Page("dir/b.htm"), h.Browser.LocationURL);
			Assert.True(tbMain.Buttons[0].Enabled);

			// The /slow path has no page, and the test expects it to keep loading so that stop
			// stays enabled until it is pressed.
			h.Enter(Page("slow"));
			Assert.True(tbMain.Buttons[2].Enabled);
			h.Popup("menuView");
			Assert.True(h.Get<MenuItem>("menuStop").Enabled);
			h.Tool("WB_STOP");
			Assert.False(tbMain.Buttons[2].Enabled);
			// Stopping leaves the browser on the previous page.
			Assert.Equal(Page("dir/b.htm"), h.Browser.LocationURL);
		}

		[Fact]
		public void Panes_ToolbarAndViewMenuSwitchThem()
		{
			h = new FormHarness();
			// The HTML and event-log panes replace each other, and toolbar buttons 6 and 7 and the
			// menu check follow whichever one is shown.
			h.Tool("SHOW_HTML");
			Assert.True(h.Get<TextBox>("txtHTML").Visible);
			Assert.False(h.Get<ListView>("lvInfo").Visible);
			Assert.True(h.Get<MenuItem>("menuHTMLTag").Checked);
			Assert.True(h.Get<ToolBar>("tbMain").Buttons[6].Pushed);

			h.Menu("menuNavigationEventLog");
			Assert.False(h.Get<TextBox>("txtHTML").Visible);
			Assert.True(h.Get<ListView>("lvInfo").Visible);
			Assert.False(h.Get<MenuItem>("menuHTMLTag").Checked);
			Assert.True(h.Get<ToolBar>("tbMain").Buttons[7].Pushed);
		}

		[Fact]
		public void DomTree_ExpandAll()
		{
			h = new FormHarness();
			h.Go(Page("dir/sub/page.htm"));
			h.Tool("EXPAND_TREE_ALL");
			// Every node that has children must end up expanded; the node text names any that does
			// not.
			Assert.All(FormHarness.All(h.Get<TreeView>("tvHTMLDOM").Nodes).Where(n => n.Nodes.Count > 0), n => Assert.True(n.IsExpanded, n.Text));

			// While a page loads, the tree is empty.
			h.Enter(Page("slow"));
			h.Get<MenuItem>("menuDOMTreeExpand").PerformClick();
			h.Tool("EXPAND_TREE_ALL");
			// With the tree empty mid-load, expanding must return without leaving a wait cursor.
			Assert.Equal(Cursors.Default, h.Form.Cursor);
		}

		[Fact]
		public void TextSize_MenuChecksTheCurrentSize()
		{
			h = new FormHarness();
			h.Popup("menuTextSize");
			// The middle of five sizes is checked by default; choosing the first moves the check
			// to it.
			Assert.Equal(new[] { false, false, true, false, false }, h.Get<MenuItem>("menuTextSize").MenuItems.Cast<MenuItem>().Select(m => m.Checked));

			h.Menu("menuTextSizeG");
			h.Popup("menuTextSize");
			Assert.Equal(new[] { true, false, false, false, false }, h.Get<MenuItem>("menuTextSize").MenuItems.Cast<MenuItem>().Select(m => m.Checked));
		}

		[Fact]
		public void Menus_FileViewAndEditFollowTheBrowser()
		{
			h = new FormHarness();
			// The print items depend on an installed printer, so their expected state is read from
			// this machine.
			bool blnPrinter = PrinterSettings.InstalledPrinters.Count > 0;

			h.Popup("menuFile");
			Assert.Equal(new[] { true, true, blnPrinter, blnPrinter, blnPrinter, true }, new[] { "menuSave", "menuSaveAs", "menuPageSetup", "menuPrint", "menuPrintPreview", "menuProperty" }.Select(s => h.Get<MenuItem>(s).Enabled));

			h.Popup("menuView");
			Assert.False(h.Get<MenuItem>("menuStop").Enabled);
			Assert.True(h.Get<MenuItem>("menuRefresh").Enabled);
			Assert.True(h.Get<MenuItem>("menuTextSize").Enabled);

			h.Popup("menuEdit");
			// On a blank page only Copy and Select All are enabled.
			Assert.Equal(new[] { false, true, false, true }, new[] { "menuCut", "menuCopy", "menuPaste", "menuSelectAll" }.Select(s => h.Get<MenuItem>(s).Enabled));
		}

		[Fact]
		public void About_OpensWithNameAndVersionAndDoneCloses()
		{
			h = new FormHarness();
			Form objAbout = null;
			// The timer waits until the About box is visible and then clicks Done, which lets the
			// menu call return.
			Timer tmrClose = new Timer();
			tmrClose.Interval = 100;
			tmrClose.Tick += delegate
			{
				objAbout = Application.OpenForms.OfType<frmAbout>().FirstOrDefault();
				if(objAbout != null && objAbout.Visible)
				{
					tmrClose.Stop();
					((Button) objAbout.Controls["btnDone"]).PerformClick();
				}
			};
			tmrClose.Start();

			h.Menu("menuAbout");

			Assert.Equal("TorleVex IE Analysis 0.0.2", objAbout.Controls["lblTitle"].Text);
			Assert.False(objAbout.Visible);
		}
	}
}
