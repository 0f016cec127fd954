using System.Drawing;

namespace LanviTro
{
	/// <summary>
	/// The menu in edit mode.
	/// </summary>
	public class ControlButtonActionEdit : ControlButtonActionMenu
	{
		public ControlButtonActionEdit()
		{
			ControlInfoString = "Edit";
			ControlLabel = "\uF1E2";
			ControlColor = Color.Blue.ToArgb();
		}

		public ControlButtonActionEdit(frmOverlaySystem system) : this()
		{
			ControlParentForm = system;
			AddMenuItem("Add Control", () => system.LayerEditor.ControlAdd());
			AddMenuItem("Edit Control", () => system.LayerEditor.ControlEdit());
			AddMenuItem("Delete Control", () => system.LayerEditor.ControlDelete());
			AddMenuItem("Save", system.GamepadSave);
			AddMenuItem("Lock Gamepad", system.RotateGamepadUnlockMode);
		}
	}
}
