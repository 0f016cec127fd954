/*
 * Shows an about overlay: a tool strip whose menus are filled from the executing assembly's
 * attributes, two logo pictures centred on the form that a timer swaps every two seconds, and a
 * read-only text box for the font license. UserInteraction is the common reset. Menu clicks, the
 * OK button and clicks on the logos run it first, and it hides the logos, stops the timer and
 * hides the text box. Links are opened through NavigateUrl, which also resets the overlay. While
 * the text box is hidden, a mouse press that would activate the window hides the whole layer
 * instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace LanviTro
{
	public class frmOverlayAbout : frmAbstractToolstrip
	{
		/// <summary>
		/// Holds every logo picture box so UserInteraction can hide them all in one loop; the
		/// constructor adds both.
		/// </summary>
		protected List<PictureBox> LogoList = new List<PictureBox>();

		public frmOverlayAbout()
		{
			InitializeComponent();
			// One Font instance from the first family in Fonts is shared by the three items below,
			// so their single-glyph texts draw in that family instead of the designer's Segoe UI.
			var iconFont = new Font(Fonts.Families[0], 18);
			lblIcon.Font = 
			cmdOk.Font =
			cmdKeyboard.Font = iconFont;
			// Menu texts are read once here; the getters below return an empty string when an
			// attribute is absent, so a missing attribute gives a blank item rather than an
			// exception.
			Text = String.Format("About {0}", AssemblyTitle);
			mnuProductName.Text = AssemblyProduct;
			mnuVersion.Text = AssemblyVersion;
			mnuCopyright.Text = AssemblyCopyright;
			mnuTrademark.Text = AssemblyTrademark;
			mnuDescription.Text = AssemblyDescription;
			LogoList.Add(pbSolviVia);
			LogoList.Add(pbVirtualGamepad);
		}

		public string AssemblyCompany
		{
			get
			{
				var attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
				if (attributes.Length == 0) return string.Empty;
				return ((AssemblyCompanyAttribute)attributes[0]).Company;
			}
		}

		public string AssemblyConfiguration
		{
			get
			{
				var attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyConfigurationAttribute), false);
				if (attributes.Length == 0) return string.Empty;
				return ((AssemblyConfigurationAttribute)attributes[0]).Configuration;
			}
		}

		public string AssemblyCopyright
		{
			get
			{
				var attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
				if (attributes.Length == 0) return string.Empty;
				return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
			}
		}

		public string AssemblyTitle
		{
			get
			{
				var attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
				if (attributes.Length > 0)
				{
					var titleAttribute = (AssemblyTitleAttribute)attributes[0];
					if (titleAttribute.Title != "")
					{
						return titleAttribute.Title;
					}
				}

				// Reached when there is no title attribute or its title is empty; CodeBase is a
				// URI string, and only its last segment without extension is kept, e.g. a CodeBase
				// ending in /App.exe gives App.
				return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
			}
		}

		public string AssemblyDescription
		{
			get
			{
				var attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
				if (attributes.Length == 0) return string.Empty;
				return ((AssemblyDescriptionAttribute)attributes[0]).Description;
			}
		}

		public string AssemblyProduct
		{
			get
			{
				var attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
				if (attributes.Length == 0) return string.Empty;
				return ((AssemblyProductAttribute)attributes[0]).Product;
			}
		}

		public string AssemblyTrademark
		{
			get
			{
				var attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTrademarkAttribute), false);
				if (attributes.Length == 0) return string.Empty;
				return ((AssemblyTrademarkAttribute)attributes[0]).Trademark;
			}
		}

		public string AssemblyVersion
		{
			get
			{
				Version systemVersion = Assembly.GetExecutingAssembly().GetName().Version;
				DateTime epochDate = new DateTime(2000, 01, 01);
				// Build is taken as whole days after the epoch and Revision as two-second steps;
				// only the date is printed, so Revision changes the result only once its steps
				// pass midnight. Build 10 with Revision 0 gives the epoch plus ten days.
				epochDate = epochDate.Add(new TimeSpan(TimeSpan.TicksPerDay * systemVersion.Build + 2 * TimeSpan.TicksPerSecond * systemVersion.Revision));
				// Minor is zero-padded to two digits: Major 1 and Minor 3 with configuration
				// Release read "Release Version 1.03 (...)"; with no configuration attribute the
				// text starts with a space.
				return AssemblyConfiguration + " Version " + systemVersion.Major.ToString() + "." + systemVersion.Minor.ToString("D2") + " (" + epochDate.ToString("yyyy/MM/dd") + ")";
			}
		}

		protected virtual void cmdFontLicense_Click(object sender, EventArgs e)
		{
			// Shows the info box with whatever text it already holds and gives it focus; unlike
			// mnuFontLicense_Click it neither loads text nor resets the overlay.
			txtInfo.Visible = true;
			txtInfo.Focus();
		}

		protected override void cmdKeyboard_Click(object sender, EventArgs e)
		{
			base.cmdKeyboard_Click(sender, e);
		}

		protected override void cmdOk_Click(object sender, EventArgs e)
		{
			// Resets the overlay before the base OK handling; both logo picture boxes are wired to
			// this handler too, so clicking a logo acts as OK.
			UserInteraction();
			base.cmdOk_Click(sender, e);
		}

		protected virtual void mnuCompanyWebsite_Click(object sender, EventArgs e)
		{
			NavigateUrl("http://company.example");
		}

		protected virtual void mnuFontLicense_Click(object sender, EventArgs e)
		{
			// UserInteraction hides txtInfo, so it has to run before the box is shown again with
			// the license text.
			UserInteraction();
			txtInfo.Visible = true;
			txtInfo.Text = Properties.Resources.SIL_Open_Font_License_txt;
		}

		protected virtual void mnuProductWebsite_Click(object sender, EventArgs e)
		{
			NavigateUrl("http://product.example");
		}

		protected virtual void mnuTrademark_Click(object sender, EventArgs e)
		{
			NavigateUrl("http://company.example");
		}

		protected virtual void mnuVersion_Click(object sender, EventArgs e)
		{
			NavigateUrl("http://company.example/product/bugerator/?bugerator_nav=map&bug_project=2");
		}

		protected virtual void mnuWebHostingHub_Click(object sender, EventArgs e)
		{
			NavigateUrl("http://www.webhostinghub.com/glyphs/");
		}

		protected virtual void timerLogo_Tick(object sender, EventArgs e)
		{
			pbSolviVia.Visible = !pbSolviVia.Visible;
			// This reads the value just flipped on the line above, so after every tick exactly one
			// of the two logos is visible.
			pbVirtualGamepad.Visible = !pbSolviVia.Visible;
		}

		protected override int ToolStripHeight()
		{
			// Reports the strip's real height (48 in the designer) to the base class.
			return toolStrip.Height;
		}

		protected override void HandlePaint(object sender, PaintEventArgs e)
		{
			base.HandlePaint(sender, e);
			// Runs on every paint so the info box keeps filling the area under the strip after a
			// resize: with a height of 960 and a 48-high strip it gets Top 48 and Height 912.
			txtInfo.Left = 0;
			txtInfo.Width = Width;
			txtInfo.Top = toolStrip.Bottom;
			txtInfo.Height = Height - toolStrip.Height;
		}

		protected override void HandleLoad(object sender, EventArgs e)
		{
			base.HandleLoad(sender, e);
			// Centres each logo on the form's current size: a width of 1700 and a 256-wide logo
			// give Left 850 - 128 = 722.
			pbSolviVia.Left = Width / 2 - pbSolviVia.Width / 2;
			pbSolviVia.Top = Height / 2 - pbSolviVia.Height / 2;
			pbVirtualGamepad.Left = Width / 2 - pbVirtualGamepad.Width / 2;
			pbVirtualGamepad.Top = Height / 2 - pbVirtualGamepad.Height / 2;
			// Starts the rotation with pbSolviVia shown; the first tick two seconds later swaps to
			// pbVirtualGamepad.
			pbSolviVia.Visible = true;
			timerLogo.Enabled = true;
		}

		protected virtual void UserInteraction()
		{
			foreach (PictureBox pb in LogoList)
			{
				pb.Visible = false;
			}
			// Without stopping the timer, its next tick would make a logo visible again over the
			// reset overlay.
			timerLogo.Enabled = false;
			txtInfo.Visible = false;
			// Forces an immediate repaint so the hidden items disappear before the caller's next
			// step runs.
			Refresh();
		}

		protected virtual void NavigateUrl(string url)
		{
			UserInteraction();
			// The address goes to Process.Start, which on .NET Framework opens it with the shell's
			// default handler.
			Process.Start(url);
		}

		protected override void WndProc(ref Message recWinMessage)
		{
			// WM_MOUSEACTIVATE
			if (recWinMessage.Msg == 0x21 && !txtInfo.Visible)
			{
				// A press that would activate this window resets and hides the layer instead, and
				// the MA_NOACTIVATE result keeps the window from being activated. While txtInfo is
				// visible the message falls through to the base, so the text can be scrolled and
				// selected.
				UserInteraction();
				HideLayer();
				recWinMessage.Result = (IntPtr)3; // MA_NOACTIVATE
				// Returning here skips base.WndProc, so the default activation handling never sees
				// this message.
				return;
			}
			base.WndProc(ref recWinMessage);
		}

		#region Designer

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		protected System.Windows.Forms.ToolStripLabel toolStripLabel2;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		protected System.Windows.Forms.ToolStripLabel lblAbout;
		protected System.Windows.Forms.ToolStrip toolStrip;
		protected System.Windows.Forms.ToolStripButton cmdOk;
		protected System.Windows.Forms.ToolStripLabel lblIcon;
		protected System.Windows.Forms.ToolStripButton cmdKeyboard;
		private System.Windows.Forms.ToolStripDropDownButton mnuGlyphs;
		protected System.Windows.Forms.ToolStripMenuItem mnuFontLicense;
		private System.Windows.Forms.ToolStripMenuItem mnuWebHostingHub;
		protected System.Windows.Forms.ToolStripDropDownButton mnuProductName;
		protected System.Windows.Forms.ToolStripMenuItem mnuVersion;
		private System.Windows.Forms.ToolStripMenuItem mnuProductWebsite;
		private System.Windows.Forms.PictureBox pbVirtualGamepad;
		private System.Windows.Forms.PictureBox pbSolviVia;
		/// <summary>
		/// Ticks every 2000 ms while the logos rotate; HandleLoad enables it and UserInteraction
		/// stops it.
		/// </summary>
		private System.Windows.Forms.Timer timerLogo;
		/// <summary>
		/// Read-only multiline box laid over the area below the strip; its visibility also decides
		/// whether WndProc lets mouse activation through.
		/// </summary>
		private System.Windows.Forms.TextBox txtInfo;
		private System.Windows.Forms.ToolStripMenuItem mnuTrademark;
		private System.Windows.Forms.ToolStripMenuItem mnuDescription;
		private System.Windows.Forms.ToolStripMenuItem mnuCopyright;
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOverlayAbout));
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.lblIcon = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.lblAbout = new System.Windows.Forms.ToolStripLabel();
			this.mnuProductName = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuVersion = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCopyright = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTrademark = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuProductWebsite = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDescription = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.mnuGlyphs = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuFontLicense = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuWebHostingHub = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.cmdOk = new System.Windows.Forms.ToolStripButton();
			this.cmdKeyboard = new System.Windows.Forms.ToolStripButton();
			this.pbVirtualGamepad = new System.Windows.Forms.PictureBox();
			this.pbSolviVia = new System.Windows.Forms.PictureBox();
			this.timerLogo = new System.Windows.Forms.Timer(this.components);
			this.txtInfo = new System.Windows.Forms.TextBox();
			this.toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbVirtualGamepad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbSolviVia)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblIcon,
            this.toolStripSeparator1,
            this.lblAbout,
            this.mnuProductName,
            this.toolStripSeparator2,
            this.toolStripLabel2,
            this.mnuGlyphs,
            this.toolStripSeparator3,
            this.cmdOk,
            this.cmdKeyboard});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.toolStrip.Size = new System.Drawing.Size(1700, 48);
			this.toolStrip.TabIndex = 1;
			this.toolStrip.Text = "toolStrip1";
			// 
			// lblIcon
			// 
			this.lblIcon.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIcon.ForeColor = System.Drawing.Color.Black;
			this.lblIcon.Name = "lblIcon";
			this.lblIcon.Size = new System.Drawing.Size(34, 45);
			this.lblIcon.Text = "\uF315";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 48);
			// 
			// lblAbout
			// 
			this.lblAbout.Font = new System.Drawing.Font("Segoe UI", 18F);
			this.lblAbout.Name = "lblAbout";
			this.lblAbout.Size = new System.Drawing.Size(100, 45);
			this.lblAbout.Text = "About";
			// 
			// mnuProductName
			// 
			this.mnuProductName.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuVersion,
            this.mnuCopyright,
            this.mnuTrademark,
            this.mnuProductWebsite,
            this.mnuDescription});
			this.mnuProductName.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mnuProductName.Name = "mnuProductName";
			this.mnuProductName.Size = new System.Drawing.Size(274, 45);
			this.mnuProductName.Text = "mnuProductName";
			// 
			// mnuVersion
			// 
			this.mnuVersion.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mnuVersion.Name = "mnuVersion";
			this.mnuVersion.Size = new System.Drawing.Size(523, 46);
			this.mnuVersion.Text = "mnuVersion";
			this.mnuVersion.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.mnuVersion.Click += new System.EventHandler(this.mnuVersion_Click);
			// 
			// mnuCopyright
			// 
			this.mnuCopyright.Name = "mnuCopyright";
			this.mnuCopyright.Size = new System.Drawing.Size(523, 46);
			this.mnuCopyright.Text = "mnuCopyright";
			// 
			// mnuTrademark
			// 
			this.mnuTrademark.Name = "mnuTrademark";
			this.mnuTrademark.Size = new System.Drawing.Size(523, 46);
			this.mnuTrademark.Text = "mnuTrademark";
			this.mnuTrademark.Click += new System.EventHandler(this.mnuTrademark_Click);
			// 
			// mnuProductWebsite
			// 
			this.mnuProductWebsite.Name = "mnuProductWebsite";
			this.mnuProductWebsite.Size = new System.Drawing.Size(523, 46);
			this.mnuProductWebsite.Text = "http://www.product.example/";
			this.mnuProductWebsite.Click += new System.EventHandler(this.mnuProductWebsite_Click);
			// 
			// mnuDescription
			// 
			this.mnuDescription.Name = "mnuDescription";
			this.mnuDescription.Size = new System.Drawing.Size(523, 46);
			this.mnuDescription.Text = "mnuDescription";
			this.mnuDescription.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 48);
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(0, 45);
			// 
			// mnuGlyphs
			// 
			this.mnuGlyphs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mnuGlyphs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFontLicense,
            this.mnuWebHostingHub});
			this.mnuGlyphs.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mnuGlyphs.Image = ((System.Drawing.Image)(resources.GetObject("mnuGlyphs.Image")));
			this.mnuGlyphs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mnuGlyphs.Name = "mnuGlyphs";
			this.mnuGlyphs.Size = new System.Drawing.Size(122, 45);
			this.mnuGlyphs.Text = "Glyphs";
			this.mnuGlyphs.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// mnuFontLicense
			// 
			this.mnuFontLicense.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mnuFontLicense.Image = ((System.Drawing.Image)(resources.GetObject("mnuFontLicense.Image")));
			this.mnuFontLicense.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mnuFontLicense.Name = "mnuFontLicense";
			this.mnuFontLicense.Size = new System.Drawing.Size(417, 46);
			this.mnuFontLicense.Text = "SIL Open Font License";
			this.mnuFontLicense.Click += new System.EventHandler(this.mnuFontLicense_Click);
			// 
			// mnuWebHostingHub
			// 
			this.mnuWebHostingHub.Name = "mnuWebHostingHub";
			this.mnuWebHostingHub.Size = new System.Drawing.Size(417, 46);
			this.mnuWebHostingHub.Text = "WebHostingHub Glyphs";
			this.mnuWebHostingHub.Click += new System.EventHandler(this.mnuWebHostingHub_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 48);
			// 
			// cmdOk
			// 
			this.cmdOk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cmdOk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cmdOk.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdOk.ForeColor = System.Drawing.Color.Green;
			this.cmdOk.Image = ((System.Drawing.Image)(resources.GetObject("cmdOk.Image")));
			this.cmdOk.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(38, 45);
			this.cmdOk.Text = "\uF0D3";
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// cmdKeyboard
			// 
			this.cmdKeyboard.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.cmdKeyboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cmdKeyboard.Font = new System.Drawing.Font("Segoe UI", 18F);
			this.cmdKeyboard.Image = ((System.Drawing.Image)(resources.GetObject("cmdKeyboard.Image")));
			this.cmdKeyboard.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.cmdKeyboard.Name = "cmdKeyboard";
			this.cmdKeyboard.Size = new System.Drawing.Size(38, 45);
			this.cmdKeyboard.Text = "\uF105";
			this.cmdKeyboard.Click += new System.EventHandler(this.cmdKeyboard_Click);
			// 
			// pbVirtualGamepad
			// 
			this.pbVirtualGamepad.Image = global::LanviTro.Properties.Resources.LanviTro_png;
			this.pbVirtualGamepad.Location = new System.Drawing.Point(0, 39);
			this.pbVirtualGamepad.Name = "pbVirtualGamepad";
			this.pbVirtualGamepad.Size = new System.Drawing.Size(256, 256);
			this.pbVirtualGamepad.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbVirtualGamepad.TabIndex = 4;
			this.pbVirtualGamepad.TabStop = false;
			this.pbVirtualGamepad.Visible = false;
			this.pbVirtualGamepad.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// pbSolviVia
			// 
			this.pbSolviVia.Image = global::LanviTro.Properties.Resources.PtSolviVia_png;
			this.pbSolviVia.Location = new System.Drawing.Point(512, 232);
			this.pbSolviVia.Name = "pbSolviVia";
			this.pbSolviVia.Size = new System.Drawing.Size(256, 256);
			this.pbSolviVia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbSolviVia.TabIndex = 5;
			this.pbSolviVia.TabStop = false;
			this.pbSolviVia.Visible = false;
			this.pbSolviVia.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// timerLogo
			// 
			this.timerLogo.Interval = 2000;
			this.timerLogo.Tick += new System.EventHandler(this.timerLogo_Tick);
			// 
			// txtInfo
			// 
			this.txtInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtInfo.Location = new System.Drawing.Point(0, 0);
			this.txtInfo.Multiline = true;
			this.txtInfo.Name = "txtInfo";
			this.txtInfo.ReadOnly = true;
			this.txtInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtInfo.Size = new System.Drawing.Size(103, 129);
			this.txtInfo.TabIndex = 6;
			this.txtInfo.Visible = false;
			// 
			// frmOverlayAbout
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(23F, 46F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.DimGray;
			this.ClientSize = new System.Drawing.Size(1700, 960);
			this.Controls.Add(this.txtInfo);
			this.Controls.Add(this.pbSolviVia);
			this.Controls.Add(this.pbVirtualGamepad);
			this.Controls.Add(this.toolStrip);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Location = new System.Drawing.Point(0, 0);
			this.Margin = new System.Windows.Forms.Padding(13, 11, 13, 11);
			this.Name = "frmOverlayAbout";
			this.Opacity = 1D;
			this.Text = "frmOverlayAbout";
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbVirtualGamepad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbSolviVia)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		/// <summary>
		/// timerLogo is created with components, so disposing components also disposes the timer.
		/// </summary>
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
