using System;
using System.Drawing;
using System.Xml.Serialization;

namespace LanviTro
{
	/// <summary>
	/// Base of the analog sticks: a knob follows the finger inside the area; its displacement
	/// from the centre and its angle, clockwise from up, drive the stick.
	/// </summary>
	public abstract class ControlAnalog : ControlBase
	{
		[XmlIgnore]
		public Point ControlKnob;

		protected ControlAnalog()
		{
			ControlArea = new Rectangle(0, 0, 200, 200);
		}

		/// <summary>
		/// The knob's angle in degrees, clockwise from up, from 0 up to 360.
		/// </summary>
		public virtual double ControlKnobAngle()
		{
			return (Math.Atan2(ControlKnob.X, -ControlKnob.Y) * 180 / Math.PI + 360) % 360;
		}

		protected virtual void MoveKnob(int dx, int dy)
		{
			// the knob stays inside the area's radius
			var radius = Math.Min(ControlArea.Width, ControlArea.Height) / 2.0;
			var distance = Math.Sqrt(dx * dx + dy * dy);
			if (distance > radius)
			{
				dx = (int)(dx * radius / distance);
				dy = (int)(dy * radius / distance);
			}
			ControlKnob = new Point(dx, dy);
			if (ControlParentForm != null)
			{
				ControlParentForm.RefreshLayer = true;
			}
		}

		public override void HandlePaint(Graphics graphics)
		{
			base.HandlePaint(graphics);
			var center = ControlAreaCenter();
			var knobSize = Math.Min(ControlArea.Width, ControlArea.Height) / 3;
			using (var pen = new Pen(Color.FromArgb(ControlColor), 3))
			{
				graphics.DrawEllipse(pen, center.X + ControlKnob.X - knobSize / 2, center.Y + ControlKnob.Y - knobSize / 2, knobSize, knobSize);
			}
		}

		public override void HandleTouchDown(TouchEvent touchEvent)
		{
			base.HandleTouchDown(touchEvent);
			var center = ControlAreaCenter();
			MoveKnob(touchEvent.X - center.X, touchEvent.Y - center.Y);
		}

		public override void HandleTouchMove(TouchEvent touchEvent)
		{
			base.HandleTouchMove(touchEvent);
			var center = ControlAreaCenter();
			MoveKnob(touchEvent.X - center.X, touchEvent.Y - center.Y);
		}

		public override void HandleTouchRelease(TouchEvent touchEvent)
		{
			base.HandleTouchRelease(touchEvent);
			MoveKnob(0, 0);
		}
	}
}
