using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;

namespace LanviTro
{
    partial class frmOverlayLoadGamepad
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.toolStrip = new System.Windows.Forms.ToolStrip();
this.lblIcon = new System.Windows.Forms.ToolStripLabel();
this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
this.lblLoad = new System.Windows.Forms.ToolStripLabel();
this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
this.cmdOk = new System.Windows.Forms.ToolStripButton();
this.cmdKeyboard = new System.Windows.Forms.ToolStripButton();
this.toolStrip.SuspendLayout();
this.SuspendLayout();
// 
// toolStrip
// 
this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblIcon,
            this.toolStripSeparator1,
            this.lblLoad,
            this.toolStripSeparator3,
            this.cmdOk,
            this.cmdKeyboard});
this.toolStrip.Location = new System.Drawing.Point(0, 0);
this.toolStrip.Name = "toolStrip";
this.toolStrip.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
this.toolStrip.Size = new System.Drawing.Size(1360, 35);
this.toolStrip.TabIndex = 1;
this.toolStrip.Text = "toolStrip";
// 
// lblIcon
// 
this.lblIcon.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.lblIcon.ForeColor = System.Drawing.Color.Yellow;
this.lblIcon.Name = "lblIcon";
this.lblIcon.Size = new System.Drawing.Size(28, 32);
this.lblIcon.Text = "\uF32F";
// 
// toolStripSeparator1
// 
this.toolStripSeparator1.Name = "toolStripSeparator1";
this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
// 
// lblLoad
// 
this.lblLoad.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.lblLoad.Name = "lblLoad";
this.lblLoad.Size = new System.Drawing.Size(183, 32);
this.lblLoad.Text = "Open Gamepad";
// 
// toolStripSeparator3
// 
this.toolStripSeparator3.Name = "toolStripSeparator3";
this.toolStripSeparator3.Size = new System.Drawing.Size(6, 35);
// 
// cmdOk
// 
this.cmdOk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
this.cmdOk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
this.cmdOk.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.cmdOk.ForeColor = System.Drawing.Color.Green;
this.cmdOk.ImageTransparentColor = System.Drawing.Color.Magenta;
this.cmdOk.Name = "cmdOk";
this.cmdOk.Size = new System.Drawing.Size(32, 36);
this.cmdOk.Text = "\uF0D3";
this.cmdOk.Visible = false;
this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
// 
// cmdKeyboard
// 
this.cmdKeyboard.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
this.cmdKeyboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
this.cmdKeyboard.Font = new System.Drawing.Font("Segoe UI", 18F);
this.cmdKeyboard.ImageTransparentColor = System.Drawing.Color.Magenta;
this.cmdKeyboard.Name = "cmdKeyboard";
this.cmdKeyboard.Size = new System.Drawing.Size(32, 36);
this.cmdKeyboard.Text = "\uF105";
this.cmdKeyboard.Visible = false;
this.cmdKeyboard.Click += new System.EventHandler(this.cmdKeyboard_Click);
// 
// frmOverlayLoadGamepad
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(19F, 37F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.BackColor = System.Drawing.Color.DimGray;
this.ClientSize = new System.Drawing.Size(1360, 768);
this.Controls.Add(this.toolStrip);
this.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.Margin = new System.Windows.Forms.Padding(13, 11, 13, 11);
this.Name = "frmOverlayLoadGamepad";
this.Opacity = 1D;
this.Text = "frmOverlayLoadGamepad";
this.toolStrip.ResumeLayout(false);
this.toolStrip.PerformLayout();
this.ResumeLayout(false);
this.PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        protected System.Windows.Forms.ToolStrip toolStrip;
        /// <summary>
        /// The designer hides both buttons, so only the end of the file dialog closes this layer.
        /// </summary>
        protected System.Windows.Forms.ToolStripButton cmdOk;
        protected System.Windows.Forms.ToolStripLabel lblIcon;
        protected System.Windows.Forms.ToolStripButton cmdKeyboard;
        protected System.Windows.Forms.ToolStripLabel lblLoad;
    }

    public partial class frmOverlayLoadGamepad : frmAbstractToolstrip
    {
        public frmOverlayLoadGamepad()
        {
            InitializeComponent();

            // set icons
            var iconFont = new Font(Fonts.Families[0], 18);
            lblIcon.Font = iconFont;
            cmdOk.Font = iconFont;
            cmdKeyboard.Font = iconFont;
        }

        #region Event Handlers

        protected override void cmdKeyboard_Click(object sender, EventArgs e)
        {
            base.cmdKeyboard_Click(sender, e);
        }

        protected override void cmdOk_Click(object sender, EventArgs e)
        {
            base.cmdOk_Click(sender, e);
        }

        #endregion

        #region Utility Functions

        protected override string DialogTitle()
        {
            return "Open VirtualGamepad";
        }

        /// <summary>
        /// The toolbar's own height, 35 in the designer before font scaling.
        /// </summary>
        protected override int ToolStripHeight()
        {
            return toolStrip.Height;
        }

        #endregion

        #region Layer Functions

        /// <summary>
        /// The toolbar is hidden with the form; ShowLayer shows it again.
        /// </summary>
        public override void HideLayer()
        {
            base.HideLayer();
            toolStrip.Hide();
        }

        public override void ShowLayer(Form form)
        {
            base.ShowLayer(form);
            toolStrip.Show();
            // ShowDialog is modal, so the layer hides only after the dialog closes. Errors from
            // opening or reading the file are not caught here.
            using (var dialog = new OpenFileDialog { Title = DialogTitle(), Filter = "Gamepad (*.vgd)|*.vgd" })
            {
                // cancel leaves the gamepad as it was
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    LoadGamepad(dialog.FileName);
                }
            }
            HideLayer();
        }

        public virtual void LoadGamepad(string fileName)
        {
            // Same serializer type as SaveGamepad, so a saved file loads back as the same list.
            var serializer = new XmlSerializer(typeof(List<ControlBase>));
            using (var stream = System.IO.File.OpenRead(fileName))
            {
                // The whole control list is replaced. The layers are activated after the stream is
                // closed.
                LayerSystem.ChangeVirtualControls((List<ControlBase>)serializer.Deserialize(stream));
            }
            LayerSystem.ActivateLayers();
        }

        #endregion
    }
}
