using System.Drawing;

namespace LanviTro
{
	/// <summary>
	/// A trackpad that moves the cursor by the finger's motion since the previous touch.
	/// </summary>
	public class ControlTrackpadMouseCursor : ControlBase
	{
		public ControlTrackpadMouseCursor()
		{
			ControlArea = new Rectangle(0, 0, 300, 200);
			ControlShape = ControlShapes.Square;
			ControlLabel = "Cursor";
		}

		public override void HandleTouchMove(TouchEvent touchEvent)
		{
			VirtualInput.CursorMove(touchEvent.X - ControlTouchPrevious.X, touchEvent.Y - ControlTouchPrevious.Y);
			base.HandleTouchMove(touchEvent);
		}
	}
}
