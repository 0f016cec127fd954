using System.Drawing;

namespace LanviTro
{
	/// <summary>
	/// A trackpad that sends the finger's motion since the previous touch as relative mouse
	/// motion.
	/// </summary>
	public class ControlTrackpadMouseView : ControlBase
	{
		public ControlTrackpadMouseView()
		{
			ControlArea = new Rectangle(0, 0, 300, 200);
			ControlShape = ControlShapes.Square;
			ControlLabel = "View";
		}

		public override void HandleTouchMove(TouchEvent touchEvent)
		{
			VirtualInput.MouseMove(touchEvent.X - ControlTouchPrevious.X, touchEvent.Y - ControlTouchPrevious.Y);
			base.HandleTouchMove(touchEvent);
		}
	}
}
