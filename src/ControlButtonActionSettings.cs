using System.Drawing;

namespace LanviTro
{
	/// <summary>
	/// The menu while playing.
	/// </summary>
	public class ControlButtonActionSettings : ControlButtonActionMenu
	{
		public ControlButtonActionSettings()
		{
			ControlInfoString = "Settings";
			ControlLabel = "\uF1E1";
			ControlColor = Color.Green.ToArgb();
		}

		public ControlButtonActionSettings(frmOverlaySystem system) : this()
		{
			ControlParentForm = system;
			AddMenuItem("Edit Gamepad", system.RotateGamepadUnlockMode);
			AddMenuItem("Touchscreen", system.RotateGamepadTouchscreenMode);
			AddMenuItem("Open", system.GamepadLoad);
			AddMenuItem("Save", system.GamepadSave);
			AddMenuItem("New", system.GamepadNew);
			AddMenuItem("Keyboard", system.ShowKeyboard);
			AddMenuItem("About", system.ShowSystemInfo);
			AddMenuItem("Power Off", system.RotateGamepadPowerMode);
			AddMenuItem("Exit", system.SystemExit);
		}
	}
}
