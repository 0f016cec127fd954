using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanviTro.Tests
{
	/// <summary>
	/// Starts the overlay as the program does (the system layer shown, which creates the other
	/// layers) and drives it through its own input: pointer messages, the mouse and menu items.
	/// </summary>
	public abstract class OverlayTest : IDisposable
	{
		protected readonly frmOverlaySystem System;

		protected OverlayTest()
		{
			System = new frmOverlaySystem();
			System.Show();
			Application.DoEvents();
		}

		public void Dispose()
		{
			foreach (var form in new Form[] { System.LayerAbout, System.LayerAddControl, System.LayerEditControl,
				System.LayerLoadGamepad, System.LayerSaveGamepad, System.LayerNewGamepad, System.LayerMenuInfo,
				System.LayerEditor, System.LayerGamepad, System.LayerMouse, System.LayerTouch, System })
			{
				form.Dispose();
			}
			// The layers' icon fonts are freed now, while nothing draws, and not during the next test.
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		protected static void Pump(int milliseconds)
		{
			var watch = Stopwatch.StartNew();
			while (watch.ElapsedMilliseconds < milliseconds)
			{
				Application.DoEvents();
			}
		}

		protected static void Pointer(Form layer, int message, int id, int x, int y)
		{
			var point = layer.PointToScreen(new System.Drawing.Point(x, y));
			var m = Message.Create(layer.Handle, message, (IntPtr)id, (IntPtr)((point.Y << 16) | (point.X & 0xFFFF)));
			typeof(Form).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(layer, new object[] { m });
		}

		protected static void Down(Form layer, int id, int x, int y) { Pointer(layer, 0x0246, id, x, y); }
		protected static void Move(Form layer, int id, int x, int y) { Pointer(layer, 0x0245, id, x, y); }
		protected static void Up(Form layer, int id, int x, int y) { Pointer(layer, 0x0247, id, x, y); }

		/// <summary>
		/// The pen: a mouse press, with optional moves, on a layer.
		/// </summary>
		protected static void Pen(Form layer, string handler, int x, int y)
		{
			typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(layer, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
		}

		protected static void Click(Form layer, int x, int y)
		{
			Pen(layer, "OnMouseDown", x, y);
			Pen(layer, "OnMouseUp", x, y);
		}

		/// <summary>
		/// Runs the action and returns the lines that reached the input stand-in meanwhile.
		/// </summary>
		protected static List<string> Input(Action action)
		{
			var log = Path.GetTempFileName();
			Environment.SetEnvironmentVariable("USER32_STUB_LOG", log);
			try
			{
				action();
			}
			finally
			{
				Environment.SetEnvironmentVariable("USER32_STUB_LOG", null);
			}
			var lines = File.ReadAllLines(log).ToList();
			File.Delete(log);
			return lines;
		}

		protected static ToolStripItem Item(Form layer, string name)
		{
			return Find(layer.Controls.OfType<ToolStrip>().First().Items, name);
		}

		private static ToolStripItem Find(ToolStripItemCollection items, string name)
		{
			foreach (ToolStripItem item in items)
			{
				var dropDown = item as ToolStripDropDownItem;
				var found = item.Name == name ? item : dropDown != null ? Find(dropDown.DropDownItems, name) : null;
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		protected static void Menu(ControlButtonActionMenu menu, string text)
		{
			menu.ControlMenu.Items.Cast<ToolStripItem>().First(item => item.Text == text).PerformClick();
			menu.ControlMenu.Close();
		}

		/// <summary>
		/// Answers the next modal dialog (a file dialog or a message box) with the result.
		/// </summary>
		protected static void Answer(DialogResult result)
		{
			var timer = new Timer { Interval = 300 };
			timer.Tick += (sender, e) =>
			{
				foreach (var dialog in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
				{
					timer.Stop();
					dialog.DialogResult = result;
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Presses the power button at the corner of the system layer.
		/// </summary>
		protected void PowerOn()
		{
			Click(System, 30, 30);
		}

		protected void EditMode()
		{
			PowerOn();
			Menu(System.ControlMenuSettings, "Edit Gamepad");
		}
	}
}
