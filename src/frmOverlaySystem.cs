using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Xml.Serialization;

namespace LanviTro
{
    partial class frmOverlaySystem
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOverlaySystem));
this.SuspendLayout();
// 
// frmOverlaySystem
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.BackColor = System.Drawing.Color.Black;
this.ClientSize = new System.Drawing.Size(1360, 768);
this.ForeColor = System.Drawing.Color.DimGray;
this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
this.Margin = new System.Windows.Forms.Padding(5);
this.Name = "frmOverlaySystem";
this.ShowInTaskbar = true;
this.TransparencyKey = System.Drawing.Color.Black;
this.ResumeLayout(false);
        }

        #endregion
    }

    public partial class frmOverlaySystem : frmAbstractControls
    {
        /// <summary>
        /// Mode state read by ActivateLayers. Change it through the Change... methods, which
        /// reapply the layers, rather than by plain assignment.
        /// </summary>
        public GamepadPowerModes ControlPowerMode;
        public GamepadTouchModes ControlTouchMode;
        public GamepadTouchscreenModes ControlTouchscreenMode;
        public GamepadUnlockModes ControlUnlockMode;

        /// <summary>
        /// These three are not bound to a form. HandleLoad replaces them with instances built with
        /// this form before any layer is created.
        /// </summary>
        public ControlButtonActionEdit ControlMenuEdit = new ControlButtonActionEdit();
        public ControlButtonActionPower ControlMenuPower = new ControlButtonActionPower();
        public ControlButtonActionSettings ControlMenuSettings = new ControlButtonActionSettings();

        /// <summary>
        /// Overwritten in HandleShown from the RefreshDelay setting, before the layers are created
        /// and ForceAllLayerRefreshInterval runs.
        /// </summary>
        public int RefreshDelay = 100;
        public frmOverlaySystem()
        {
            InitializeComponent();
        }

        protected override void HandleLoad(object sender, EventArgs e)
        {
            base.HandleLoad(sender, e);

            // Only the power menu starts visible. ActivateLayers later shows exactly one of the
            // three menus for each mode.
            ControlMenuPower = new ControlButtonActionPower(this);
            ControlMenuSettings = new ControlButtonActionSettings(this);
            ControlMenuEdit = new ControlButtonActionEdit(this);

            ControlMenuPower.ControlVisible = true;
            ControlMenuSettings.ControlVisible = false;
            ControlMenuEdit.ControlVisible = false;

            VirtualControls.Add(ControlMenuPower);
            VirtualControls.Add(ControlMenuSettings);
            VirtualControls.Add(ControlMenuEdit);
        }

        protected override void HandleShown(object sender, EventArgs e)
        {
            // set refresh interval
            ControlRefreshDelay refreshDelay;
            // The setting goes through its string form. If it is neither a ControlRefreshDelay
            // member name nor a number, TryParse fails and leaves the enum's zero value, and
            // RefreshDelay takes that value.
            Enum.TryParse(Properties.Settings.Default.RefreshDelay.ToString(), out refreshDelay);
            RefreshDelay = (int)refreshDelay;

            base.HandleShown(sender, e);

            // Set before any layer exists. The show chain and the menu methods below refer to
            // LayerSystem rather than this.
            LayerSystem = this;

            // create layers
            LayerTouch = new frmOverlayTouch();
            LayerMouse = new frmOverlayMouse();
            LayerGamepad = new frmOverlayGamepad();
            LayerEditor = new frmOverlayEditor();
            LayerAbout = new frmOverlayAbout();
            LayerAddControl = new frmOverlayAddControl();
            LayerEditControl = new frmOverlayEditControl();
            LayerLoadGamepad = new frmOverlayLoadGamepad();
            LayerSaveGamepad = new frmOverlaySaveGamepad();
            LayerNewGamepad = new frmOverlayNewGamepad();
            LayerMenuInfo = new frmOverlayMenuInfo();

            // set intervals
            ForceAllLayerRefreshInterval();

            // assign layers
            LayerTouch.AssignLayers(this);
            LayerMouse.AssignLayers(this);
            LayerGamepad.AssignLayers(this);
            LayerEditor.AssignLayers(this);
            LayerAbout.AssignLayers(this);
            LayerAddControl.AssignLayers(this);
            LayerEditControl.AssignLayers(this);
            LayerLoadGamepad.AssignLayers(this);
            LayerSaveGamepad.AssignLayers(this);
            LayerNewGamepad.AssignLayers(this);
            LayerMenuInfo.AssignLayers(this);

            // change parent form of all translated controls
            ChangeVirtualControls(new List<ControlBase>());

            // show overlay form and show menu form
            LayerSystem.Hide();
            // Each layer is shown owned by the one before it, so the windows stack Touch, Mouse,
            // Gamepad, Editor, System from bottom to top, and an owned form stays above its owner.
            // This form is hidden first so it can be shown again with an owner.
            LayerTouch.Show();
            LayerMouse.Show(LayerTouch);
            LayerGamepad.Show(LayerMouse);
            LayerEditor.Show(LayerGamepad);
            LayerSystem.Show(LayerEditor);

            // update controls
            ActivateLayers();
            ShowSystemInfo();
        }

        /// <summary>
        /// Applies the current modes to the five stacked layers. GamepadOpacity is in tenths, so 6
        /// gives 0.6 on each visible layer. Power off takes precedence over the unlock mode. With
        /// power on, an unlock mode that is neither Disabled nor Enabled leaves every opacity as it
        /// was and shows no menu.
        /// </summary>
        public virtual void ActivateLayers()
        {
            var opacity = LayerGamepad.GetControlGamepadInfo().GamepadOpacity / 10.0;

            // toggle visiblity
            ControlMenuPower.ChangeVisibility(false);
            ControlMenuSettings.ChangeVisibility(false);
            ControlMenuEdit.ChangeVisibility(false);

            // reset mouse buttons opacity
            LayerTouch.MouseButtonOpacityControls = new List<ControlBase>();

            // reset mouse cursor opacity
            LayerTouch.MouseCursorOpacityControls = new List<ControlBase>();

            // power mode
            if (ControlPowerMode != GamepadPowerModes.Enabled)
            {
                // With power off, every layer except this one is fully transparent, so only the
                // power menu can be seen.
                LayerTouch.Opacity = 0;
                LayerMouse.Opacity = 0;
                LayerGamepad.Opacity = 0;
                LayerEditor.Opacity = 0;
                LayerSystem.Opacity = opacity;
                ControlMenuPower.ChangeVisibility(true);
                return;
            }
            // unlocked mode
            else if (ControlUnlockMode == GamepadUnlockModes.Disabled)
            {
                // touchscreen mode
                if (ControlTouchscreenMode != GamepadTouchscreenModes.Disabled)
                {
                    LayerTouch.Opacity = 0.01;
                }
                else
                {
                    LayerTouch.Opacity = 0;
                }

                LayerMouse.Opacity = opacity;
                LayerGamepad.Opacity = opacity;
                LayerEditor.Opacity = 0;
                LayerSystem.Opacity = opacity;
                ControlMenuSettings.ChangeVisibility(true);

                // ControlAlwaysVisible not accessable for LayerGamepad.GetControlGamepadInfo()
                LayerGamepad.GetControlGamepadInfo().ControlVisible = false;

                return;
            }
            // edit mode
            else if (ControlUnlockMode == GamepadUnlockModes.Enabled)
            {
                LayerTouch.Opacity = 0.01;
                LayerMouse.Opacity = opacity;
                LayerGamepad.Opacity = opacity;
                LayerEditor.Opacity = 0.05;
                LayerSystem.Opacity = opacity;
                ControlMenuEdit.ChangeVisibility(true);

                // ControlAlwaysVisible not accessable for LayerGamepad.GetControlGamepadInfo()
                LayerGamepad.GetControlGamepadInfo().ControlVisible = true;
            }
        }

        /// <summary>
        /// Turning power on loads the quick guide from the LanviTro_vgd resource, but only when the
        /// gamepad holds just its info control. Power on always returns to play mode.
        /// </summary>
        public virtual void ChangeGamepadPowerMode(GamepadPowerModes mode)
        {
            // load quick guide when gamepad has no other controls
            if (mode == GamepadPowerModes.Enabled &&
                LayerGamepad.VirtualControls.Count == 1)
            {
                // HandleShown starts the gamepad from an empty list, which leaves only the info
                // control, so a count of 1 means nothing else was added. The resource string is
                // turned into UTF-32 bytes so XmlSerializer can read it from a stream.
                var resourceBytes = Encoding.UTF32.GetBytes(Properties.Resources.LanviTro_vgd);
                var resourceStream = new MemoryStream(resourceBytes);
                var resourceSerializer = new XmlSerializer(typeof(List<ControlBase>));

                // Passing the list through ChangeVirtualControls reparents every loaded control to
                // LayerGamepad and clears the editor's list.
                ChangeVirtualControls((List<ControlBase>)resourceSerializer.Deserialize(resourceStream));
            }

            // update mode
            ControlPowerMode = mode;

            // always unlock
            if (ControlPowerMode == GamepadPowerModes.Enabled)
            {
                // Runs after ControlPowerMode is set, so the ActivateLayers call inside it already
                // sees power on. For power off, the call below is the only one.
                ChangeGamepadUnlockMode(GamepadUnlockModes.Disabled);
            }

            ActivateLayers();

            // refresh child forms to prevent invisibility glitch
            LayerSystem.Refresh();
            LayerGamepad.Refresh();
        }

        public virtual void ChangeGamepadUnlockMode(GamepadUnlockModes mode)
        {
            ControlUnlockMode = mode;
            ActivateLayers();

            // refresh parent form to prevent invisibility glitch
            LayerEditor.Refresh();

            // refresh child forms to prevent invisibility glitch
            LayerSystem.Refresh();
            LayerGamepad.Refresh();
        }

        public virtual void ChangeGamepadTouchMode(GamepadTouchModes mode)
        {
            ControlTouchMode = mode;
            ActivateLayers();
        }

        public virtual void ChangeGamepadTouchscreenMode(GamepadTouchscreenModes mode)
        {
            ControlTouchscreenMode = mode;
            ActivateLayers();
        }

        /// <summary>
        /// An empty list gets a ControlGamepadInfo added, and the caller's list itself is changed,
        /// so the gamepad never lacks its info control. Every control, including that one built
        /// with this form, is reparented to LayerGamepad before the list is handed over.
        /// </summary>
        public override void ChangeVirtualControls(List<ControlBase> gamepadControls)
        {
            // add default control 
            if (gamepadControls.Count == 0)
            {
                gamepadControls.Add(new ControlGamepadInfo(this));
            }
            
            // reassing parent form for every control added
            foreach (var control in gamepadControls)
            {
                control.ControlParentForm = LayerGamepad;
            }

            LayerGamepad.ChangeVirtualControls(gamepadControls);
            LayerEditor.ChangeVirtualControls(new List<ControlBase>());
        }

        public virtual void GamepadLoad()
        {
            LayerLoadGamepad.ShowLayer(LayerSystem);
        }

        public virtual void GamepadNew()
        {
            LayerNewGamepad.ShowLayer(LayerSystem);
        }

        public virtual void GamepadSave()
        {
            LayerSaveGamepad.ShowLayer(LayerSystem);
        }

        public virtual void HideMenus()
        {
            // toggle visiblity
            ControlMenuPower.ChangeVisibility(false);
            ControlMenuSettings.ChangeVisibility(false);
            ControlMenuEdit.ChangeVisibility(false);
        }

        /// <summary>
        /// Any value other than Disabled turns power off. The two Rotate methods below follow the
        /// same rule.
        /// </summary>
        public virtual void RotateGamepadPowerMode()
        {
            switch (ControlPowerMode)
            {
                case GamepadPowerModes.Disabled:
                    ChangeGamepadPowerMode(GamepadPowerModes.Enabled);
                    break;
                case GamepadPowerModes.Enabled:
                    ChangeGamepadPowerMode(GamepadPowerModes.Disabled);
                    break;
                default:
                    ChangeGamepadPowerMode(GamepadPowerModes.Disabled);
                    break;
            }
        }

        public virtual void RotateGamepadTouchscreenMode()
        {
            switch (ControlTouchscreenMode)
            {
                case GamepadTouchscreenModes.Disabled:
                    ChangeGamepadTouchscreenMode(GamepadTouchscreenModes.Enabled);
                    break;
                case GamepadTouchscreenModes.Enabled:
                    ChangeGamepadTouchscreenMode(GamepadTouchscreenModes.Disabled);
                    break;
                default:
                    ChangeGamepadTouchscreenMode(GamepadTouchscreenModes.Disabled);
                    break;
            }
        }

        public virtual void RotateGamepadUnlockMode()
        {
            switch (ControlUnlockMode)
            {
                case GamepadUnlockModes.Disabled:
                    ChangeGamepadUnlockMode(GamepadUnlockModes.Enabled);
                    break;
                case GamepadUnlockModes.Enabled:
                    ChangeGamepadUnlockMode(GamepadUnlockModes.Disabled);
                    break;
                default:
                    ChangeGamepadUnlockMode(GamepadUnlockModes.Disabled);
                    break;
            }
        }

        public virtual void ShowKeyboard()
        {
            // The path is built from the CommonProgramFiles environment variable. Process.Start
            // throws if TabTip.exe is not found there.
            var commonFilesDir = Environment.GetEnvironmentVariable("CommonProgramFiles") + @"\Microsoft Shared\ink";
            var touchKeyboard = Path.Combine(commonFilesDir, "TabTip.exe");
            Process.Start(touchKeyboard);
        }

        public virtual void ShowSystemInfo()
        {
            LayerAbout.ShowLayer(this);
        }

        public virtual void SystemExit()
        {
            // Every layer is closed, this form last, before the application exits.
            LayerAbout.Close();
            LayerAddControl.Close();
            LayerEditControl.Close();
            LayerEditor.Close();
            LayerGamepad.Close();
            LayerLoadGamepad.Close();
            LayerMenuInfo.Close();
            LayerNewGamepad.Close();
            LayerSaveGamepad.Close();
            LayerTouch.Close();
            LayerMouse.Close();
            LayerSystem.Close();
            Application.Exit();
        }
    }
}
