namespace LanviTro
{
	/// <summary>
	/// Refresh delays of the layers, each value in milliseconds.
	/// </summary>
	public enum ControlRefreshDelay
	{
		Fast = 50,
		Normal = 100,
		Slow = 200
	}
}
