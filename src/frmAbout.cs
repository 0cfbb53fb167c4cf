using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IEAnalysis
{
	/// <summary>
	/// frmAbout에 대한 요약 설명입니다.
	/// </summary>
	public partial class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnDone;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox pbLogo;
		private System.Windows.Forms.Label lblContent01;
		private System.Windows.Forms.Label lblContent02;
		private System.Windows.Forms.Label lblContent03;
		private System.Windows.Forms.LinkLabel llblHomepage;
		private System.Windows.Forms.Label lblHomepage;
		private System.ComponentModel.Container components = null;

		public frmAbout()
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
		}

		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when called from Dispose.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void btnDone_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void frmAbout_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			int intStartX = 5;
			// The divider sits a fixed 71 pixels above the bottom edge of the window, so it tracks
			// resizing but not the button layout.
			int intStartY = this.Height - 71;
			int intWidth = this.Width - intStartX*2 - 2;
			Pen p01 = new Pen(System.Drawing.Color.Gray, 1);
			Pen p02 = new Pen(System.Drawing.Color.White, 1);
			Point pt01, pt02;				

			pt01 = new Point(intStartX, intStartY);
			pt02 = new Point(intWidth, intStartY);			
			e.Graphics.DrawLine(p01, pt01, pt02);

			// A white line one pixel below the gray one gives the two-tone divider.
			pt01 = new Point(intStartX, intStartY+1);
			pt02 = new Point(intWidth, intStartY+1);			
			e.Graphics.DrawLine(p02, pt01, pt02);
			p01.Dispose();
			p02.Dispose();
		}

		private void llblHomepage_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			// Registry에서 기본 웹 브라우저 정보 읽기.
			Microsoft.Win32.RegistryKey keyRegistry = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command");
			// The command's default value holds the browser path; an empty result would make the
			// Substring calls below throw.
			string sData = (keyRegistry == null) ? null : (string)keyRegistry.GetValue("");
			if( keyRegistry != null )
				keyRegistry.Close();
			if( sData == null )
			{
				this.Cursor = Cursors.Default;
				return;
			}

			// A quoted path ends at its closing quote, which drops the arguments after it (for
			// "x.exe" "%1"). An unquoted one is cut before its first " -" switch (for x.exe -url).
			int intPos = sData.StartsWith("\"") ? sData.IndexOf("\"", 1) + 1 : sData.IndexOf(" -");
			if( intPos > 0 )
				sData = sData.Substring(0, intPos);
			// Strip a leading quote from a quoted executable path.
			if( sData.Substring(0,1).Equals("\"") )
				sData = sData.Substring(1, sData.Length-1);
			if( sData.Substring(sData.Length-1,1).Equals("\"") )
				sData = sData.Substring(0, sData.Length-1);

			// 지정된 Website 띄우기 
			System.Diagnostics.Process.Start(sData, "http://www.homepage.example/");
			
			this.Cursor = Cursors.Default;
		}
	}
}
