using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanviTro
{
	/// <summary>
	/// Mouse overlay. BackColor equals TransparencyKey, so only the marker at the cursor's position
	/// shows; it repaints on every tick, at the interval that frmOverlayTouch sets.
	/// </summary>
	public class frmOverlayMouse : frmAbstractControls
	{
		public frmOverlayMouse()
		{
			InitializeComponent();
		}

		protected override void timerRefresh_Tick(object sender, EventArgs e)
		{
			Refresh();
		}

		protected override void HandlePaint(object sender, PaintEventArgs e)
		{
			base.HandlePaint(sender, e);
			var cursor = PointToClient(Cursor.Position);
			using (var pen = new Pen(Color.White, 3))
			{
				e.Graphics.DrawEllipse(pen, cursor.X - 12, cursor.Y - 12, 24, 24);
			}
		}

		#region Designer

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// frmOverlayMouse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(1360, 768);
			this.Name = "frmOverlayMouse";
			this.TransparencyKey = System.Drawing.Color.Black;
			this.ResumeLayout(false);
		}

		#endregion
	}
}
