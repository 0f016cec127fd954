using System;
using System.Windows.Forms;

namespace LanviTro
{
	/// <summary>
	/// Base of the toolbar pages (About, Add Control, Edit Control, Open, Save, New, Menu Info):
	/// a layer over the screen that is shown in front of its owner and hidden by its OK button.
	/// </summary>
	public class frmAbstractToolstrip : frmAbstractControls
	{
		#region Layer Functions

		public virtual void ShowLayer(Form owner)
		{
			Owner = owner;
			Show();
			BringToFront();
		}

		public virtual void HideLayer()
		{
			Hide();
		}

		#endregion

		#region Event Handlers

		protected virtual void cmdOk_Click(object sender, EventArgs e)
		{
			HideLayer();
		}

		protected virtual void cmdKeyboard_Click(object sender, EventArgs e)
		{
			LayerSystem.ShowKeyboard();
		}

		#endregion

		#region Utility Functions

		protected virtual string DialogTitle()
		{
			return Text;
		}

		protected virtual int ToolStripHeight()
		{
			return 0;
		}

		#endregion
	}
}
