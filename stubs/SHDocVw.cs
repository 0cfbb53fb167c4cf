// Stand-in for the SHDocVw types of Internet Explorer's WebBrowser control (no COM here):
// only the interfaces and constants that frmMain uses.
namespace SHDocVw
{
	public interface DWebBrowserEvents
	{
		void BeforeNavigate(string URL, int Flags, string TargetFrameName, ref object PostData, string Headers, ref bool Cancel);
		void NavigateComplete(string URL);
		void StatusTextChange(string Text);
		void ProgressChange(int Progress, int ProgressMax);
		void DownloadComplete();
		void CommandStateChange(int Command, bool Enable);
		void DownloadBegin();
		void NewWindow(string URL, int Flags, string TargetFrameName, ref object PostData, string Headers, ref bool Processed);
		void TitleChange(string Text);
		void FrameBeforeNavigate(string URL, int Flags, string TargetFrameName, ref object PostData, string Headers, ref bool Cancel);
		void FrameNavigateComplete(string URL);
		void FrameNewWindow(string URL, int Flags, string TargetFrameName, ref object PostData, string Headers, ref bool Processed);
		void Quit(ref bool Cancel);
		void WindowMove();
		void WindowResize();
		void WindowActivate();
		void PropertyChange(string Property);
	}

	/// <summary>
	/// Internet Explorer's WebBrowser interface also carries navigation, properties and commands
	/// such as Navigate2, GoBack and ExecWB; this stub declares only Document.
	/// </summary>
	public interface WebBrowser
	{
		object Document
		{
			get;
		}
	}

	public enum CommandStateChangeConstants
	{
		CSC_UPDATECOMMANDS = -1,
		CSC_NAVIGATEFORWARD = 1,
		CSC_NAVIGATEBACK = 2
	}

	public enum OLECMDF
	{
		OLECMDF_SUPPORTED = 1,
		OLECMDF_ENABLED = 2,
		OLECMDF_LATCHED = 4,
		OLECMDF_NINCHED = 8
	}

	public enum OLECMDID
	{
		OLECMDID_SAVE = 3,
		OLECMDID_SAVEAS = 4,
		OLECMDID_PRINT = 6,
		OLECMDID_PRINTPREVIEW = 7,
		OLECMDID_PAGESETUP = 8,
		OLECMDID_PROPERTIES = 10,
		OLECMDID_CUT = 11,
		OLECMDID_COPY = 12,
		OLECMDID_PASTE = 13,
		OLECMDID_SELECTALL = 17,
		OLECMDID_ZOOM = 19,
		OLECMDID_REFRESH = 22,
		OLECMDID_STOP = 23
	}

	public enum OLECMDEXECOPT
	{
		OLECMDEXECOPT_DODEFAULT = 0,
		OLECMDEXECOPT_PROMPTUSER = 1,
		OLECMDEXECOPT_DONTPROMPTUSER = 2,
		OLECMDEXECOPT_SHOWHELP = 3
	}
}
