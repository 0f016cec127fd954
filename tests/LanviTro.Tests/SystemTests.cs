/*
 * Checks what the overlay shows right after start: the stacked layers, and the About layer with
 * the assembly's attributes, its alternating logos, its font license and its keyboard button,
 * which must start TabTip.exe from the Common Program Files folder. The keyboard test swaps that
 * folder's environment variable for a temporary one holding a shell script, and restores it
 * afterwards.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LanviTro.Tests
{
	public class SystemTests : OverlayTest
	{
		[Fact]
		public void StartStacksTheLayersAndOpensAbout()
		{
			Assert.True(System.LayerTouch.Visible && System.LayerMouse.Visible && System.LayerGamepad.Visible && System.LayerEditor.Visible);
			// Each layer owns the next, so each one stays in front of the one below and the system
			// layer is on top.
			Assert.Same(System.LayerTouch, System.LayerMouse.Owner);
			Assert.Same(System.LayerMouse, System.LayerGamepad.Owner);
			Assert.Same(System.LayerGamepad, System.LayerEditor.Owner);
			Assert.Same(System.LayerEditor, System.Owner);
			Assert.True(System.LayerAbout.Visible);
			Assert.Same(System, System.LayerAbout.Owner);
			Assert.Equal(GamepadPowerModes.Disabled, System.ControlPowerMode);
			Assert.IsType<ControlGamepadInfo>(Assert.Single(System.LayerGamepad.VirtualControls));
		}

		[Fact]
		public void AboutShowsTheAssemblyAttributes()
		{
			var about = System.LayerAbout;
			var assembly = typeof(frmOverlaySystem).Assembly;
			Assert.Equal("LanviTro", Item(about, "mnuProductName").Text);
			Assert.Equal(assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright, Item(about, "mnuCopyright").Text);
			Assert.Equal(assembly.GetCustomAttribute<AssemblyTrademarkAttribute>().Trademark, Item(about, "mnuTrademark").Text);
			Assert.Equal(assembly.GetCustomAttribute<AssemblyDescriptionAttribute>().Description, Item(about, "mnuDescription").Text);

			// the build's date, from the version that the compiler numbered
			var version = Item(about, "mnuVersion").Text.Trim();
			Assert.Matches(@"^Version 1\.00 \(\d{4}/\d{2}/\d{2}\)$", version);
			// "Version 1.00 (" is 14 characters long, so the ten-character date starts at index
			// 14.
			var built = DateTime.ParseExact(version.Substring(14, 10), "yyyy/MM/dd", CultureInfo.InvariantCulture);
			// The date may lie up to a day back, so a build made just before midnight still
			// passes.
			Assert.InRange((DateTime.Today - built).TotalDays, 0, 1);
		}

		[Fact]
		public void AboutLogosAlternateUntilTheUserActs()
		{
			var logos = System.LayerAbout.Controls.OfType<PictureBox>().ToList();
			// Exactly one logo is visible at first, and after 2.3 seconds a different single one
			// is.
			var shown = logos.Single(logo => logo.Visible);
			Pump(2300);
			Assert.False(shown.Visible);
			Assert.Single(logos, logo => logo.Visible);

			// After OK the alternation stops, no logo shows and About hides.
			Item(System.LayerAbout, "cmdOk").PerformClick();
			Pump(2300);
			Assert.DoesNotContain(logos, logo => logo.Visible);
			Assert.False(System.LayerAbout.Visible);
		}

		[Fact]
		public void AboutShowsTheFontLicense()
		{
			((ToolStripMenuItem)Item(System.LayerAbout, "mnuFontLicense")).PerformClick();
			var text = System.LayerAbout.Controls.OfType<TextBox>().Single();
			Assert.True(text.Visible);
			Assert.StartsWith("SIL OPEN FONT LICENSE Version 1.1", text.Text);
		}

		[Fact]
		public void KeyboardButtonStartsTheTouchKeyboard()
		{
			// a touch keyboard of the test's own that leaves a mark when it starts
			var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			var ink = Directory.CreateDirectory(Path.Combine(folder, "Microsoft Shared", "ink")).FullName;
			var mark = Path.Combine(folder, "started");
			File.WriteAllText(Path.Combine(ink, "TabTip.exe"), "#!/bin/sh\ntouch '" + mark + "'\n");
			// chmod makes the script executable, so the host must be a Unix-like system.
			global::System.Diagnostics.Process.Start("chmod", "+x '" + Path.Combine(ink, "TabTip.exe") + "'").WaitForExit();
			var previous = Environment.GetEnvironmentVariable("CommonProgramFiles");
			Environment.SetEnvironmentVariable("CommonProgramFiles", folder);
			try
			{
				Item(System.LayerAbout, "cmdKeyboard").PerformClick();
				// The process starts on its own, so the test polls up to 50 times at 100 ms each,
				// about five seconds, for the mark.
				for (var wait = 0; wait < 50 && !File.Exists(mark); wait++)
				{
					Pump(100);
				}
				Assert.True(File.Exists(mark));
			}
			finally
			{
				Environment.SetEnvironmentVariable("CommonProgramFiles", previous);
				Directory.Delete(folder, true);
			}
		}
	}
}
