/*
 * Plays each control kind on the gamepad layer with a simulated finger and compares the input
 * lines it produces. Place puts a control in the test area, and Press runs one touch through Input
 * from OverlayTest. The add test works through the Add Control toolbar instead, and the hot-spot
 * test calls the angle code directly.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace LanviTro.Tests
{
	/// <summary>
	/// Each control kind on the gamepad layer in play mode, at (400, 400, 200, 200), pressed with
	/// fingers; the lines are what reached the input stand-in.
	/// </summary>
	public class ControlTests : OverlayTest
	{
		public ControlTests()
		{
			PowerOn();
		}

		private T Place<T>(T control) where T : ControlBase
		{
			control.ControlParentForm = System.LayerGamepad;
			control.ControlArea = new Rectangle(400, 400, 200, 200);
			// Inserted at the start of VirtualControls, ahead of any controls already on the
			// layer.
			System.LayerGamepad.VirtualControls.Insert(0, control);
			return control;
		}

		/// <summary>
		/// Touch id 7 goes down at the first point, moves through the middle points and lifts at
		/// the last; a single point gives a press and release on the same spot.
		/// </summary>
		private List<string> Press(params Point[] path)
		{
			return Input(() =>
			{
				Down(System.LayerGamepad, 7, path[0].X, path[0].Y);
				for (var index = 1; index < path.Length; index++)
				{
					Move(System.LayerGamepad, 7, path[index].X, path[index].Y);
				}
				Up(System.LayerGamepad, 7, path[path.Length - 1].X, path[path.Length - 1].Y);
			});
		}

		[Fact]
		public void AddControlAddsEachKindCentredAndSelected()
		{
			Menu(System.ControlMenuSettings, "Edit Gamepad");
			Menu(System.ControlMenuEdit, "Add Control");
			Assert.True(System.LayerAddControl.Visible);
			var items = new Dictionary<string, System.Type>
			{
				{ "cmdButtonKeyboard", typeof(ControlButtonKeyboard) }, { "cmdButtonKeyboardExpanded", typeof(ControlButtonKeyboardExpanded) },
				{ "cmdButtonMouseButton", typeof(ControlButtonMouseKeys) }, { "cmdButtonMouseScroll", typeof(ControlButtonMouseScroll) },
				{ "cmdAnalogKeyboard", typeof(ControlAnalog4Keys) }, { "cmdAnalogMouseCursor", typeof(ControlAnalogMouseCursor) },
				{ "cmdAnalogMouseScroller", typeof(ControlAnalogMouseScroller) }, { "cmdAnalogMouseView", typeof(ControlAnalogMouseView) },
				{ "cmdTrackpadMouseCursor", typeof(ControlTrackpadMouseCursor) }, { "cmdTrackpadMouseTouch", typeof(ControlTrackpadMouseTouch) },
				{ "cmdTrackpadMouseView", typeof(ControlTrackpadMouseView) },
			};
			var screen = Screen.PrimaryScreen.Bounds;
			foreach (var item in items)
			{
				Item(System.LayerAddControl, item.Key).PerformClick();
				// Each button appends its control at the end of the list, so the last entry is the
				// one just added.
				var added = System.LayerGamepad.VirtualControls[System.LayerGamepad.VirtualControls.Count - 1];
				Assert.IsType(item.Value, added);
				Assert.Same(added, System.LayerEditor.EditedControl);
				Assert.Same(System.LayerGamepad, added.ControlParentForm);
				// Centred on the primary screen: on a 1360 by 768 screen the centre is (680, 384).
				Assert.Equal(new Point(screen.Width / 2, screen.Height / 2), added.ControlAreaCenter());
			}
			Item(System.LayerAddControl, "cmdOk").PerformClick();
			Assert.False(System.LayerAddControl.Visible);
		}

		[Fact]
		public void KeyboardButtonSendsItsKey()
		{
			Place(new ControlButtonKeyboard { ControlKey = Keys.E });
			Assert.Equal(new[] { "key down 69", "key up 69" }, Press(new Point(500, 500)));
		}

		[Fact]
		public void ExpandedButtonPressesItsKeysInOrderAndReleasesThemInReverse()
		{
			Place(new ControlButtonKeyboardExpanded());
			// 17, 16 and 83 are Keys.ControlKey, Keys.ShiftKey and Keys.S; release runs in reverse
			// order.
			Assert.Equal(new[] { "key down 17", "key down 16", "key down 83", "key up 83", "key up 16", "key up 17" }, Press(new Point(500, 500)));
		}

		[Fact]
		public void MouseButtonIsHeldInTheOpacityList()
		{
			var button = Place(new ControlButtonMouseKeys { ControlMouseButton = MouseButtons.Right });
			// Down and up are captured separately so that the opacity list can be checked while
			// the finger is held and again after release.
			var lines = Input(() => Down(System.LayerGamepad, 7, 500, 500));
			Assert.Contains(button, System.LayerTouch.MouseButtonOpacityControls);
			lines.AddRange(Input(() => Up(System.LayerGamepad, 7, 500, 500)));
			Assert.Empty(System.LayerTouch.MouseButtonOpacityControls);
			Assert.Equal(new[] { "mouse right down", "mouse right up" }, lines);
		}

		[Fact]
		public void ScrollButtonSendsOneWheelStep()
		{
			Place(new ControlButtonMouseScroll { ControlScrollAmount = -120 });
			// -120 is one wheel notch downward.
			Assert.Equal(new[] { "mouse wheel -120" }, Press(new Point(500, 500)));
		}

		[Fact]
		public void AnalogKeysFollowTheFingerUntilRelease()
		{
			var stick = Place(new ControlAnalog4Keys());
			stick.AddControlHotSpot(300, 50, Keys.W);
			stick.AddControlHotSpot(30, 150, Keys.D);
			// up-right, right, then far outside the area, still the stick's
			Assert.Equal(new[] { "key down 87", "key down 68", "key up 87", "key up 68" },
				Press(new Point(560, 440), new Point(580, 500), new Point(900, 510)));
		}

		[Fact]
		public void HotSpotRangesWrapPastZeroAndOverlap()
		{
			var hotSpot = new ControlAnalogHotSpotKeys(300, 50, Keys.W);
			Assert.True(hotSpot.AngleContains(350) && hotSpot.AngleContains(0) && hotSpot.AngleContains(50));
			Assert.False(hotSpot.AngleContains(100) || hotSpot.AngleContains(299));
			Assert.True(new ControlAnalogHotSpotKeys(30, 150, Keys.D).AngleContains(90));

			var stick = new ControlAnalog4Keys();
			// Angles run clockwise from straight up: (0, -10) is 0, (10, 0) is 90 and (-10, -10)
			// is 315.
			stick.ControlKnob = new Point(0, -10);
			Assert.Equal(0, stick.ControlKnobAngle());
			stick.ControlKnob = new Point(10, 0);
			Assert.Equal(90, stick.ControlKnobAngle());
			stick.ControlKnob = new Point(-10, -10);
			Assert.Equal(315, stick.ControlKnobAngle(), 3);
		}

		private static string To(int x, int y)
		{
			var screen = Screen.PrimaryScreen.Bounds;
			// Absolute positions scaled to 0..65535 across the primary screen, with integer
			// division; the last pixel, x = width - 1, maps to 65535.
			return string.Format("mouse move to {0} {1} of 65535", x * 65535 / (screen.Width - 1), y * 65535 / (screen.Height - 1));
		}

		[Fact]
		public void AnalogCursorMovesTheCursorByItsDisplacement()
		{
			var stick = Place(new ControlAnalogMouseCursor());
			Cursor.Position = new Point(100, 100);
			var lines = Input(() => Down(System.LayerGamepad, 7, 500, 500));
			Assert.Contains(stick, System.LayerTouch.MouseCursorOpacityControls);
			lines.AddRange(Input(() => Move(System.LayerGamepad, 7, 530, 480)));
			// The release is not captured, so only the move line is compared.
			Up(System.LayerGamepad, 7, 530, 480);
			// Start (100, 100) plus the displacement (30, -20) from the press gives (130, 80).
			Assert.Equal(new[] { To(130, 80) }, lines);
			Assert.Empty(System.LayerTouch.MouseCursorOpacityControls);
		}

		[Fact]
		public void AnalogViewSendsItsDisplacementAsMotion()
		{
			Place(new ControlAnalogMouseView());
			Assert.Equal(new[] { "mouse move 30 -20" }, Press(new Point(500, 500), new Point(530, 480)));
		}

		[Fact]
		public void AnalogScrollerTurnsVerticalDisplacementIntoWheelMotion()
		{
			Place(new ControlAnalogMouseScroller());
			// Only the vertical displacement from the press point (the centre here) counts, with
			// its sign flipped: -40 up gives wheel 40, and 30 down gives -30.
			Assert.Equal(new[] { "mouse wheel 40", "mouse wheel -30" }, Press(new Point(500, 500), new Point(510, 460), new Point(500, 530)));
		}

		[Fact]
		public void TrackpadCursorMovesTheCursorByTheFingersMotion()
		{
			Place(new ControlTrackpadMouseCursor());
			Cursor.Position = new Point(100, 100);
			// Each line is the start (100, 100) plus one step's motion: (20, -10) gives (120, 90),
			// then (10, 10) gives (110, 110).
			Assert.Equal(new[] { To(120, 90), To(110, 110) }, Press(new Point(450, 450), new Point(470, 440), new Point(480, 450)));
		}

		[Fact]
		public void TrackpadViewSendsTheFingersMotion()
		{
			Place(new ControlTrackpadMouseView());
			Assert.Equal(new[] { "mouse move 20 -10", "mouse move 10 10" }, Press(new Point(450, 450), new Point(470, 440), new Point(480, 450)));
		}

		[Fact]
		public void TrackpadTouchPutsTheCursorOnTheMatchingPointAndHoldsTheLeftButton()
		{
			Place(new ControlTrackpadMouseTouch());
			var screen = Screen.PrimaryScreen.Bounds;
			// (450, 550) is a quarter across and three quarters down the 200 by 200 area, so the
			// cursor goes to that fraction of the screen before the left button is pressed and
			// released.
			Assert.Equal(new[] { To(screen.Width / 4, screen.Height * 3 / 4), "mouse left down", "mouse left up" }, Press(new Point(450, 550)));
		}
	}
}
