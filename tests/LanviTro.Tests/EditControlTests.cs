/*
 * Drives the Edit Control toolbar in OverlayTest's edit mode. Edit selects a control by clicking
 * it on the editor layer, opens the toolbar from the menu and types into its boxes. Each test then
 * presses OK and checks the control or the layers.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace LanviTro.Tests
{
	/// <summary>
	/// Edit Control on the quick guide's Space button at (1000, 540, 100, 100) and its info
	/// control at (590, 310, 100, 100).
	/// </summary>
	public class EditControlTests : OverlayTest
	{
		public EditControlTests()
		{
			EditMode();
		}

		private void Edit(int x, int y, string label, string color, string value)
		{
			Click(System.LayerEditor, x, y);
			Menu(System.ControlMenuEdit, "Edit Control");
			Assert.True(System.LayerEditControl.Visible);
			// Null keeps the label the toolbar filled in from the control.
			if (label != null)
			{
				Item(System.LayerEditControl, "cboLabel").Text = label;
			}
			Item(System.LayerEditControl, "cboColor").Text = color;
			Item(System.LayerEditControl, "cboValue").Text = value;
		}

		[Fact]
		public void EditChangesTheButtonAndItSendsTheNewKey()
		{
			Edit(1050, 590, null, "#FF0000", "J");
			Assert.Equal("Space", Item(System.LayerEditControl, "cboLabel").Text);
			Item(System.LayerEditControl, "cboLabel").Text = "Jump";
			((ToolStripComboBox)Item(System.LayerEditControl, "cboShape")).SelectedItem = ControlShapes.Square;
			Item(System.LayerEditControl, "cmdOk").PerformClick();
			Assert.False(System.LayerEditControl.Visible);

			var button = (ControlButtonKeyboard)System.LayerEditor.EditedControl;
			Assert.Equal("Jump", button.ControlLabel);
			Assert.Equal(ControlShapes.Square, button.ControlShape);
			Assert.Equal(Color.Red.ToArgb(), button.ControlColor);
			Menu(System.ControlMenuEdit, "Lock Gamepad");
			// (1001, 541) is the button's top-left corner, inside only because the shape is now
			// Square; 74 is Keys.J.
			Assert.Equal(new[] { "key down 74", "key up 74" }, Input(() => Click(System.LayerGamepad, 1001, 541)));
		}

		[Fact]
		public void InfoOpacitySetsTheLayersOpacity()
		{
			Edit(640, 360, null, "#FFFFFF", "5");
			Item(System.LayerEditControl, "cmdOk").PerformClick();
			// Opacity 5 on the 1 to 10 scale gives 0.5, on the gamepad layer and on the System
			// form alike.
			Assert.Equal(0.5, System.LayerGamepad.Opacity, 2);
			Assert.Equal(0.5, System.Opacity, 2);
		}

		[Fact]
		public void ValuesThatDoNotParseAreLeftAsTheyWere()
		{
			Edit(1050, 590, "Jump", "not a colour", "NotAKey");
			Item(System.LayerEditControl, "cmdOk").PerformClick();
			var button = (ControlButtonKeyboard)System.LayerEditor.EditedControl;
			// The label is written without a check, so it changes even though the colour and key
			// fail to parse and stay as they were.
			Assert.Equal("Jump", button.ControlLabel);
			Assert.Equal(Color.White.ToArgb(), button.ControlColor);
			Assert.Equal(Keys.Space, button.ControlKey);

			Edit(640, 360, null, "#FFFFFF", "11");
			Item(System.LayerEditControl, "cmdOk").PerformClick();
			// 11 is above the range, so the opacity keeps its previous value of 10.
			Assert.Equal(10, ((ControlGamepadInfo)System.LayerEditor.EditedControl).GamepadOpacity);
		}
	}
}
