using System.Drawing;

namespace LanviTro
{
	/// <summary>
	/// One wheel step of a signed amount (120 a notch, positive away from the user) per touch.
	/// </summary>
	public class ControlButtonMouseScroll : ControlBase
	{
		public int ControlScrollAmount = 120;

		public ControlButtonMouseScroll()
		{
			ControlArea = new Rectangle(0, 0, 100, 100);
			ControlLabel = "Scroll";
		}

		public override void HandleTouchDown(TouchEvent touchEvent)
		{
			base.HandleTouchDown(touchEvent);
			VirtualInput.MouseWheel(ControlScrollAmount);
		}
	}
}
