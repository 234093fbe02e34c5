using System;
using System.Windows.Forms;
using Microsoft.FSharp.Core;
using MaybeBuilding;

namespace CWNotify
{
	/// <summary>
	/// The entry point: shows the tray icon and runs the message loop until Exit.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			using (var notify = new NotifyIcon()) {
				notify.Text = Resources.productName;
				notify.ContextMenuStrip = Notify.createContextMenuStrip(notify);
				notify.Icon = ReflectionCache.ResourceIcon;
				Notify.viewIcon(FuncConvert.FromAction<bool>(v => notify.Visible = v), Environment.TickCount);
				Application.Run();
			}
		}
	}
}
