/*
 * Paints the gamepad layer and, while unlock mode is Enabled, overlays editing guides: an 8-pixel
 * blue frame around the form, blue lines crossing at the centre of the editor's selected control,
 * and that control's outline as an ellipse or rectangle. Black is both the back colour and the
 * transparency key, so only the drawn parts show. GetControlGamepadInfo supplies the info control
 * that the editor refuses to delete.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanviTro
{
	public class frmOverlayGamepad : frmAbstractControls
	{
		public frmOverlayGamepad()
		{
			InitializeComponent();
		}

		protected override void HandlePaint(object sender, PaintEventArgs e)
		{
			base.HandlePaint(sender, e);

			if (LayerSystem.ControlUnlockMode == GamepadUnlockModes.Enabled)
			{
				using (Pen framePen = new Pen(Color.Blue, 8))
				{
					e.Graphics.DrawRectangle(framePen, new Rectangle(new Point(0, 0), Size));
				}
				if (LayerEditor.EditedControl != null)
				{
					// Both lines span the whole form: for a centre of (300, 200) one runs
					// horizontally at y 200 and one vertically at x 300.
					int controlCenterHorizontal = LayerEditor.EditedControl.ControlAreaCenter().X;
					int controlCenterVertical = LayerEditor.EditedControl.ControlAreaCenter().Y;
					using (Pen pen = new Pen(Color.Blue, 3))
					{
						e.Graphics.DrawLine(pen, new Point(0, controlCenterVertical), new Point(Size.Width, controlCenterVertical));
						e.Graphics.DrawLine(pen, new Point(controlCenterHorizontal, 0), new Point(controlCenterHorizontal, Size.Height));
						// Shapes other than Circle and Square get only the crossing lines.
						switch (LayerEditor.EditedControl.ControlShape)
						{
							case ControlShapes.Circle:
								e.Graphics.DrawEllipse(pen, LayerEditor.EditedControl.ControlDrawArea);
								break;
							case ControlShapes.Square:
								e.Graphics.DrawRectangle(pen, LayerEditor.EditedControl.ControlDrawArea);
								break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Delivers the already instantiated ControlGamepadInfo of the ControlBase collection or instantiate temp
		/// </summary>
		public virtual ControlGamepadInfo GetControlGamepadInfo()
		{
			foreach (ControlBase virtualControl in VirtualControls)
			{
				// Matches the exact runtime type name, so a subclass of ControlGamepadInfo is not
				// found; the first match wins.
				if (virtualControl.GetType().Name == "ControlGamepadInfo")
				{
					return (ControlGamepadInfo)virtualControl;
				}
			}
			// This fallback is not added to VirtualControls, so each call without a match returns
			// a new object.
			return new ControlGamepadInfo(this);
		}

		#region Designer

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// frmOverlayGamepad
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(1360, 768);
			this.ForeColor = System.Drawing.Color.DarkGray;
			this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.Name = "frmOverlayGamepad";
			this.TransparencyKey = System.Drawing.Color.Black;
			this.ResumeLayout(false);

		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
