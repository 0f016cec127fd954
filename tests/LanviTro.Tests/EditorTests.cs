/*
 * Checks how the editor layer selects, moves, resizes and deletes the quick guide's controls by
 * touch and pen, and tests the shape hit test of ControlBase directly. Control looks a control up
 * by its label and returns null once none has it.
 */
using System.Drawing;
using Xunit;

namespace LanviTro.Tests
{
	/// <summary>
	/// The quick guide in edit mode: Space at (1000, 540, 100, 100), the info control at
	/// (590, 310, 100, 100) and the view trackpad at (880, 120, 300, 200).
	/// </summary>
	public class EditorTests : OverlayTest
	{
		public EditorTests()
		{
			EditMode();
		}

		private ControlBase Control(string label)
		{
			return System.LayerGamepad.VirtualControls.Find(control => control.ControlLabel == label);
		}

		[Fact]
		public void PressSelectsTheControlAndEmptySpaceClearsIt()
		{
			Down(System.LayerEditor, 1, 1050, 590);
			Up(System.LayerEditor, 1, 1050, 590);
			Assert.Same(Control("Space"), System.LayerEditor.EditedControl);
			Assert.Equal(new Point(1050, 590), System.LayerEditor.EditedControl.ControlAreaCenter());

			Down(System.LayerEditor, 2, 640, 900);
			Up(System.LayerEditor, 2, 640, 900);
			// A press on empty space leaves EditedControl set to a control that is not on the
			// gamepad, rather than null.
			Assert.DoesNotContain(System.LayerEditor.EditedControl, System.LayerGamepad.VirtualControls);
		}

		[Fact]
		public void OneFingerOrThePenMovesTheControl()
		{
			Down(System.LayerEditor, 1, 1050, 590);
			Move(System.LayerEditor, 1, 700, 800);
			Up(System.LayerEditor, 1, 700, 800);
			// Dragging the centre from (1050, 590) to (700, 800) moves the area by (-350, 210) and
			// keeps its 100 by 100 size.
			Assert.Equal(new Rectangle(650, 750, 100, 100), Control("Space").ControlArea);

			Pen(System.LayerEditor, "OnMouseDown", 700, 800);
			Pen(System.LayerEditor, "OnMouseMove", 300, 200);
			Pen(System.LayerEditor, "OnMouseUp", 300, 200);
			Assert.Equal(new Rectangle(250, 150, 100, 100), Control("Space").ControlArea);
		}

		[Fact]
		public void SecondFingerResizesAroundTheCentreAndACircleStaysRound()
		{
			Down(System.LayerEditor, 1, 1050, 590);
			Down(System.LayerEditor, 2, 640, 900);
			Move(System.LayerEditor, 2, 1130, 620);
			// The second finger sets half-sizes about the fixed centre (1050, 590): it lies 80
			// across and 30 down, and the circle takes the larger, giving 160 by 160.
			Assert.Equal(new Rectangle(970, 510, 160, 160), Control("Space").ControlArea);
			Up(System.LayerEditor, 2, 1130, 620);
			Up(System.LayerEditor, 1, 1050, 590);

			Down(System.LayerEditor, 3, 1030, 220);
			Down(System.LayerEditor, 4, 640, 900);
			Move(System.LayerEditor, 4, 1130, 260);
			// The View trackpad keeps both axes: the finger lies 100 across and 40 down from
			// centre (1030, 220), giving 200 by 80.
			Assert.Equal(new Rectangle(930, 180, 200, 80), Control("View").ControlArea);
		}

		[Fact]
		public void DeleteRemovesTheSelectionButNeverTheInfoControl()
		{
			Down(System.LayerEditor, 1, 1050, 590);
			Menu(System.ControlMenuEdit, "Delete Control");
			Assert.Null(Control("Space"));

			Down(System.LayerEditor, 2, 640, 360);
			Assert.IsType<ControlGamepadInfo>(System.LayerEditor.EditedControl);
			Menu(System.ControlMenuEdit, "Delete Control");
			// The info control stays selected and stays on the gamepad.
			Assert.Contains(System.LayerEditor.EditedControl, System.LayerGamepad.VirtualControls);
		}

		[Fact]
		public void CirclesHitAsEllipsesAndSquaresAsRectangles()
		{
			var control = new ControlBase { ControlArea = new Rectangle(0, 0, 200, 100) };
			// With the default circle shape, the 200 by 100 area hits as an ellipse centred on
			// (100, 50): (100, 2) and (199, 50) are inside, while the corner point (10, 10) is
			// outside.
			Assert.True(control.ControlAreaContains(new TouchEvent(1, 100, 2)));
			Assert.True(control.ControlAreaContains(new TouchEvent(1, 199, 50)));
			Assert.False(control.ControlAreaContains(new TouchEvent(1, 10, 10)));

			control.ControlShape = ControlShapes.Square;
			Assert.True(control.ControlAreaContains(new TouchEvent(1, 10, 10)));
			// As a square the corner is inside, but x = 200 is already outside, so the right edge
			// is exclusive.
			Assert.False(control.ControlAreaContains(new TouchEvent(1, 200, 50)));
		}
	}
}
