namespace LanviTro
{
	/// <summary>
	/// An analog stick that sends its displacement as relative mouse motion on each move.
	/// </summary>
	public class ControlAnalogMouseView : ControlAnalog
	{
		public ControlAnalogMouseView()
		{
			ControlLabel = "View";
		}

		public override void HandleTouchMove(TouchEvent touchEvent)
		{
			base.HandleTouchMove(touchEvent);
			VirtualInput.MouseMove(ControlKnob.X, ControlKnob.Y);
		}
	}
}
