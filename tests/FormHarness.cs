/*
 * Drives frmMain in xUnit tests without a user. PageServer answers the browser's requests from an
 * in-process HttpListener. FormHarness opens the form, sends it keys and clicks through its
 * controls' protected On... methods, and reads its private fields by reflection. The stub browser
 * finishes each load through BeginInvoke, so every action is followed by Pump, which runs the
 * message loop until the browser is no longer busy. Parallel runs are turned off for the assembly,
 * so only one form and one server exist at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IEAnalysis.Tests
{
	// Serves the test's pages from 127.0.0.1 on a free port; every answer sets the cookie sid=1.
	public class PageServer : IDisposable
	{
		private HttpListener objListener = new HttpListener();
		public Dictionary<string, string> Pages = new Dictionary<string, string>();
		public string Root = "http://127.0.0.1:" + FreePort() + "/";

		public PageServer()
		{
			objListener.Prefixes.Add(Root);
			objListener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public static int FreePort()
		{
			TcpListener objPort = new TcpListener(IPAddress.Loopback, 0);
			objPort.Start();
			int intPort = ((IPEndPoint) objPort.LocalEndpoint).Port;
			objPort.Stop();
			return intPort;
		}

		private void Serve()
		{
			try
			{
				while(true)
				{
					HttpListenerContext objContext = objListener.GetContext();
					string strPage;
					// The three-second delay keeps a load pending, so a test can stop it or start
					// another navigation before it completes.
					if(objContext.Request.Url.AbsolutePath == "/slow")
					{
						Thread.Sleep(3000);
					}
					// A path missing from Pages gets 404 with an empty body; WebClient reports a
					// 404 as an error, so the browser ends that load with its failure status and
					// not with a page.
					objContext.Response.StatusCode = Pages.TryGetValue(objContext.Request.Url.AbsolutePath, out strPage) ? 200 : 404;
					objContext.Response.Headers.Add("Set-Cookie", "sid=1; Path=/");
					objContext.Response.ContentType = "text/html; charset=utf-8";
					byte[] arrBody = Encoding.UTF8.GetBytes(strPage ?? "");
					objContext.Response.OutputStream.Write(arrBody, 0, arrBody.Length);
					objContext.Response.Close();
				}
			}
			catch(Exception)
			{
				// The listener was closed.
			}
		}

		public void Dispose()
		{
			objListener.Close();
		}
	}

	// frmMain created and shown as Main does, with the home page loaded.
	public class FormHarness : IDisposable
	{
		public frmMain Form = new frmMain();

		public FormHarness()
		{
			Form.Show();
			// LocationURL is set only after a load succeeds, so this waits for the home page and
			// not just for the first load to start.
			Pump(() => Browser.LocationURL != null && !Browser.Busy);
		}

		public AxSHDocVw.AxWebBrowser Browser
		{
			get { return Get<AxSHDocVw.AxWebBrowser>("wbMain"); }
		}

		public T Get<T>(string strField)
		{
			return (T) typeof(frmMain).GetField(strField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		/// <summary>
		/// Pump gives up after intMilliseconds without failing the test, so callers must assert the
		/// outcome themselves; with the default of 10000 it checks about a thousand times at 10 ms
		/// steps.
		/// </summary>
		public static void Pump(Func<bool> until, int intMilliseconds = 10000)
		{
			DateTime dtEnd = DateTime.Now.AddMilliseconds(intMilliseconds);
			while(!until() && DateTime.Now < dtEnd)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		// Raises a control's protected On... method, as the control does for a user's action.
		public static void Raise(object objTarget, string strMethod, EventArgs e)
		{
			// The method is matched by the exact runtime type of e, so a KeyEventArgs finds
			// OnKeyDown(KeyEventArgs); a name that matches nothing leaves GetMethod with null and
			// the Invoke call throws.
			objTarget.GetType().GetMethod(strMethod, BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { e.GetType() }, null).Invoke(objTarget, new object[] { e });
		}

		public void Enter(string strAddress)
		{
			ComboBox cmbAddress = Get<ComboBox>("cmbAddress");
			if(strAddress != null)
			{
				cmbAddress.Text = strAddress;
			}
			Raise(cmbAddress, "OnKeyDown", new KeyEventArgs(Keys.Enter));
		}

		public void Go(string strAddress)
		{
			Enter(strAddress);
			Wait();
		}

		public void Wait()
		{
			Pump(() => !Browser.Busy);
		}

		public void Tool(string strTag)
		{
			ToolBar tbMain = Get<ToolBar>("tbMain");
			// First throws InvalidOperationException when no button carries strTag.
			Raise(tbMain, "OnButtonClick", new ToolBarButtonClickEventArgs(tbMain.Buttons.Cast<ToolBarButton>().First(b => (string) b.Tag == strTag)));
			Wait();
		}

		public void Menu(string strField)
		{
			Get<MenuItem>(strField).PerformClick();
			Wait();
		}

		public void Popup(string strField)
		{
			Raise(Get<MenuItem>(strField), "OnPopup", EventArgs.Empty);
		}

		// The log list's rows: category, message and URL.
		public List<string> Rows
		{
			get { return Get<ListView>("lvInfo").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + "|" + i.SubItems[2].Text + "|" + i.SubItems[3].Text).ToList(); }
		}

		public TreeNode Node(string strText)
		{
			return All(Get<TreeView>("tvHTMLDOM").Nodes).First(n => n.Text == strText);
		}

		public static IEnumerable<TreeNode> All(TreeNodeCollection objNodes)
		{
			return objNodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes)));
		}

		public static string[] Texts(System.Collections.IEnumerable objItems)
		{
			return objItems.Cast<object>().Select(o => o is TreeNode ? ((TreeNode) o).Text : o.ToString()).ToArray();
		}

		public static string LogFile
		{
			get { return DateTime.Now.ToString("yyyyMMdd") + ".txt"; }
		}

		public void Dispose()
		{
			// A test may already have closed the form, so it is closed only when not yet disposed.
			if(!Form.IsDisposed)
			{
				Form.Close();
			}
		}
	}
}
