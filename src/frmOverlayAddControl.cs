/*
 * Adds virtual gamepad controls through a toolstrip of drop-down menus. Each menu item's handler
 * builds one control type and passes it to AddNewControl. AddNewControl attaches the control to
 * LayerGamepad, moves it to the centre of the primary screen, adds it to the layer's
 * VirtualControls and hands it to LayerEditor. ShowLayer and HideLayer show and hide the toolstrip
 * together with the base layer.
 */
using System;
using System.Windows.Forms;

namespace LanviTro
{
    public class frmOverlayAddControl : frmAbstractToolstrip
    {
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.ToolStripLabel lblAdd;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        protected System.Windows.Forms.ToolStripLabel toolStripLabel2;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        protected System.Windows.Forms.ToolStripDropDownButton ddbButton;
        protected System.Windows.Forms.ToolStripMenuItem cmdButtonKeyboard;
        protected System.Windows.Forms.ToolStripMenuItem cmdButtonMouseButton;
        protected System.Windows.Forms.ToolStripDropDownButton ddbAnalog;
        protected System.Windows.Forms.ToolStripMenuItem cmdAnalogKeyboard;
        protected System.Windows.Forms.ToolStripMenuItem cmdAnalogMouseCursor;
        protected System.Windows.Forms.ToolStripMenuItem cmdButtonMouseScroll;
        protected System.Windows.Forms.ToolStripMenuItem cmdAnalogMouseView;
        /// <summary>
        /// This is the only child control the form adds to itself. Every button and menu item below
        /// sits on it.
        /// </summary>
        protected System.Windows.Forms.ToolStrip toolStrip;
        protected System.Windows.Forms.ToolStripButton cmdOk;
        protected System.Windows.Forms.ToolStripLabel lblIcon;
        protected System.Windows.Forms.ToolStripButton cmdKeyboard;
        protected System.Windows.Forms.ToolStripDropDownButton ddbTrackpad;
        protected System.Windows.Forms.ToolStripMenuItem cmdTrackpadMouseCursor;
        protected System.Windows.Forms.ToolStripMenuItem cmdTrackpadMouseView;

        public frmOverlayAddControl()
        {
            InitializeComponent();
            // This runs after InitializeComponent; otherwise the designer's Segoe UI fonts would
            // overwrite it. The three items it changes are the ones whose text is a single
            // character.
            System.Drawing.Font font = new System.Drawing.Font(Fonts.Families[0], 18);
            lblIcon.Font = font;
            cmdOk.Font = font;
            cmdKeyboard.Font = font;
        }

        protected virtual void cmdAnalogKeyboard_Click(object sender, System.EventArgs e)
        {
            ControlAnalog4Keys cAnalog = new ControlAnalog4Keys();
            // The list is replaced with an empty one before the four calls, so any hot spots the
            // control already held are discarded. The hot spots are then added in the order W, D,
            // S, A.
            cAnalog.ControlHotSpots = new System.Collections.Generic.List<ControlAnalogHotSpotKeys>();
            cAnalog.AddControlHotSpot(300, 60, Keys.W);
            cAnalog.AddControlHotSpot(30, 150, Keys.D);
            cAnalog.AddControlHotSpot(120, 240, Keys.S);
            cAnalog.AddControlHotSpot(210, 330, Keys.A);
            AddNewControl(cAnalog);
        }

        protected virtual void cmdAnalogKeyboardModifiers_Click(object sender, System.EventArgs e)
        {
        }

        protected virtual void cmdAnalogMouseCursor_Click(object sender, System.EventArgs e)
        {
            AddNewControl(new ControlAnalogMouseCursor());
        }

        protected virtual void cmdAnalogMouseScroller_Click(object sender, System.EventArgs e)
        {
            AddNewControl(new ControlAnalogMouseScroller());
        }

        protected virtual void cmdAnalogMouseView_Click(object sender, System.EventArgs e)
        {
            AddNewControl(new ControlAnalogMouseView());
        }

        protected virtual void cmdButtonKeyboard_Click(object sender, System.EventArgs e)
        {
            AddNewControl(new ControlButtonKeyboard());
        }

        protected virtual void cmdButtonKeyboardExpanded_Click(object sender, System.EventArgs e)
        {
            AddNewControl(new ControlButtonKeyboardExpanded());
        }

        protected virtual void cmdButtonMouseButton_Click(object sender, System.EventArgs e)
        {
            AddNewControl(new ControlButtonMouseKeys());
        }

        protected virtual void cmdButtonMouseScroll_Click(object sender, System.EventArgs e)
        {
            AddNewControl(new ControlButtonMouseScroll());
        }

        protected override void cmdKeyboard_Click(object sender, System.EventArgs e)
        {
            base.cmdKeyboard_Click(sender, e);
        }

        protected virtual void cmdKeyboardModifiers_Click(object sender, System.EventArgs e)
        {
        }

        protected override void cmdOk_Click(object sender, System.EventArgs e)
        {
            base.cmdOk_Click(sender, e);
        }

        protected virtual void cmdTrackpadMouseCursor_Click(object sender, System.EventArgs e)
        {
            AddNewControl(new ControlTrackpadMouseCursor());
        }

        protected virtual void cmdTrackpadMouseTouch_Click(object sender, System.EventArgs e)
        {
            AddNewControl(new ControlTrackpadMouseTouch());
        }

        protected virtual void cmdTrackpadMouseView_Click(object sender, System.EventArgs e)
        {
            AddNewControl(new ControlTrackpadMouseView());
        }

        protected virtual void AddNewControl(ControlBase control)
        {
            // centred on the screen and selected in the editor
            var screen = Screen.PrimaryScreen.Bounds;
            // The parent form is set before the editor move and before the control joins
            // VirtualControls.
            control.ControlParentForm = LayerGamepad;
            // The centre uses integer division. On a 1366×768 primary screen the control is moved
            // to (683, 384).
            control.EditorMove(new TouchEvent(0, screen.Width / 2, screen.Height / 2));
            LayerGamepad.VirtualControls.Add(control);
            // The refresh flag is raised only after the control is in VirtualControls.
            LayerGamepad.RefreshLayer = true;
            LayerEditor.RefreshEditedControl(control);
        }

        public override void HideLayer()
        {
            // The base layer is hidden first, then the toolstrip.
            base.HideLayer();
            toolStrip.Hide();
        }

        public override void ShowLayer(System.Windows.Forms.Form form)
        {
            base.ShowLayer(form);
            toolStrip.Show();
        }

        protected override void Dispose(bool disposing)
        {
            // disposing is false when called from a finalizer, where other managed objects must
            // not be touched.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// These five items are private, unlike the protected items above, so subclasses cannot
        /// reach the items themselves. Their click handlers are still virtual.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem cmdTrackpadMouseTouch;

        private System.Windows.Forms.ToolStripMenuItem cmdButtonKeyboardExpanded;

        private System.Windows.Forms.ToolStripMenuItem cmdKeyboardModifiers;

        private System.Windows.Forms.ToolStripMenuItem cmdAnalogKeyboardModifiers;

        private System.Windows.Forms.ToolStripMenuItem cmdAnalogMouseScroller;
        /// <summary>
        /// Layout is suspended on the strip and the form while items are built and added. It is
        /// resumed and performed once at the end. cmdOk and cmdKeyboard are right-aligned, so they
        /// sit at the strip's right end. ddbTrackpad is listed after them but stays left-aligned,
        /// so it follows the Analog drop-down on the left. cmdAnalogMouseScroller is configured
        /// last but is inserted fourth in the Analog menu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOverlayAddControl));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.lblIcon = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lblAdd = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.ddbButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.cmdButtonKeyboard = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdButtonKeyboardExpanded = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdKeyboardModifiers = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdButtonMouseButton = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdButtonMouseScroll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ddbAnalog = new System.Windows.Forms.ToolStripDropDownButton();
            this.cmdAnalogKeyboard = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdAnalogKeyboardModifiers = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdAnalogMouseCursor = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdAnalogMouseView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdOk = new System.Windows.Forms.ToolStripButton();
            this.cmdKeyboard = new System.Windows.Forms.ToolStripButton();
            this.ddbTrackpad = new System.Windows.Forms.ToolStripDropDownButton();
            this.cmdTrackpadMouseCursor = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdTrackpadMouseTouch = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdTrackpadMouseView = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdAnalogMouseScroller = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblIcon,
            this.toolStripSeparator1,
            this.lblAdd,
            this.toolStripSeparator2,
            this.toolStripLabel2,
            this.ddbButton,
            this.toolStripSeparator3,
            this.ddbAnalog,
            this.toolStripSeparator4,
            this.cmdOk,
            this.cmdKeyboard,
            this.ddbTrackpad});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStrip.Size = new System.Drawing.Size(1360, 39);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            this.lblIcon.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIcon.ForeColor = System.Drawing.Color.Green;
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Size = new System.Drawing.Size(28, 36);
            this.lblIcon.Text = "\uF11F";
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            this.lblAdd.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.Size = new System.Drawing.Size(144, 36);
            this.lblAdd.Text = "Add Control";
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            this.toolStripLabel2.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(0, 36);
            this.ddbButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ddbButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdButtonKeyboard,
            this.cmdButtonKeyboardExpanded,
            this.cmdKeyboardModifiers,
            this.cmdButtonMouseButton,
            this.cmdButtonMouseScroll});
            this.ddbButton.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddbButton.Image = (System.Drawing.Image)(resources.GetObject("ddbButton.Image"));
            this.ddbButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddbButton.Name = "ddbButton";
            this.ddbButton.Size = new System.Drawing.Size(100, 36);
            this.ddbButton.Text = "Button";
            this.cmdButtonKeyboard.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdButtonKeyboard.Name = "cmdButtonKeyboard";
            this.cmdButtonKeyboard.Size = new System.Drawing.Size(302, 36);
            this.cmdButtonKeyboard.Text = "Keyboard";
            this.cmdButtonKeyboard.Click += new System.EventHandler(this.cmdButtonKeyboard_Click);
            this.cmdButtonKeyboardExpanded.Name = "cmdButtonKeyboardExpanded";
            this.cmdButtonKeyboardExpanded.Size = new System.Drawing.Size(302, 36);
            this.cmdButtonKeyboardExpanded.Text = "Keyboard Expanded";
            this.cmdButtonKeyboardExpanded.Click += new System.EventHandler(this.cmdButtonKeyboardExpanded_Click);
            this.cmdKeyboardModifiers.Name = "cmdKeyboardModifiers";
            this.cmdKeyboardModifiers.Size = new System.Drawing.Size(302, 36);
            this.cmdKeyboardModifiers.Text = "Keyboard Modifiers";
            this.cmdKeyboardModifiers.Click += new System.EventHandler(this.cmdKeyboardModifiers_Click);
            this.cmdButtonMouseButton.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdButtonMouseButton.Name = "cmdButtonMouseButton";
            this.cmdButtonMouseButton.Size = new System.Drawing.Size(302, 36);
            this.cmdButtonMouseButton.Text = "Mouse Button";
            this.cmdButtonMouseButton.Click += new System.EventHandler(this.cmdButtonMouseButton_Click);
            this.cmdButtonMouseScroll.Name = "cmdButtonMouseScroll";
            this.cmdButtonMouseScroll.Size = new System.Drawing.Size(302, 36);
            this.cmdButtonMouseScroll.Text = "Mouse Scroll";
            this.cmdButtonMouseScroll.Click += new System.EventHandler(this.cmdButtonMouseScroll_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            this.ddbAnalog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ddbAnalog.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdAnalogKeyboard,
            this.cmdAnalogKeyboardModifiers,
            this.cmdAnalogMouseCursor,
            this.cmdAnalogMouseScroller,
            this.cmdAnalogMouseView});
            this.ddbAnalog.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddbAnalog.Image = (System.Drawing.Image)(resources.GetObject("ddbAnalog.Image"));
            this.ddbAnalog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddbAnalog.Name = "ddbAnalog";
            this.ddbAnalog.Size = new System.Drawing.Size(103, 36);
            this.ddbAnalog.Text = "Analog";
            this.cmdAnalogKeyboard.Name = "cmdAnalogKeyboard";
            this.cmdAnalogKeyboard.Size = new System.Drawing.Size(299, 36);
            this.cmdAnalogKeyboard.Text = "Keyboard";
            this.cmdAnalogKeyboard.Click += new System.EventHandler(this.cmdAnalogKeyboard_Click);
            this.cmdAnalogKeyboardModifiers.Name = "cmdAnalogKeyboardModifiers";
            this.cmdAnalogKeyboardModifiers.Size = new System.Drawing.Size(299, 36);
            this.cmdAnalogKeyboardModifiers.Text = "Keyboard Modifiers";
            this.cmdAnalogKeyboardModifiers.Click += new System.EventHandler(this.cmdAnalogKeyboardModifiers_Click);
            this.cmdAnalogMouseCursor.Name = "cmdAnalogMouseCursor";
            this.cmdAnalogMouseCursor.Size = new System.Drawing.Size(299, 36);
            this.cmdAnalogMouseCursor.Text = "Mouse Cursor";
            this.cmdAnalogMouseCursor.Click += new System.EventHandler(this.cmdAnalogMouseCursor_Click);
            this.cmdAnalogMouseView.Name = "cmdAnalogMouseView";
            this.cmdAnalogMouseView.Size = new System.Drawing.Size(299, 36);
            this.cmdAnalogMouseView.Text = "Mouse View";
            this.cmdAnalogMouseView.Click += new System.EventHandler(this.cmdAnalogMouseView_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            this.cmdOk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmdOk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdOk.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdOk.ForeColor = System.Drawing.Color.Green;
            this.cmdOk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(32, 36);
            this.cmdOk.Text = "\uF0D3";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            this.cmdKeyboard.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmdKeyboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cmdKeyboard.Font = new System.Drawing.Font("Segoe UI", 18F);
            this.cmdKeyboard.Image = (System.Drawing.Image)(resources.GetObject("cmdKeyboard.Image"));
            this.cmdKeyboard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdKeyboard.Name = "cmdKeyboard";
            this.cmdKeyboard.Size = new System.Drawing.Size(32, 36);
            this.cmdKeyboard.Text = "\uF105";
            this.cmdKeyboard.Click += new System.EventHandler(this.cmdKeyboard_Click);
            this.ddbTrackpad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ddbTrackpad.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmdTrackpadMouseCursor,
            this.cmdTrackpadMouseTouch,
            this.cmdTrackpadMouseView});
            this.ddbTrackpad.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddbTrackpad.Image = (System.Drawing.Image)(resources.GetObject("ddbTrackpad.Image"));
            this.ddbTrackpad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddbTrackpad.Name = "ddbTrackpad";
            this.ddbTrackpad.Size = new System.Drawing.Size(124, 36);
            this.ddbTrackpad.Text = "Trackpad";
            this.cmdTrackpadMouseCursor.Name = "cmdTrackpadMouseCursor";
            this.cmdTrackpadMouseCursor.Size = new System.Drawing.Size(239, 36);
            this.cmdTrackpadMouseCursor.Text = "Mouse Cursor";
            this.cmdTrackpadMouseCursor.Click += new System.EventHandler(this.cmdTrackpadMouseCursor_Click);
            this.cmdTrackpadMouseTouch.Name = "cmdTrackpadMouseTouch";
            this.cmdTrackpadMouseTouch.Size = new System.Drawing.Size(239, 36);
            this.cmdTrackpadMouseTouch.Text = "Mouse Touch";
            this.cmdTrackpadMouseTouch.Click += new System.EventHandler(this.cmdTrackpadMouseTouch_Click);
            this.cmdTrackpadMouseView.Name = "cmdTrackpadMouseView";
            this.cmdTrackpadMouseView.Size = new System.Drawing.Size(239, 36);
            this.cmdTrackpadMouseView.Text = "Mouse View";
            this.cmdTrackpadMouseView.Click += new System.EventHandler(this.cmdTrackpadMouseView_Click);
            this.cmdAnalogMouseScroller.Name = "cmdAnalogMouseScroller";
            this.cmdAnalogMouseScroller.Size = new System.Drawing.Size(299, 36);
            this.cmdAnalogMouseScroller.Text = "Mouse Scroller";
            this.cmdAnalogMouseScroller.Click += new System.EventHandler(this.cmdAnalogMouseScroller_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(19F, 37F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(1360, 768);
            this.Controls.Add(this.toolStrip);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(13, 11, 13, 11);
            this.Name = "frmOverlayAddControl";
            this.Opacity = 1;
            this.Text = "frmOverlayAbout";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
