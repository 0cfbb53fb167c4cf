/*
 * Checks the form's shell launches by registering a recording script as the open command for http
 * and txtfile, then reading back the arguments each launch passed. The script writes a .part file
 * and renames it, so a record is never read half-written. Recorded waits up to five seconds for
 * the record, reads it and deletes it, so the next launch starts clean.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace IEAnalysis.Tests
{
	// The browser and the text editor are registered, as stubs/register-shell.sh does, to a
	// script that records its arguments; the registry's old commands are put back afterwards.
	public class ShellCommandTests : IDisposable
	{
		private string strRecorder = Path.Combine(Path.GetTempPath(), "iea_recorder_" + Process.GetCurrentProcess().Id + ".sh");
		private string strRecord = Path.Combine(Path.GetTempPath(), "iea_record_" + Process.GetCurrentProcess().Id + ".txt");
		private object objOldBrowser;
		private object objOldEditor;
		private FormHarness h;

		public ShellCommandTests()
		{
			// The script writes each argument on its own line.
			File.WriteAllText(strRecorder, "#!/bin/sh\nprintf '%s\\n' \"$@\" > " + strRecord + ".part && mv " + strRecord + ".part " + strRecord + "\n");
			Process.Start("chmod", "+x " + strRecorder).WaitForExit();
			// The browser command quotes both the script path and %1, while the editor command
			// quotes neither.
			objOldBrowser = Register("http", "\"" + strRecorder + "\" \"%1\"");
			objOldEditor = Register("txtfile", strRecorder + " %1");
			h = new FormHarness();
		}

		/// <summary>
		/// Sets the default value of the open command, or removes it for null, and returns the old
		/// value, so passing that value back restores the earlier state.
		/// </summary>
		private static object Register(string strType, object objCommand)
		{
			RegistryKey objKey = Registry.ClassesRoot.CreateSubKey(strType + "\\shell\\open\\command");
			object objOld = objKey.GetValue("");
			if(objCommand == null)
			{
				objKey.DeleteValue("", false);
			}
			else
			{
				objKey.SetValue("", objCommand);
			}
			return objOld;
		}

		public void Dispose()
		{
			h.Dispose();
			Register("http", objOldBrowser);
			Register("txtfile", objOldEditor);
			File.Delete(strRecorder);
		}

		private string[] Recorded()
		{
			FormHarness.Pump(() => File.Exists(strRecord), 5000);
			string[] arrArguments = File.ReadAllLines(strRecord);
			File.Delete(strRecord);
			return arrArguments;
		}

		[Fact]
		public void Homepage_AndDownloadPageOpenInTheBrowser()
		{
			h.Tool("TORLEVEX");
			Assert.Equal(new[] { "http://www.homepage.example/" }, Recorded());

			h.Menu("menuDownload");
			Assert.Equal(new[] { "http://www.homepage.example/asp_0014.asp" }, Recorded());

			// Raises the About box link's click on a new instance.
			FormHarness.Raise(new frmAbout().Controls["llblHomepage"], "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
			Assert.Equal(new[] { "http://www.homepage.example/" }, Recorded());
		}

		[Fact]
		public void NoCommandRegistered_TheItemsAndTheLinkStartNothing()
		{
			// With both commands removed, every launcher must start nothing and leave the default
			// cursor.
			Register("http", null);
			Register("txtfile", null);
			frmAbout objAbout = new frmAbout();

			FormHarness.Raise(objAbout.Controls["llblHomepage"], "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
			h.Tool("TORLEVEX");
			h.Tool("EXPLORER");
			h.Menu("menuOpenNavigationEventLog");

			Assert.Equal(Cursors.Default, objAbout.Cursor);
			Assert.Equal(Cursors.Default, h.Form.Cursor);
			// No record file means nothing was launched.
			Assert.False(File.Exists(strRecord));
		}

		[Fact]
		public void ViewInBrowser_PassesTheCurrentAddress()
		{
			using(PageServer objServer = new PageServer())
			{
				objServer.Pages["/a.htm"] = "<html><body>A</body></html>";
				h.Go(objServer.Root + "a.htm");
				h.Tool("EXPLORER");
				Assert.Equal(new[] { objServer.Root + "a.htm" }, Recorded());
			}
		}

		[Fact]
		public void OpenLog_StartsTheEditorOnTodaysLogHoldingTheListRows()
		{
			h.Menu("menuOpenNavigationEventLog");
			Assert.Equal(new[] { FormHarness.LogFile }, Recorded());

			string[] arrLines;
			// Reads the log as EUC-KR with shared access, because the form still has it open.
			using(StreamReader objReader = new StreamReader(new FileStream(FormHarness.LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.GetEncoding("euc-kr")))
			{
				arrLines = objReader.ReadToEnd().TrimEnd('\r', '\n').Split('\n');
			}
			// Each log line is tab-separated with a leading time column; dropping that column and
			// joining the rest with pipes must match the list rows, aligned on the last lines.
			Assert.Equal(h.Rows, arrLines.Skip(arrLines.Length - h.Rows.Count).Select(l => string.Join("|", l.TrimEnd('\r').Split('\t').Skip(1))));
		}
	}
}
