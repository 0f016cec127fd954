using System.Drawing;
using System.Windows.Forms;

namespace LanviTro
{
	/// <summary>
	/// Always in a gamepad and never deleted: holds the gamepad's opacity (1 to 10, the layers'
	/// opacity is a tenth of it). Shown in edit mode only.
	/// </summary>
	public class ControlGamepadInfo : ControlBase
	{
		public int GamepadOpacity = 10;

		public ControlGamepadInfo()
		{
			ControlArea = new Rectangle(0, 0, 100, 100);
			ControlShape = ControlShapes.Square;
			ControlLabel = "Info";
		}

		public ControlGamepadInfo(frmAbstractControls form) : this()
		{
			ControlParentForm = form;
			// centred on the screen
			var screen = Screen.PrimaryScreen.Bounds;
			EditorMove(new TouchEvent(0, screen.Width / 2, screen.Height / 2));
		}
	}
}
