namespace LanviTro
{
	public enum GamepadUnlockModes
	{
		Disabled,
		Enabled
	}
}
