using System.Drawing;
using System.Windows.Forms;

namespace LanviTro
{
	/// <summary>
	/// Draws its label only, in the centre of the screen: the touch layer's dead eye.
	/// </summary>
	public class ControlTransparent : ControlBase
	{
		public ControlTransparent(string label)
		{
			ControlArea = new Rectangle(0, 0, 100, 100);
			ControlLabel = label;
			var screen = Screen.PrimaryScreen.Bounds;
			EditorMove(new TouchEvent(0, screen.Width / 2, screen.Height / 2));
		}

		public override void HandlePaint(Graphics graphics)
		{
			HandlePaintLabel(graphics, ControlLabel, ControlDrawArea, Color.FromArgb(ControlColor));
		}
	}
}
