namespace LanviTro
{
	public enum GamepadPowerModes
	{
		Disabled,
		Enabled
	}
}
