using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace LanviTro
{
    partial class frmOverlayMenuInfo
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
			this.components = new System.ComponentModel.Container();
this.toolStrip = new System.Windows.Forms.ToolStrip();
this.lblIcon = new System.Windows.Forms.ToolStripLabel();
this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
this.lblMenuInfo = new System.Windows.Forms.ToolStripLabel();
this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
this.timerInfo = new System.Windows.Forms.Timer(this.components);
this.toolStrip.SuspendLayout();
this.SuspendLayout();
// 
// toolStrip
// 
this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblIcon,
            this.toolStripSeparator1,
            this.lblMenuInfo,
            this.toolStripSeparator3});
this.toolStrip.Location = new System.Drawing.Point(0, 0);
this.toolStrip.Name = "toolStrip";
this.toolStrip.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
this.toolStrip.Size = new System.Drawing.Size(1366, 35);
this.toolStrip.TabIndex = 1;
this.toolStrip.Text = "toolStrip";
// 
// lblIcon
// 
this.lblIcon.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.lblIcon.ForeColor = System.Drawing.Color.Black;
this.lblIcon.Name = "lblIcon";
this.lblIcon.Size = new System.Drawing.Size(28, 32);
this.lblIcon.Text = "\uF32F";
// 
// toolStripSeparator1
// 
this.toolStripSeparator1.Name = "toolStripSeparator1";
this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
// 
// lblMenuInfo
// 
this.lblMenuInfo.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.lblMenuInfo.Name = "lblMenuInfo";
this.lblMenuInfo.Size = new System.Drawing.Size(127, 32);
this.lblMenuInfo.Text = "Menu Info";
// 
// toolStripSeparator3
// 
this.toolStripSeparator3.Name = "toolStripSeparator3";
this.toolStripSeparator3.Size = new System.Drawing.Size(6, 35);
// 
// timerInfo
// 
this.timerInfo.Interval = 2000;
this.timerInfo.Tick += new System.EventHandler(this.timerInfo_Tick);
// 
// frmOverlayMenuInfo
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(19F, 37F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.BackColor = System.Drawing.Color.DimGray;
this.ClientSize = new System.Drawing.Size(1366, 768);
this.Controls.Add(this.toolStrip);
this.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.Margin = new System.Windows.Forms.Padding(13, 11, 13, 11);
this.Name = "frmOverlayMenuInfo";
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
        protected System.Windows.Forms.ToolStripLabel lblIcon;
        protected System.Windows.Forms.ToolStripLabel lblMenuInfo;
        private System.Windows.Forms.Timer timerInfo;
    }

    public partial class frmOverlayMenuInfo : frmAbstractToolstrip
    {
        public frmOverlayMenuInfo()
        {
            InitializeComponent();

            // set icons
            var iconFont = new Font(Fonts.Families[0], 18);
            lblIcon.Font = iconFont;
        }

        /// <summary>
        /// One-shot: the timer stops itself, so the bar hides once, 2000 ms after the last
        /// ShowInfo.
        /// </summary>
        protected void timerInfo_Tick(object sender, EventArgs e)
        {
            timerInfo.Stop();
            this.Hide();
        }

        public virtual void ShowInfo(string info, string icon, Color iconColor)
        {
            // replace white to prevent invisibility on white render backgrounds
            if (iconColor.ToArgb() == Color.White.ToArgb())
                iconColor = Color.Black;

            lblIcon.ForeColor = iconColor;
            lblIcon.Text = icon;
            lblMenuInfo.Text = info;

            Show();
            // Stop then Start restarts the count, so a second message shown within 2 s stays up a
            // full 2 s from its own call.
            timerInfo.Stop();
            timerInfo.Start();
        }

        public virtual void ShowMenu(ControlButtonActionMenu menu)
        {
            // The menu's label is used as the icon text, in the menu's colour.
            ShowInfo(menu.ControlInfoString, menu.ControlLabel, Color.FromArgb(menu.ControlColor));
        }
    }
}
