namespace LanviTro
{
	public enum GamepadTouchscreenModes
	{
		Disabled,
		Enabled
	}
}
