using System.Drawing;

namespace LanviTro
{
	/// <summary>
	/// Turns the gamepad on and off.
	/// </summary>
	public class ControlButtonActionPower : ControlButtonActionMenu
	{
		public ControlButtonActionPower()
		{
			ControlInfoString = "Power";
			ControlLabel = "\uF1E0";
			ControlColor = Color.Red.ToArgb();
		}

		public ControlButtonActionPower(frmOverlaySystem system) : this()
		{
			ControlParentForm = system;
		}

		public override void HandleTouchDown(TouchEvent touchEvent)
		{
			base.HandleTouchDown(touchEvent);
			ControlParentForm.LayerSystem.RotateGamepadPowerMode();
		}
	}
}
