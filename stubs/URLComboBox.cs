// Stand-in for the URLComboBox control (CP.Windows.Forms), an outside address box that no
// registry serves: a ComboBox that lists the typed URLs kept under MRUKeyHive\MRUKey (values
// url1, url2, ... in that order) and turns on the ComboBox's own auto-complete over them.
// While the text matches an item, Mono's ComboBox raises no KeyDown, so Enter is raised from KeyPress.
namespace CP.Windows.Forms
{
	using System;
	using System.Windows.Forms;
	using Microsoft.Win32;

	[Flags]
	public enum AutoCompleteFlags
	{
		SuggestAppend = 1,
		SuggestFileSystem = 2,
		SuggestUrlHistory = 4
	}

	public enum MRUKeyHive
	{
		CurrentUser, LocalMachine
	}

	public class URLComboBox : ComboBox
	{
		public AutoCompleteFlags Flags { get; set; }
		public string MRUKey { get; set; }
		public MRUKeyHive MRUKeyHive { get; set; }

		private bool blnEnterDown;

		protected override void OnKeyDown(KeyEventArgs e)
		{
			blnEnterDown = (e.KeyCode == Keys.Enter);
			base.OnKeyDown(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if(e.KeyChar == '\r' && !blnEnterDown)
			{
				base.OnKeyDown(new KeyEventArgs(Keys.Enter));
			}
			blnEnterDown = false;
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			RegistryKey objHive = (MRUKeyHive == MRUKeyHive.CurrentUser) ? Registry.CurrentUser : Registry.LocalMachine;
			RegistryKey objKey = (MRUKey == null) ? null : objHive.OpenSubKey(MRUKey);
			for(int i = 1; objKey != null && objKey.GetValue("url" + i) != null; i++)
			{
				Items.Add(objKey.GetValue("url" + i));
			}

			if((Flags & AutoCompleteFlags.SuggestAppend) != 0)
			{
				AutoCompleteMode = AutoCompleteMode.SuggestAppend;
				AutoCompleteSource = AutoCompleteSource.ListItems;
			}
		}
	}
}
