using System.Windows.Forms;
using System.Xml.Serialization;

namespace LanviTro
{
	/// <summary>
	/// A key of an analog stick, down while the stick points between its start and end angles
	/// (degrees clockwise from up; a range may wrap past 0, as 300 to 60).
	/// </summary>
	public class ControlAnalogHotSpotKeys
	{
		public int AngleStart;
		public int AngleEnd;
		public Keys Key;

		[XmlIgnore]
		public bool KeyPressed;

		public ControlAnalogHotSpotKeys()
		{
		}

		public ControlAnalogHotSpotKeys(int angleStart, int angleEnd, Keys key)
		{
			AngleStart = angleStart;
			AngleEnd = angleEnd;
			Key = key;
		}

		public virtual bool AngleContains(double angle)
		{
			if (AngleStart <= AngleEnd)
			{
				return angle >= AngleStart && angle <= AngleEnd;
			}
			return angle >= AngleStart || angle <= AngleEnd;
		}
	}
}
