/*
 * Checks how powering on and off, the Touchscreen and Edit Gamepad modes and the Exit item change
 * which menus and controls are visible and how opaque each layer is, and that the quick guide
 * fills only an empty gamepad. Each test drives the overlay through the corner power button and
 * menu clicks from the shared base class, then reads the mode properties, the layer opacities and
 * the menu info layer.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LanviTro.Tests
{
	public class ModeTests : OverlayTest
	{
		[Fact]
		public void PowerOnLoadsTheQuickGuideAndPowerOffTurnsItOff()
		{
			PowerOn();
			Assert.Equal(GamepadPowerModes.Enabled, System.ControlPowerMode);
			Assert.Contains(System.LayerGamepad.VirtualControls, control => control is ControlAnalog4Keys);
			Assert.All(System.LayerGamepad.VirtualControls, control => Assert.Same(System.LayerGamepad, control.ControlParentForm));
			Assert.True(System.ControlMenuSettings.ControlVisible);
			Assert.False(System.ControlMenuPower.ControlVisible);

			Menu(System.ControlMenuSettings, "Power Off");
			Assert.Equal(GamepadPowerModes.Disabled, System.ControlPowerMode);
			// Once powered off, the power button is the only visible control on the system layer.
			Assert.Equal(new[] { System.ControlMenuPower }, System.VirtualControls.Where(control => control.ControlVisible));
		}

		[Fact]
		public void QuickGuideLoadsOnlyForAnEmptyGamepad()
		{
			var button = new ControlButtonKeyboard();
			System.LayerGamepad.VirtualControls.Add(button);
			PowerOn();
			// The added button plus the info control make two, so the quick guide was not loaded
			// over them.
			Assert.Equal(2, System.LayerGamepad.VirtualControls.Count);
			Assert.Contains(button, System.LayerGamepad.VirtualControls);
		}

		[Fact]
		public void EditGamepadUnlocksAndLockGamepadReturnsToPlay()
		{
			EditMode();
			Assert.Equal(GamepadUnlockModes.Enabled, System.ControlUnlockMode);
			Assert.Equal(0.05, System.LayerEditor.Opacity, 2);
			Assert.True(System.LayerGamepad.GetControlGamepadInfo().ControlVisible);
			Assert.True(System.ControlMenuEdit.ControlVisible);
			Assert.False(System.ControlMenuSettings.ControlVisible);

			Menu(System.ControlMenuEdit, "Lock Gamepad");
			Assert.Equal(GamepadUnlockModes.Disabled, System.ControlUnlockMode);
			Assert.Equal(0, System.LayerEditor.Opacity);
			Assert.False(System.LayerGamepad.GetControlGamepadInfo().ControlVisible);
			Assert.True(System.ControlMenuSettings.ControlVisible);
		}

		[Fact]
		public void LayersTakeTheOpacityOfEachMode()
		{
			PowerOn();
			// A gamepad opacity of 6 shows as 0.6 on the mouse, gamepad and system layers. The
			// touch layer is 0.01 while touchscreen or edit mode is on, and the editor is 0.05
			// only in edit mode.
			System.LayerGamepad.GetControlGamepadInfo().GamepadOpacity = 6;
			Menu(System.ControlMenuSettings, "Touchscreen");
			Assert.Equal(GamepadTouchscreenModes.Enabled, System.ControlTouchscreenMode);
			Assert.Equal(new[] { 0.01, 0.6, 0.6, 0, 0.6 }, Opacities());
			Menu(System.ControlMenuSettings, "Touchscreen");
			Assert.Equal(new[] { 0, 0.6, 0.6, 0, 0.6 }, Opacities());

			Menu(System.ControlMenuSettings, "Edit Gamepad");
			Assert.Equal(new[] { 0.01, 0.6, 0.6, 0.05, 0.6 }, Opacities());

			Menu(System.ControlMenuEdit, "Lock Gamepad");
			Menu(System.ControlMenuSettings, "Power Off");
			Assert.Equal(new[] { 0, 0, 0, 0, 0.6 }, Opacities());
		}

		private double[] Opacities()
		{
			// The order matches the expected arrays. Rounding to two places is needed because
			// Form.Opacity is kept as a byte alpha and reads back only close to the value set.
			return new Form[] { System.LayerTouch, System.LayerMouse, System.LayerGamepad, System.LayerEditor, System }
				.Select(layer => global::System.Math.Round(layer.Opacity, 2)).ToArray();
		}

		[Fact]
		public void MenuInfoShowsEachPressForTwoSeconds()
		{
			PowerOn();
			Assert.True(System.LayerMenuInfo.Visible);
			Assert.Equal("Power", Item(System.LayerMenuInfo, "lblMenuInfo").Text);
			Assert.Equal(System.ControlMenuPower.ControlLabel, Item(System.LayerMenuInfo, "lblIcon").Text);
			// A little over two seconds, so the info layer should have hidden itself by now.
			Pump(2300);
			Assert.False(System.LayerMenuInfo.Visible);

			Click(System, 30, 30);
			Assert.True(System.LayerMenuInfo.Visible);
			Assert.Equal("Settings", Item(System.LayerMenuInfo, "lblMenuInfo").Text);
			Assert.True(System.ControlMenuSettings.ControlMenu.Visible);
			System.ControlMenuSettings.ControlMenu.Close();
		}

		[Fact]
		public void ExitClosesEveryLayer()
		{
			PowerOn();
			Menu(System.ControlMenuSettings, "Exit");
			Assert.All(new Form[] { System.LayerTouch, System.LayerMouse, System.LayerGamepad, System.LayerEditor, System.LayerAbout, System },
				layer => Assert.True(layer.IsDisposed || !layer.Visible));
		}
	}
}
