using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;

namespace LanviTro
{
    partial class frmOverlayTouch
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.SuspendLayout();
// 
// timerRefresh
// 
this.timerRefresh.Interval = 100;
// 
// frmOverlayTouch
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.BackColor = System.Drawing.Color.DarkGray;
this.ClientSize = new System.Drawing.Size(1360, 768);
this.Name = "frmOverlayTouch";
this.ResumeLayout(false);
        }

        #endregion
    }

    public partial class frmOverlayTouch : frmAbstractControls
    {
        public ControlTransparent ControlDeadEye;
        public List<ControlBase> MouseButtonOpacityControls;
        public List<ControlBase> MouseCursorOpacityControls;
        public frmOverlayTouch()
        {
            InitializeComponent();
        }

        public virtual void AddMouseButtonOpacityControls(ControlBase control)
        {
            MouseButtonOpacityControls.Add(control);
            ResetOpacity();
        }

        public virtual void AddMouseCursorOpacityControls(ControlBase control)
        {
            MouseCursorOpacityControls.Add(control);
            ResetOpacity();
        }

        public virtual void RemoveMouseButtonOpacityControls(ControlBase control)
        {
            MouseButtonOpacityControls.Remove(control);
            ResetOpacity();
        }

        public virtual void RemoveMouseCursorOpacityControls(ControlBase control)
        {
            MouseCursorOpacityControls.Remove(control);
            ResetOpacity();
        }

        public virtual void ResetOpacity()
        {
            // to keep form always visible while all mouse buttons released
            ControlDeadEye.ControlVisible = true;

            if (LayerSystem.ControlTouchscreenMode == GamepadTouchscreenModes.Enabled &&
                LayerSystem.ControlPowerMode == GamepadPowerModes.Enabled &&
                LayerSystem.ControlUnlockMode == GamepadUnlockModes.Disabled &&
                MouseCursorOpacityControls.Count == 0 &&
                TouchEvents.Count == 0)
            {
                SetOpacity(0.01);
                LayerMouse.RefreshInterval(2000);
            }
            else
            {
                SetOpacity(0);
                LayerMouse.RefreshInterval(100);
            }
        }

        public virtual void SetOpacity(double opacity)
        {
            // is mandatory, removing causes flickering when toggling visibility
            this.Opacity = opacity;
            this.Refresh();
        }

        #region Event Handlers

        protected override void HandleLoad(object sender, EventArgs e)
        {
            base.HandleLoad(sender, e);

            // instead of a indefinitive parent form of controls, the touch form
            // acts as an invisible parent control to reduce visual glitches
            ControlDeadEye = new ControlTransparent("\uF0D4");
            ControlDeadEye.ControlParentForm = this;

            VirtualControls.Add(ControlDeadEye);
            MouseButtonOpacityControls = new List<ControlBase>();
            MouseCursorOpacityControls = new List<ControlBase>();
        }

        protected override void timerRefresh_Tick(object sender, EventArgs e)
        {
            Refresh();
        }

        #endregion

        #region Touch Event Handlers

        protected override void HandleTouchDown(List<TouchEvent> touchEvents, TouchEvent touchEvent)
        {
            base.HandleTouchDown(touchEvents, touchEvent);
        }

        protected override void HandleTouchMove(List<TouchEvent> touchEvents, TouchEvent touchEvent)
        {
            
        }

        protected override void HandleTouchRelease(List<TouchEvent> touchEvents, TouchEvent touchEvent)
        {
            base.HandleTouchRelease(touchEvents, touchEvent);
        }

        #endregion
    }
}
