namespace IEAnalysis
{
	public partial class frmAbout
	{
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnDone = new System.Windows.Forms.Button();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pbLogo = new System.Windows.Forms.PictureBox();
			this.lblContent01 = new System.Windows.Forms.Label();
			this.lblContent02 = new System.Windows.Forms.Label();
			this.lblContent03 = new System.Windows.Forms.Label();
			this.llblHomepage = new System.Windows.Forms.LinkLabel();
			this.lblHomepage = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnDone
			// 
			this.btnDone.Location = new System.Drawing.Point(268, 218);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(75, 23);
			this.btnDone.TabIndex = 0;
			this.btnDone.Text = "확인";
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(72, 14);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(270, 20);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "TorleVex IE Analysis 0.0.2";
			// 
			// pbLogo
			// 
			this.pbLogo.Location = new System.Drawing.Point(12, 12);
			this.pbLogo.Name = "pbLogo";
			this.pbLogo.Size = new System.Drawing.Size(48, 48);
			this.pbLogo.TabIndex = 2;
			this.pbLogo.TabStop = false;
			// 
			// lblContent01
			// 
			this.lblContent01.Location = new System.Drawing.Point(72, 44);
			this.lblContent01.Name = "lblContent01";
			this.lblContent01.Size = new System.Drawing.Size(270, 18);
			this.lblContent01.TabIndex = 3;
			this.lblContent01.Text = "웹 페이지의 DOM 트리 구조를 보여줍니다.";
			// 
			// lblContent02
			// 
			this.lblContent02.Location = new System.Drawing.Point(72, 64);
			this.lblContent02.Name = "lblContent02";
			this.lblContent02.Size = new System.Drawing.Size(270, 18);
			this.lblContent02.TabIndex = 4;
			this.lblContent02.Text = "네비게이션 이벤트를 기록하여 보여줍니다.";
			// 
			// lblContent03
			// 
			this.lblContent03.Location = new System.Drawing.Point(72, 84);
			this.lblContent03.Name = "lblContent03";
			this.lblContent03.Size = new System.Drawing.Size(270, 18);
			this.lblContent03.TabIndex = 5;
			this.lblContent03.Text = "이벤트 로그는 날짜별 텍스트 파일에 저장됩니다.";
			// 
			// lblHomepage
			// 
			this.lblHomepage.Location = new System.Drawing.Point(72, 120);
			this.lblHomepage.Name = "lblHomepage";
			this.lblHomepage.Size = new System.Drawing.Size(64, 18);
			this.lblHomepage.TabIndex = 6;
			this.lblHomepage.Text = "홈페이지 :";
			// 
			// llblHomepage
			// 
			this.llblHomepage.Location = new System.Drawing.Point(136, 120);
			this.llblHomepage.Name = "llblHomepage";
			this.llblHomepage.Size = new System.Drawing.Size(206, 18);
			this.llblHomepage.TabIndex = 7;
			this.llblHomepage.TabStop = true;
			this.llblHomepage.Text = "http://www.homepage.example/";
			this.llblHomepage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblHomepage_LinkClicked);
			// 
			// frmAbout
			// 
			this.AcceptButton = this.btnDone;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(356, 252);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnDone,
																		  this.lblTitle,
																		  this.pbLogo,
																		  this.lblContent01,
																		  this.lblContent02,
																		  this.lblContent03,
																		  this.lblHomepage,
																		  this.llblHomepage});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "TorleVex IE Analysis 정보";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmAbout_Paint);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
