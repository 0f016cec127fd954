namespace LanviTro
{
	/// <summary>
	/// An analog stick that turns its vertical displacement into wheel motion on each move: up
	/// scrolls away from the user.
	/// </summary>
	public class ControlAnalogMouseScroller : ControlAnalog
	{
		public ControlAnalogMouseScroller()
		{
			ControlLabel = "Scroller";
		}

		public override void HandleTouchMove(TouchEvent touchEvent)
		{
			base.HandleTouchMove(touchEvent);
			if (ControlKnob.Y != 0)
			{
				VirtualInput.MouseWheel(-ControlKnob.Y);
			}
		}
	}
}
