using System;
using System.Drawing;
using System.Xml.Serialization;

namespace LanviTro
{
	/// <summary>
	/// A virtual control on a layer: its touch area, shape, label and colour, saved in a gamepad
	/// file. A plain ControlBase is the editor's "nothing selected".
	/// </summary>
	[XmlInclude(typeof(ControlGamepadInfo))]
	[XmlInclude(typeof(ControlButtonKeyboard))]
	[XmlInclude(typeof(ControlButtonKeyboardExpanded))]
	[XmlInclude(typeof(ControlButtonMouseKeys))]
	[XmlInclude(typeof(ControlButtonMouseScroll))]
	[XmlInclude(typeof(ControlAnalog4Keys))]
	[XmlInclude(typeof(ControlAnalogMouseCursor))]
	[XmlInclude(typeof(ControlAnalogMouseView))]
	[XmlInclude(typeof(ControlAnalogMouseScroller))]
	[XmlInclude(typeof(ControlTrackpadMouseCursor))]
	[XmlInclude(typeof(ControlTrackpadMouseView))]
	[XmlInclude(typeof(ControlTrackpadMouseTouch))]
	public class ControlBase
	{
		public Rectangle ControlArea;
		public ControlShapes ControlShape = ControlShapes.Circle;
		public string ControlLabel = "";
		public int ControlColor = Color.White.ToArgb();
		public bool ControlVisible = true;

		[XmlIgnore]
		public frmAbstractControls ControlParentForm;
		[XmlIgnore]
		public TouchEvent ControlTouchPrevious = new TouchEvent();

		/// <summary>
		/// The drawn area inside the touch area, so the outline's pen stays within it.
		/// </summary>
		[XmlIgnore]
		public Rectangle ControlDrawArea
		{
			get { return Rectangle.Inflate(ControlArea, -2, -2); }
		}

		public virtual bool ControlAreaContains(TouchEvent touchEvent)
		{
			if (ControlShape == ControlShapes.Square)
			{
				return ControlArea.Contains(touchEvent.X, touchEvent.Y);
			}
			if (ControlArea.Width <= 0 || ControlArea.Height <= 0)
			{
				return false;
			}
			// inside the ellipse when the normalized distance from the centre is at most 1
			var center = ControlAreaCenter();
			var x = (touchEvent.X - center.X) / (ControlArea.Width / 2.0);
			var y = (touchEvent.Y - center.Y) / (ControlArea.Height / 2.0);
			return x * x + y * y <= 1;
		}

		public virtual Point ControlAreaCenter()
		{
			return new Point(ControlArea.X + ControlArea.Width / 2, ControlArea.Y + ControlArea.Height / 2);
		}

		public virtual void ChangeVisibility(bool visible)
		{
			ControlVisible = visible;
			if (ControlParentForm != null)
			{
				ControlParentForm.RefreshLayer = true;
			}
		}

		#region Editor Functions

		/// <summary>
		/// Centres the area on the finger.
		/// </summary>
		public virtual void EditorMove(TouchEvent touchEvent)
		{
			ControlArea.X = touchEvent.X - ControlArea.Width / 2;
			ControlArea.Y = touchEvent.Y - ControlArea.Height / 2;
		}

		/// <summary>
		/// The second finger sets the size around the fixed centre; a circle stays round.
		/// </summary>
		public virtual void EditorResize(TouchEvent touchEvent)
		{
			var center = ControlAreaCenter();
			var width = 2 * Math.Abs(touchEvent.X - center.X);
			var height = 2 * Math.Abs(touchEvent.Y - center.Y);
			if (ControlShape == ControlShapes.Circle)
			{
				width = height = Math.Max(width, height);
			}
			ControlArea = new Rectangle(center.X - width / 2, center.Y - height / 2, width, height);
		}

		#endregion

		#region Paint

		public virtual void HandlePaint(Graphics graphics)
		{
			var color = Color.FromArgb(ControlColor);
			using (var pen = new Pen(color, 3))
			{
				if (ControlShape == ControlShapes.Circle)
				{
					graphics.DrawEllipse(pen, ControlDrawArea);
				}
				else
				{
					graphics.DrawRectangle(pen, ControlDrawArea);
				}
			}
			HandlePaintLabel(graphics, ControlLabel, ControlDrawArea, color);
		}

		/// <summary>
		/// Centres a label in the area: a glyph (a private use code point) in the glyph font, any
		/// other text in a sans-serif font.
		/// </summary>
		public static void HandlePaintLabel(Graphics graphics, string label, Rectangle area, Color color)
		{
			if (String.IsNullOrEmpty(label))
			{
				return;
			}
			var family = label[0] >= '\uE000' && label[0] <= '\uF8FF' ? Fonts.Families[0] : FontFamily.GenericSansSerif;
			var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
			using (var font = new Font(family, Math.Max(8, Math.Min(area.Width, area.Height) / 4), GraphicsUnit.Pixel))
			using (var brush = new SolidBrush(color))
			{
				graphics.DrawString(label, font, brush, area, format);
			}
		}

		#endregion

		#region Touch Event Handlers

		public virtual void HandleTouchDown(TouchEvent touchEvent)
		{
			ControlTouchPrevious = new TouchEvent(touchEvent);
		}

		public virtual void HandleTouchMove(TouchEvent touchEvent)
		{
			ControlTouchPrevious = new TouchEvent(touchEvent);
		}

		public virtual void HandleTouchRelease(TouchEvent touchEvent)
		{
			ControlTouchPrevious = new TouchEvent(touchEvent);
		}

		#endregion
	}
}
