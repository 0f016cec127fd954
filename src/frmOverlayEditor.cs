/*
 * Edits the layout of virtual gamepad controls by touch: a touch on a control selects it as
 * EditedControl, one finger or the pen drags it and a second finger resizes it, while add and edit
 * open other layers. EditedControl is shared state that the gamepad layer reads when painting, and
 * a fresh ControlBase stands for nothing selected, so it is rarely null.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanviTro
{
	public class frmOverlayEditor : frmAbstractControls
	{
		public ControlBase EditedControl = new ControlBase();

		public frmOverlayEditor()
		{
			InitializeComponent();
		}

		public override void ChangeVirtualControls(List<ControlBase> gamepadControls)
		{
			base.ChangeVirtualControls(gamepadControls);
			// Drops the selection because the old control may not belong to the new set.
			RefreshEditedControl(new ControlBase());
		}

		public virtual void ControlAdd()
		{
			LayerAddControl.ShowLayer(LayerSystem);
		}

		public virtual void ControlDelete()
		{
			// The control returned by GetControlGamepadInfo is never removed; a blank placeholder
			// is not in the list, so Remove leaves the list unchanged.
			if (EditedControl != null && EditedControl != LayerGamepad.GetControlGamepadInfo())
			{
				LayerGamepad.VirtualControls.Remove(EditedControl);
				LayerGamepad.RefreshLayer = true;
				RefreshEditedControl(new ControlBase());
				LayerSystem.ActivateLayers();
			}
		}

		public virtual void ControlEdit()
		{
			LayerSystem.ActivateLayers();
			LayerEditControl.RefreshWithControl();
			LayerEditControl.ShowLayer(LayerSystem);
		}

		public virtual void RefreshEditedControl(ControlBase control)
		{
			EditedControl = control;
			LayerEditControl.RefreshWithControl();
		}

		protected override void HandleTouchDown(List<TouchEvent> touchEvents, TouchEvent touchEvent)
		{
			LayerSystem.RefreshInterval(LayerSystem.RefreshDelay);
			LayerGamepad.RefreshInterval(LayerSystem.RefreshDelay);
			LayerEditor.RefreshInterval(LayerSystem.RefreshDelay);
			// Only the first finger clears the selection; a second finger landing outside every
			// control keeps it, which lets HandleTouchMove resize it.
			if (touchEvents.Count == 1)
			{
				RefreshEditedControl(new ControlBase());
			}
			// The loop stops at the first hit, so where controls overlap, the one earlier in
			// VirtualControls wins.
			foreach (ControlBase gamepadControl in LayerGamepad.VirtualControls)
			{
				if (gamepadControl.ControlAreaContains(touchEvent))
				{
					RefreshEditedControl(gamepadControl);
					RefreshLayer = true;
					return;
				}
			}
		}

		protected override void HandleTouchMove(List<TouchEvent> touchEvents, TouchEvent touchEvent)
		{
			if (EditedControl != null)
			{
				// One finger moves the control only if it is the finger that went down; with two
				// fingers only the other finger resizes; a lone pen also moves.
				if (touchEvents.Count == 1 && TouchEventDown.ID == touchEvent.ID)
				{
					EditedControl.EditorMove(touchEvent);
				}
				else if (touchEvents.Count == 2 && TouchEventDown.ID != touchEvent.ID)
				{
					EditedControl.EditorResize(touchEvent);
				}
				else if (PenEvents.Count == 1 && PenEventDown.ID == touchEvent.ID)
				{
					EditedControl.EditorMove(touchEvent);
				}

				LayerGamepad.RefreshLayer = true;
				LayerSystem.RefreshLayer = true;
				LayerEditor.RefreshLayer = true;
			}
			// With a single finger the layers repaint immediately instead of waiting for their
			// next refresh.
			if (touchEvents.Count == 1)
			{
				LayerGamepad.Refresh();
				LayerSystem.Refresh();
				LayerEditor.Refresh();
				ForceAllLayerRefreshInterval();
			}
		}

		protected override void HandleTouchRelease(List<TouchEvent> touchEvents, TouchEvent touchEvent)
		{
			if (EditedControl != null)
			{
				// Keeps a copy of the release event as the control's previous touch.
				EditedControl.ControlTouchPrevious = new TouchEvent(touchEvent);
				RefreshLayer = true;
			}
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
            // frmOverlayEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.Blue;
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmOverlayEditor";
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
