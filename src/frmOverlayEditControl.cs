/*
 * Edits the selected control's label, shape, colour and value from a toolbar. RefreshWithControl
 * copies the fields of LayerEditor.EditedControl into the combo boxes, and ControlValue turns the
 * control's value into text by its type. cmdOk_Click reads the boxes back, with ChangeControlValue
 * and ParseKeys turning the value text into keys, a mouse button or an opacity. It then
 * reactivates the layers, refreshes the gamepad layer and hides the overlay through the base
 * handler. OK always writes the label back, so RefreshWithControl has to fill the boxes before the
 * user edits them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LanviTro
{
	/// <summary>
	/// Toolbar overlay for the edited control's label, shape, colour and, where the control has
	/// one, its value. OK writes back what parses; a value that does not parse is left as it was.
	/// </summary>
	public class frmOverlayEditControl : frmAbstractToolstrip
	{
		public frmOverlayEditControl()
		{
			InitializeComponent();

			// set icons
			var iconFont = new Font(Fonts.Families[0], 18);
			lblIcon.Font = iconFont;
			cmdOk.Font = iconFont;
			cmdKeyboard.Font = iconFont;
			// The items are the enum values themselves, so RefreshWithControl can select the
			// control's shape directly and OK can cast SelectedItem back to ControlShapes.
			cboShape.Items.AddRange(new object[] { ControlShapes.Circle, ControlShapes.Square });
		}

		#region Control Functions

		public virtual void RefreshWithControl()
		{
			var control = LayerEditor.EditedControl;
			cboLabel.Text = control.ControlLabel;
			cboShape.SelectedItem = control.ControlShape;
			// ToHtml drops alpha and gives six hex digits, so a control colour of 0xFFFF0000 shows
			// as #FF0000.
			cboColor.Text = ColorTranslator.ToHtml(Color.FromArgb(control.ControlColor));

			var value = ControlValue(control);
			// A control kind the switch below does not handle, such as a scroll button, yields
			// null and hides both the label and the box.
			lblValue.Visible = cboValue.Visible = value != null;
			cboValue.Text = value ?? "";
		}

		/// <summary>
		/// The value of the control as the value field shows it, or null when it has none.
		/// </summary>
		protected virtual string ControlValue(ControlBase control)
		{
			switch (control)
			{
				case ControlButtonKeyboard keyboard:
					return keyboard.ControlKey.ToString();
				case ControlButtonKeyboardExpanded expanded:
					return String.Join(", ", expanded.ControlKeys);
				case ControlAnalog4Keys analog:
					// The keys follow the hot spot order, which is the order ChangeControlValue
					// writes them back by index; hot spots for W and D show as "W, D".
					return String.Join(", ", analog.ControlHotSpots.Select(hotSpot => hotSpot.Key));
				case ControlButtonMouseKeys mouse:
					return mouse.ControlMouseButton.ToString();
				case ControlGamepadInfo info:
					return info.GamepadOpacity.ToString();
			}
			return null;
		}

		protected virtual void ChangeControlValue(ControlBase control, string value)
		{
			Keys key;
			MouseButtons button;
			int opacity;
			// Parsed once for every control kind; empty text splits into one empty name, which
			// fails to parse and gives null, so no key list is written.
			var keys = ParseKeys(value);
			switch (control)
			{
				// Key names parse case-insensitively, so "j" sets Keys.J; text that does not parse
				// matches no case and leaves the control as it was.
				case ControlButtonKeyboard keyboard when Enum.TryParse(value, true, out key):
					keyboard.ControlKey = key;
					break;
				case ControlButtonKeyboardExpanded expanded when keys != null:
					expanded.ControlKeys = keys.ToArray();
					break;
				// The number of keys must equal the number of hot spots: with two hot spots, "W"
				// alone changes nothing, while "A, D" sets both.
				case ControlAnalog4Keys analog when keys != null && keys.Count == analog.ControlHotSpots.Count:
					for (var index = 0; index < keys.Count; index++)
					{
						analog.ControlHotSpots[index].Key = keys[index];
					}
					break;
				case ControlButtonMouseKeys mouse when Enum.TryParse(value, true, out button):
					mouse.ControlMouseButton = button;
					break;
				// Only 1 to 10 is taken, so "11" or "0" keeps the current opacity.
				case ControlGamepadInfo info when int.TryParse(value, out opacity) && opacity >= 1 && opacity <= 10:
					info.GamepadOpacity = opacity;
					break;
			}
		}

		/// <summary>
		/// Keys separated by commas, or null when one of them is no key.
		/// </summary>
		protected virtual List<Keys> ParseKeys(string value)
		{
			var keys = new List<Keys>();
			foreach (var name in value.Split(','))
			{
				Keys key;
				// Trimming allows "W , D". One bad name drops the whole list, so a half-parsed
				// list is never written.
				if (!Enum.TryParse(name.Trim(), true, out key))
				{
					return null;
				}
				keys.Add(key);
			}
			return keys;
		}

		#endregion

		#region Event Handlers

		protected override void cmdOk_Click(object sender, EventArgs e)
		{
			var control = LayerEditor.EditedControl;
			// Written without a check, so an empty box empties the label.
			control.ControlLabel = cboLabel.Text;
			if (cboShape.SelectedItem != null)
			{
				control.ControlShape = (ControlShapes)cboShape.SelectedItem;
			}
			try
			{
				// FromHtml throws on unknown text and returns Color.Empty for empty text; the
				// IsEmpty check keeps the colour for a blank box, and the catch keeps it for
				// invalid text.
				var color = ColorTranslator.FromHtml(cboColor.Text.Trim());
				if (!color.IsEmpty)
				{
					control.ControlColor = color.ToArgb();
				}
			}
			catch (Exception)
			{
				// not a colour: the colour stays as it was
			}
			ChangeControlValue(control, cboValue.Text);

			// Reactivation and the refresh come after every write, so the gamepad draws the new
			// values before the base handler hides this layer.
			LayerSystem.ActivateLayers();
			LayerGamepad.Refresh();
			base.cmdOk_Click(sender, e);
		}

		#endregion

		#region Designer

		protected System.Windows.Forms.ToolStrip toolStrip;
		protected System.Windows.Forms.ToolStripLabel lblIcon;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		protected System.Windows.Forms.ToolStripLabel lblEdit;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		// editable combo boxes, as Mono draws no text that the code sets on a ToolStripTextBox
		protected System.Windows.Forms.ToolStripComboBox cboLabel;
		protected System.Windows.Forms.ToolStripComboBox cboShape;
		protected System.Windows.Forms.ToolStripComboBox cboColor;
		protected System.Windows.Forms.ToolStripLabel lblValue;
		protected System.Windows.Forms.ToolStripComboBox cboValue;
		protected System.Windows.Forms.ToolStripButton cmdOk;
		protected System.Windows.Forms.ToolStripButton cmdKeyboard;

		private void InitializeComponent()
		{
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.lblIcon = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.lblEdit = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.cboLabel = new System.Windows.Forms.ToolStripComboBox();
			this.cboShape = new System.Windows.Forms.ToolStripComboBox();
			this.cboColor = new System.Windows.Forms.ToolStripComboBox();
			this.lblValue = new System.Windows.Forms.ToolStripLabel();
			this.cboValue = new System.Windows.Forms.ToolStripComboBox();
			this.cmdOk = new System.Windows.Forms.ToolStripButton();
			this.cmdKeyboard = new System.Windows.Forms.ToolStripButton();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.lblIcon,
			this.toolStripSeparator1,
			this.lblEdit,
			this.toolStripSeparator2,
			this.cboLabel,
			this.cboShape,
			this.cboColor,
			this.lblValue,
			this.cboValue,
			this.cmdOk,
			this.cmdKeyboard});
			this.toolStrip.Font = new System.Drawing.Font("Segoe UI", 18F);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(1360, 39);
			this.lblIcon.ForeColor = System.Drawing.Color.Blue;
			this.lblIcon.Name = "lblIcon";
			this.lblIcon.Text = "\uF1E3";
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.lblEdit.Name = "lblEdit";
			this.lblEdit.Text = "Edit Control";
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.cboLabel.Name = "cboLabel";
			this.cboLabel.Size = new System.Drawing.Size(160, 36);
			this.cboLabel.ToolTipText = "Label";
			this.cboShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboShape.Name = "cboShape";
			this.cboShape.ToolTipText = "Shape";
			this.cboColor.Name = "cboColor";
			this.cboColor.Size = new System.Drawing.Size(160, 36);
			this.cboColor.ToolTipText = "Colour, as #RRGGBB or a name";
			this.lblValue.Name = "lblValue";
			this.lblValue.Text = "Value";
			this.cboValue.Name = "cboValue";
			this.cboValue.Size = new System.Drawing.Size(300, 36);
			this.cboValue.ToolTipText = "Key, keys separated by commas, mouse button or opacity from 1 to 10";
			this.cmdOk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cmdOk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cmdOk.ForeColor = System.Drawing.Color.Green;
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Text = "\uF0D3";
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			this.cmdKeyboard.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cmdKeyboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cmdKeyboard.Name = "cmdKeyboard";
			this.cmdKeyboard.Text = "\uF105";
			this.cmdKeyboard.Click += new System.EventHandler(this.cmdKeyboard_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(19F, 37F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.DimGray;
			this.ClientSize = new System.Drawing.Size(1360, 768);
			this.Controls.Add(this.toolStrip);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F);
			this.Name = "frmOverlayEditControl";
			this.Text = "Edit Control";
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
