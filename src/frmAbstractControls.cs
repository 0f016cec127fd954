using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LanviTro
{
	/// <summary>
	/// Base of every overlay layer: a borderless, top-most form over the primary screen that holds
	/// virtual controls, paints them and turns fingers and the pen (mouse) into touch events.
	/// </summary>
	public class frmAbstractControls : Form
	{
		public frmOverlaySystem LayerSystem;
		public frmOverlayTouch LayerTouch;
		public frmOverlayMouse LayerMouse;
		public frmOverlayGamepad LayerGamepad;
		public frmOverlayEditor LayerEditor;
		public frmOverlayAbout LayerAbout;
		public frmOverlayAddControl LayerAddControl;
		public frmOverlayEditControl LayerEditControl;
		public frmOverlayLoadGamepad LayerLoadGamepad;
		public frmOverlaySaveGamepad LayerSaveGamepad;
		public frmOverlayNewGamepad LayerNewGamepad;
		public frmOverlayMenuInfo LayerMenuInfo;

		public List<ControlBase> VirtualControls = new List<ControlBase>();
		public bool RefreshLayer;

		public List<TouchEvent> TouchEvents = new List<TouchEvent>();
		public TouchEvent TouchEventDown = new TouchEvent();
		public List<TouchEvent> PenEvents = new List<TouchEvent>();
		public TouchEvent PenEventDown = new TouchEvent();

		// the control that took each touch id, until that touch is released
		protected Dictionary<int, ControlBase> TouchedControls = new Dictionary<int, ControlBase>();

		protected Timer timerRefresh;
		private bool layerShown;

		// pointer messages of fingers
		protected const int WM_POINTERUPDATE = 0x0245;
		protected const int WM_POINTERDOWN = 0x0246;
		protected const int WM_POINTERUP = 0x0247;

		// the pen's touch id, apart from every pointer id
		protected const int PenId = -1;

		public frmAbstractControls()
		{
			// created before the derived InitializeComponent sets its interval
			timerRefresh = new Timer();
			timerRefresh.Tick += timerRefresh_Tick;

			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			TopMost = true;
			StartPosition = FormStartPosition.Manual;

			Paint += HandlePaint;
			Load += HandleLoad;
			// Shown once: Mono raises Shown again when HandleShown shows the form anew
			Shown += (sender, e) =>
			{
				if (!layerShown)
				{
					layerShown = true;
					HandleShown(sender, e);
				}
			};
			MouseDown += HandleMouseDown;
			MouseMove += HandleMouseMove;
			MouseUp += HandleMouseUp;
		}

		#region Layer Functions

		public virtual void AssignLayers(frmOverlaySystem system)
		{
			LayerSystem = system.LayerSystem;
			LayerTouch = system.LayerTouch;
			LayerMouse = system.LayerMouse;
			LayerGamepad = system.LayerGamepad;
			LayerEditor = system.LayerEditor;
			LayerAbout = system.LayerAbout;
			LayerAddControl = system.LayerAddControl;
			LayerEditControl = system.LayerEditControl;
			LayerLoadGamepad = system.LayerLoadGamepad;
			LayerSaveGamepad = system.LayerSaveGamepad;
			LayerNewGamepad = system.LayerNewGamepad;
			LayerMenuInfo = system.LayerMenuInfo;
		}

		public virtual void ChangeVirtualControls(List<ControlBase> gamepadControls)
		{
			VirtualControls = gamepadControls;
			RefreshLayer = true;
		}

		public virtual void RefreshInterval(int milliseconds)
		{
			timerRefresh.Interval = milliseconds;
		}

		public virtual void ForceAllLayerRefreshInterval()
		{
			LayerTouch.RefreshInterval(LayerSystem.RefreshDelay);
			LayerMouse.RefreshInterval(LayerSystem.RefreshDelay);
			LayerGamepad.RefreshInterval(LayerSystem.RefreshDelay);
			LayerEditor.RefreshInterval(LayerSystem.RefreshDelay);
			LayerSystem.RefreshInterval(LayerSystem.RefreshDelay);
		}

		#endregion

		#region Event Handlers

		protected virtual void timerRefresh_Tick(object sender, EventArgs e)
		{
			if (RefreshLayer)
			{
				Refresh();
				RefreshLayer = false;
			}
		}

		protected virtual void HandlePaint(object sender, PaintEventArgs e)
		{
			foreach (ControlBase virtualControl in VirtualControls)
			{
				if (virtualControl.ControlVisible)
				{
					virtualControl.HandlePaint(e.Graphics);
				}
			}
		}

		protected virtual void HandleLoad(object sender, EventArgs e)
		{
			Bounds = Screen.PrimaryScreen.Bounds;
		}

		protected virtual void HandleShown(object sender, EventArgs e)
		{
			timerRefresh.Start();
		}

		#endregion

		#region Touch Event Handlers

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_POINTERDOWN || m.Msg == WM_POINTERUPDATE || m.Msg == WM_POINTERUP)
			{
				// pointer id in the low word of wParam, screen x and y in the words of lParam
				var lParam = m.LParam.ToInt64();
				var position = PointToClient(new Point((short)(lParam & 0xFFFF), (short)((lParam >> 16) & 0xFFFF)));
				var touchEvent = new TouchEvent((int)(m.WParam.ToInt64() & 0xFFFF), position.X, position.Y);
				var listed = TouchEvents.Find(t => t.ID == touchEvent.ID);

				if (m.Msg == WM_POINTERDOWN)
				{
					TouchEvents.Add(touchEvent);
					if (TouchEvents.Count == 1)
					{
						TouchEventDown = touchEvent;
					}
					HandleTouchDown(TouchEvents, touchEvent);
				}
				else if (listed != null && m.Msg == WM_POINTERUPDATE)
				{
					listed.X = touchEvent.X;
					listed.Y = touchEvent.Y;
					HandleTouchMove(TouchEvents, listed);
				}
				else if (listed != null)
				{
					TouchEvents.Remove(listed);
					HandleTouchRelease(TouchEvents, touchEvent);
				}
				m.Result = IntPtr.Zero;
				return;
			}
			base.WndProc(ref m);
		}

		protected virtual void HandleMouseDown(object sender, MouseEventArgs e)
		{
			PenEventDown = new TouchEvent(PenId, e.X, e.Y);
			PenEvents.Clear();
			PenEvents.Add(PenEventDown);
			HandleTouchDown(PenEvents, new TouchEvent(PenEventDown));
		}

		protected virtual void HandleMouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.None && PenEvents.Count > 0)
			{
				PenEvents[0].X = e.X;
				PenEvents[0].Y = e.Y;
				HandleTouchMove(PenEvents, new TouchEvent(PenEvents[0]));
			}
		}

		protected virtual void HandleMouseUp(object sender, MouseEventArgs e)
		{
			if (PenEvents.Count > 0)
			{
				PenEvents.Clear();
				HandleTouchRelease(PenEvents, new TouchEvent(PenId, e.X, e.Y));
			}
		}

		/// <summary>
		/// The first visible control in list order under the touch takes it and keeps its id until
		/// release.
		/// </summary>
		protected virtual void HandleTouchDown(List<TouchEvent> touchEvents, TouchEvent touchEvent)
		{
			foreach (ControlBase virtualControl in VirtualControls)
			{
				if (virtualControl.ControlVisible && virtualControl.ControlAreaContains(touchEvent))
				{
					TouchedControls[touchEvent.ID] = virtualControl;
					virtualControl.HandleTouchDown(touchEvent);
					return;
				}
			}
		}

		protected virtual void HandleTouchMove(List<TouchEvent> touchEvents, TouchEvent touchEvent)
		{
			ControlBase touchedControl;
			if (TouchedControls.TryGetValue(touchEvent.ID, out touchedControl))
			{
				touchedControl.HandleTouchMove(touchEvent);
			}
		}

		protected virtual void HandleTouchRelease(List<TouchEvent> touchEvents, TouchEvent touchEvent)
		{
			ControlBase touchedControl;
			if (TouchedControls.TryGetValue(touchEvent.ID, out touchedControl))
			{
				TouchedControls.Remove(touchEvent.ID);
				touchedControl.HandleTouchRelease(touchEvent);
			}
		}

		#endregion
	}
}
