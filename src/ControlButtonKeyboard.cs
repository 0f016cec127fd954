using System.Drawing;
using System.Windows.Forms;

namespace LanviTro
{
	/// <summary>
	/// A key: down on touch, up on release.
	/// </summary>
	public class ControlButtonKeyboard : ControlBase
	{
		public Keys ControlKey = Keys.Space;

		public ControlButtonKeyboard()
		{
			ControlArea = new Rectangle(0, 0, 100, 100);
			ControlLabel = "Space";
		}

		public override void HandleTouchDown(TouchEvent touchEvent)
		{
			base.HandleTouchDown(touchEvent);
			VirtualInput.KeyDown(ControlKey);
		}

		public override void HandleTouchRelease(TouchEvent touchEvent)
		{
			base.HandleTouchRelease(touchEvent);
			VirtualInput.KeyUp(ControlKey);
		}
	}
}
