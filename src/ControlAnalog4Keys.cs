using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LanviTro
{
	/// <summary>
	/// An analog stick that holds the key of every hotspot it points into; ranges may overlap, so
	/// up-right gives W and D together. All keys go up on release.
	/// </summary>
	public class ControlAnalog4Keys : ControlAnalog
	{
		public List<ControlAnalogHotSpotKeys> ControlHotSpots = new List<ControlAnalogHotSpotKeys>();

		public ControlAnalog4Keys()
		{
			ControlLabel = "W D S A";
		}

		public virtual void AddControlHotSpot(int angleStart, int angleEnd, Keys key)
		{
			ControlHotSpots.Add(new ControlAnalogHotSpotKeys(angleStart, angleEnd, key));
		}

		protected override void MoveKnob(int dx, int dy)
		{
			base.MoveKnob(dx, dy);
			// a knob at the centre points nowhere
			var pointing = ControlKnob != Point.Empty;
			var angle = ControlKnobAngle();
			foreach (var hotSpot in ControlHotSpots)
			{
				var inside = pointing && hotSpot.AngleContains(angle);
				if (inside && !hotSpot.KeyPressed)
				{
					VirtualInput.KeyDown(hotSpot.Key);
				}
				else if (!inside && hotSpot.KeyPressed)
				{
					VirtualInput.KeyUp(hotSpot.Key);
				}
				hotSpot.KeyPressed = inside;
			}
		}
	}
}
