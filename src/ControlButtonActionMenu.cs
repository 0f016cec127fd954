using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace LanviTro
{
	/// <summary>
	/// A system menu button at the top left corner of the system layer. A touch shows it in the
	/// menu info layer and opens its menu, if it has one.
	/// </summary>
	public class ControlButtonActionMenu : ControlBase
	{
		public string ControlInfoString = "";

		[XmlIgnore]
		public ContextMenuStrip ControlMenu;

		public ControlButtonActionMenu()
		{
			ControlArea = new Rectangle(0, 0, 64, 64);
			ControlShape = ControlShapes.Square;
		}

		protected virtual void AddMenuItem(string text, Action action)
		{
			if (ControlMenu == null)
			{
				ControlMenu = new ContextMenuStrip();
				ControlMenu.Font = new Font("Microsoft Sans Serif", 18F);
			}
			ControlMenu.Items.Add(text, null, (sender, e) => action());
		}

		public override void HandleTouchDown(TouchEvent touchEvent)
		{
			base.HandleTouchDown(touchEvent);
			ControlParentForm.LayerMenuInfo.ShowMenu(this);
			if (ControlMenu != null)
			{
				ControlMenu.Show(ControlParentForm, new Point(ControlArea.Left, ControlArea.Bottom));
			}
		}
	}
}
