using System.Drawing;
using System.Windows.Forms;

namespace LanviTro
{
	/// <summary>
	/// A key combination: its keys go down in order on touch and up in reverse order on release.
	/// </summary>
	public class ControlButtonKeyboardExpanded : ControlBase
	{
		// an array, so that a loaded gamepad replaces these keys instead of adding to them
		public Keys[] ControlKeys = { Keys.ControlKey, Keys.ShiftKey, Keys.S };

		public ControlButtonKeyboardExpanded()
		{
			ControlArea = new Rectangle(0, 0, 100, 100);
			ControlLabel = "Ctrl+Shift+S";
		}

		public override void HandleTouchDown(TouchEvent touchEvent)
		{
			base.HandleTouchDown(touchEvent);
			foreach (var key in ControlKeys)
			{
				VirtualInput.KeyDown(key);
			}
		}

		public override void HandleTouchRelease(TouchEvent touchEvent)
		{
			base.HandleTouchRelease(touchEvent);
			for (var index = ControlKeys.Length - 1; index >= 0; index--)
			{
				VirtualInput.KeyUp(ControlKeys[index]);
			}
		}
	}
}
