/*
 * Checks that a gamepad layout survives saving, a reset through the Settings menu's New item and
 * reopening, and that cancelling or declining those dialogs changes nothing. Answer arms a timer
 * that answers the modal dialog the next menu item opens, so it has to run before that item is
 * clicked.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LanviTro.Tests
{
	public class GamepadFileTests : OverlayTest
	{
		[Fact]
		public void SaveNewAndOpenBringTheSameControlsBack()
		{
			PowerOn();
			// Holds the powered-on layout, which is the quick guide plus the two controls added
			// next, for comparison with what loading brings back.
			var controls = System.LayerGamepad.VirtualControls;
			controls.Add(new ControlButtonKeyboardExpanded { ControlKeys = new[] { Keys.Menu, Keys.F4 }, ControlLabel = "Quit" });
			controls.Add(new ControlTrackpadMouseTouch { ControlShape = ControlShapes.Circle });
			var file = Path.GetTempFileName();
			System.LayerSaveGamepad.SaveGamepad(file);

			Answer(DialogResult.Yes);
			Menu(System.ControlMenuSettings, "New");
			Assert.IsType<ControlGamepadInfo>(Assert.Single(System.LayerGamepad.VirtualControls));

			System.LayerLoadGamepad.LoadGamepad(file);
			File.Delete(file);
			var loaded = System.LayerGamepad.VirtualControls;
			Assert.Equal(controls.Select(c => c.GetType()), loaded.Select(c => c.GetType()));
			Assert.Equal(controls.Select(c => c.ControlArea), loaded.Select(c => c.ControlArea));
			Assert.Equal(controls.Select(c => c.ControlLabel + c.ControlShape), loaded.Select(c => c.ControlLabel + c.ControlShape));
			Assert.Equal(new[] { Keys.Menu, Keys.F4 }, loaded.OfType<ControlButtonKeyboardExpanded>().Single().ControlKeys);
			// The W, D, S, A hot spots come from the quick guide's analog control, so they show
			// that loaded controls keep their keys in the saved order.
			Assert.Equal(new[] { Keys.W, Keys.D, Keys.S, Keys.A }, loaded.OfType<ControlAnalog4Keys>().Single().ControlHotSpots.Select(h => h.Key).ToArray());
			Assert.All(loaded, c => Assert.Same(System.LayerGamepad, c.ControlParentForm));

			// the quick guide's Space button works
			Assert.Equal(new[] { "key down 32", "key up 32" }, Input(() => Click(System.LayerGamepad, 1050, 590)));
		}

		[Fact]
		public void CancelAndNoChangeNothing()
		{
			PowerOn();
			var controls = System.LayerGamepad.VirtualControls;
			Answer(DialogResult.Cancel);
			Menu(System.ControlMenuSettings, "Open");
			Answer(DialogResult.No);
			Menu(System.ControlMenuSettings, "New");
			Answer(DialogResult.Cancel);
			Menu(System.ControlMenuSettings, "Save");
			// Six is the quick guide as power-on loads it, and the same list object shows that no
			// dialog replaced it.
			Assert.Same(controls, System.LayerGamepad.VirtualControls);
			Assert.Equal(6, controls.Count);
			Assert.False(System.LayerLoadGamepad.Visible || System.LayerNewGamepad.Visible || System.LayerSaveGamepad.Visible);
		}
	}
}
