using System.Drawing;
using System.Windows.Forms;

namespace LanviTro
{
	/// <summary>
	/// A trackpad mapped onto the whole screen: the cursor goes to the matching point and the left
	/// button is held while the pad is touched.
	/// </summary>
	public class ControlTrackpadMouseTouch : ControlBase
	{
		public ControlTrackpadMouseTouch()
		{
			ControlArea = new Rectangle(0, 0, 300, 200);
			ControlShape = ControlShapes.Square;
			ControlLabel = "Touch";
		}

		protected virtual void PlaceCursor(TouchEvent touchEvent)
		{
			var screen = Screen.PrimaryScreen.Bounds;
			VirtualInput.CursorPlace(
				screen.X + (touchEvent.X - ControlArea.X) * screen.Width / ControlArea.Width,
				screen.Y + (touchEvent.Y - ControlArea.Y) * screen.Height / ControlArea.Height);
		}

		public override void HandleTouchDown(TouchEvent touchEvent)
		{
			base.HandleTouchDown(touchEvent);
			PlaceCursor(touchEvent);
			VirtualInput.MouseButton(MouseButtons.Left, true);
		}

		public override void HandleTouchMove(TouchEvent touchEvent)
		{
			base.HandleTouchMove(touchEvent);
			PlaceCursor(touchEvent);
		}

		public override void HandleTouchRelease(TouchEvent touchEvent)
		{
			base.HandleTouchRelease(touchEvent);
			VirtualInput.MouseButton(MouseButtons.Left, false);
		}
	}
}
