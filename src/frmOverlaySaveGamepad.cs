/*
 * Writes the gamepad's controls to a file the user picks. ShowLayer shows the toolbar and opens a
 * modal save dialog for .vgd files. Whether or not a file was chosen, it hides the layer once the
 * dialog closes. SaveGamepad serializes LayerGamepad.VirtualControls as XML into that file.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace LanviTro
{
	/// <summary>
	/// Toolbar overlay that saves the gamepad to a file.
	/// </summary>
	public class frmOverlaySaveGamepad : frmAbstractToolstrip
	{
		public frmOverlaySaveGamepad()
		{
			InitializeComponent();

			// set icons
			lblIcon.Font = new Font(Fonts.Families[0], 18);
		}

		#region Layer Functions

		/// <summary>
		/// Asks for a file and writes the gamepad to it; cancel writes nothing.
		/// </summary>
		public override void ShowLayer(Form form)
		{
			base.ShowLayer(form);
			// DefaultExt appends ".vgd" to a name typed without an extension.
			using (var dialog = new SaveFileDialog { Title = DialogTitle(), Filter = "Gamepad (*.vgd)|*.vgd", DefaultExt = "vgd" })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					SaveGamepad(dialog.FileName);
				}
			}
			HideLayer();
		}

		public virtual void SaveGamepad(string fileName)
		{
			var serializer = new XmlSerializer(typeof(List<ControlBase>));
			// File.Create replaces an existing file of that name; the dialog's overwrite prompt is
			// the only question asked first.
			using (var stream = File.Create(fileName))
			{
				serializer.Serialize(stream, LayerGamepad.VirtualControls);
			}
		}

		#endregion

		#region Utility Functions

		protected override string DialogTitle()
		{
			return "Save Gamepad";
		}

		#endregion

		#region Designer

		protected System.Windows.Forms.ToolStrip toolStrip;
		protected System.Windows.Forms.ToolStripLabel lblIcon;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		protected System.Windows.Forms.ToolStripLabel lblTitle;

		private void InitializeComponent()
		{
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.lblIcon = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.lblTitle = new System.Windows.Forms.ToolStripLabel();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.lblIcon,
			this.toolStripSeparator1,
			this.lblTitle});
			this.toolStrip.Font = new System.Drawing.Font("Segoe UI", 18F);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(1360, 39);
			this.lblIcon.ForeColor = System.Drawing.Color.Yellow;
			this.lblIcon.Name = "lblIcon";
			this.lblIcon.Text = "\uF1E4";
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Text = "Save Gamepad";
			this.AutoScaleDimensions = new System.Drawing.SizeF(19F, 37F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.DimGray;
			this.ClientSize = new System.Drawing.Size(1360, 768);
			this.Controls.Add(this.toolStrip);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F);
			this.Name = "frmOverlaySaveGamepad";
			this.Text = "Save Gamepad";
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
