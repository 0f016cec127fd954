using System.Drawing;
using System.Windows.Forms;

namespace LanviTro
{
	/// <summary>
	/// A mouse button: down on touch, up on release; while held it is in the touch layer's mouse
	/// button opacity list.
	/// </summary>
	public class ControlButtonMouseKeys : ControlBase
	{
		public MouseButtons ControlMouseButton = MouseButtons.Left;

		public ControlButtonMouseKeys()
		{
			ControlArea = new Rectangle(0, 0, 100, 100);
			ControlLabel = "Left";
		}

		public override void HandleTouchDown(TouchEvent touchEvent)
		{
			base.HandleTouchDown(touchEvent);
			ControlParentForm.LayerTouch.AddMouseButtonOpacityControls(this);
			VirtualInput.MouseButton(ControlMouseButton, true);
		}

		public override void HandleTouchRelease(TouchEvent touchEvent)
		{
			base.HandleTouchRelease(touchEvent);
			VirtualInput.MouseButton(ControlMouseButton, false);
			ControlParentForm.LayerTouch.RemoveMouseButtonOpacityControls(this);
		}
	}
}
