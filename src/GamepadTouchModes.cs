namespace LanviTro
{
	public enum GamepadTouchModes
	{
		Disabled,
		Enabled
	}
}
