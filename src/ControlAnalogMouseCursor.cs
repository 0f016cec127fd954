namespace LanviTro
{
	/// <summary>
	/// An analog stick that moves the cursor by its displacement on each move; while held it is in
	/// the touch layer's cursor opacity list.
	/// </summary>
	public class ControlAnalogMouseCursor : ControlAnalog
	{
		public ControlAnalogMouseCursor()
		{
			ControlLabel = "Cursor";
		}

		public override void HandleTouchDown(TouchEvent touchEvent)
		{
			base.HandleTouchDown(touchEvent);
			ControlParentForm.LayerTouch.AddMouseCursorOpacityControls(this);
		}

		public override void HandleTouchMove(TouchEvent touchEvent)
		{
			base.HandleTouchMove(touchEvent);
			VirtualInput.CursorMove(ControlKnob.X, ControlKnob.Y);
		}

		public override void HandleTouchRelease(TouchEvent touchEvent)
		{
			base.HandleTouchRelease(touchEvent);
			ControlParentForm.LayerTouch.RemoveMouseCursorOpacityControls(this);
		}
	}
}
