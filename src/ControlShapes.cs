namespace LanviTro
{
	public enum ControlShapes
	{
		Circle,
		Square
	}
}
