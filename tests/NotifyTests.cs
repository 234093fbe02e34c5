/*
 * Tests the tray program by running real Windows Forms message loops. The afterTick helper injects
 * one action into a loop and guards against a hang. The tests cover the start loop, the menu items
 * and Exit, the icon retries, the About text and the menu-closing filter. Parallel runs are off
 * because the tests share CancelVanish's static key and the thread's message loops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CWNotify;
using Microsoft.FSharp.Core;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class NotifyTests
{
	// Runs onTick once from the message loop that loop starts; fails if the loop goes on.
	static void afterTick(Action onTick, Action loop)
	{
		var timer = new Timer { Interval = 200, Enabled = true };
		timer.Tick += (sender, args) => { timer.Stop(); onTick(); };
		// This is the fallback: after 5000 ms it ends the loop itself, which leaves stuck disabled
		// and fails the second assert.
		var stuck = new Timer { Interval = 5000, Enabled = true };
		stuck.Tick += (sender, args) => { stuck.Stop(); Application.Exit(); };
		loop();
		// Timer is disabled only if its tick ran, so onTick ran inside the loop. Stuck still being
		// enabled means the loop returned before the 5000 ms fallback.
		Assert.False(timer.Enabled);
		Assert.True(stuck.Enabled, "the loop did not end");
		stuck.Dispose();
	}

	[Fact]
	public void startRunsItsLoopUntilExit()
	{
		afterTick(Application.Exit, Program.Main);
	}

	[Fact]
	public void menuHoldsAboutAndExitAndExitEndsTheLoop()
	{
		var cms = Notify.createContextMenuStrip(new NotifyIcon());
		Assert.Equal(new[] { "&About", "E&xit" }, cms.Items.Cast<ToolStripItem>().Select(item => item.Text));
		// Clicking the second item, Exit, must end the Application.Run loop.
		afterTick(cms.Items[1].PerformClick, Application.Run);
	}

	[Fact]
	public void viewIconShowsOnceOrRetriesAnOldTick()
	{
		var calls = new List<bool>();
		var visible = FuncConvert.FromAction<bool>(shown => {
			// The assert fails on a sixth callback, so a looping viewIcon fails the test instead
			// of hanging it.
			Assert.True(calls.Count < 5, "viewIcon does not return");
			calls.Add(shown);
		});
		Notify.viewIcon(visible, Environment.TickCount);
		Assert.Equal(new[] { true }, calls);
		calls.Clear();
		// A tick count 5000 ms in the past gives true, false, true, while a current one gives only
		// true.
		Notify.viewIcon(visible, Environment.TickCount - 5000);
		Assert.Equal(new[] { true, false, true }, calls);
	}

	[Fact]
	public void aboutShowsTheBuildFileValues()
	{
		string caption = null, text = null;
		afterTick(() => {
			var box = Application.OpenForms[0];
			caption = box.Text;
			// The text is read through reflection from the private field msgbox_text on the open
			// form's type.
			text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
			box.Close();
		}, Notify.showAbout);
		Assert.Equal("CWNotify", caption);
		Assert.Equal("CWNotify Version 1.0.0.0\n\nCopyright (c) 2026 CWNotify\nCWNotify Developers", text);
	}

	[Fact]
	public void onlyKeyboardClosingsAfterEscapeGoThrough()
	{
		Func<ToolStripDropDownCloseReason, bool> closes = reason => {
			var args = new ToolStripDropDownClosingEventArgs(reason);
			CancelVanish.onClosing(new NotifyIcon(), args);
			return !args.Cancel;
		};
		CancelVanish.onPreviewKeyDown(new PreviewKeyDownEventArgs(Keys.Escape));
		// After Escape, a keyboard closing goes through, and onClosing resets the key to None. The
		// second keyboard closing is therefore cancelled.
		Assert.True(closes(ToolStripDropDownCloseReason.Keyboard));
		Assert.False(closes(ToolStripDropDownCloseReason.Keyboard));
		CancelVanish.onPreviewKeyDown(new PreviewKeyDownEventArgs(Keys.Menu));
		Assert.False(closes(ToolStripDropDownCloseReason.Keyboard));
		CancelVanish.onPreviewKeyDown(new PreviewKeyDownEventArgs(Keys.Menu));
		// Closings that are not from the keyboard go through whatever key was last pressed.
		Assert.True(closes(ToolStripDropDownCloseReason.ItemClicked));
		Assert.True(closes(ToolStripDropDownCloseReason.AppClicked));
	}
}
