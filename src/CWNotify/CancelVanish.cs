using System.Windows.Forms;

namespace CWNotify
{
	// Keeps the tray menu from vanishing on a keyboard closing other than Escape.
	public static class CancelVanish
	{
		static Keys key;

		public static void onPreviewKeyDown(PreviewKeyDownEventArgs args)
		{
			key = args.KeyCode;
		}

		public static void onClosing<a>(a notify, ToolStripDropDownClosingEventArgs args)
		{
			if (args.CloseReason == ToolStripDropDownCloseReason.Keyboard && key != Keys.Escape) {
				args.Cancel = true;
			}
			key = Keys.None;
		}
	}
}
