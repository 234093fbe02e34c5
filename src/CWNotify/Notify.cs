/*
 * Sets up the tray icon's behaviour: showing it, an About box built from the resource strings, and
 * a context menu with About and Exit items. The menu's key and closing events are passed to
 * CancelVanish, and the closing handler also gets the icon.
 */
using System;
using System.Windows.Forms;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;

namespace CWNotify
{
	public static class Notify
	{
		//===============================================================
		//===============================================================
		public static void viewIcon(FSharpFunc<bool, Unit> visible, int prevTick)
		{
			// Example: with prevTick 1000 ms ago, elapsed is 1000, so the icon stays shown and the
			// loop ends. At 5000 ms it is hidden, prevTick resets, and the next pass shows it
			// again.
			while (true) {
				visible.Invoke(true);
				var elapsed = Environment.TickCount - prevTick;
				if (elapsed < 4000) {
					break;
				}
				// Otherwise the icon is hidden and the next pass measures from now.
				visible.Invoke(false);
				prevTick = Environment.TickCount;
			}
		}

		//===============================================================
		//===============================================================
		public static void showAbout()
		{
			var msg = string.Format(
				"{0} Version {1}\n\n{2}\n{3}",
				Resources.productName,
				Resources.version,
				Resources.copyright,
				Resources.company
			);

			MessageBox.Show(msg, Resources.productName);
		}

		//===============================================================
		//===============================================================
		public static ContextMenuStrip createContextMenuStrip<a>(a notify)
		{
			var cms = new ContextMenuStrip();
			cms.PreviewKeyDown += (sender, args) => CancelVanish.onPreviewKeyDown(args);
			cms.Closing += (sender, args) => CancelVanish.onClosing(notify, args);

			var miAbout = cms.Items.Add("&About");
			miAbout.Click += (sender, args) => showAbout();

			var miExit = cms.Items.Add("E&xit");
			// Application.Exit ends the message loop that Main starts with Application.Run.
			miExit.Click += (sender, args) => Application.Exit();

			return cms;
		}
	}
}
