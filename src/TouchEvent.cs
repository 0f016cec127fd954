namespace LanviTro
{
	/// <summary>
	/// One finger (or the pen) on a layer, in client coordinates of that layer. Every layer covers
	/// the primary screen from (0,0), so these are screen coordinates too.
	/// </summary>
	public class TouchEvent
	{
		public int ID;
		public int X;
		public int Y;

		public TouchEvent()
		{
		}

		public TouchEvent(TouchEvent touchEvent) : this(touchEvent.ID, touchEvent.X, touchEvent.Y)
		{
		}

		public TouchEvent(int id, int x, int y)
		{
			ID = id;
			X = x;
			Y = y;
		}
	}
}
