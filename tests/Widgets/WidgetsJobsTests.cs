/*
 * Tests the touch-input dialogs and the data display controls. For a dialog, the test first
 * registers a handler with WhenShown and then calls a blocking Capture method. That method shows
 * the modal form; once its message loop goes idle, the handler clicks buttons by control name
 * through Press, and the test checks the result the Capture call returns. Display tests set values
 * through IDataDisplay and check the resulting text or the colour of rendered pixels.
 * NumericDisplay.Alpha is static, so its test resets it in a finally block.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Burners.Widgets;
using Burners.Widgets.Data;
using Xunit;

namespace Burners.Tests.Widgets
{
	// WinForms on Mono needs an X display (e.g. Xvfb and DISPLAY) even to construct a control.
	public class WidgetsJobsTests
	{
		/// <summary>Runs drive on the first visible T once the message loop is idle.</summary>
		private static void WhenShown<T>(Action<T> drive) where T : Form
		{
			// Declared before it is assigned so the anonymous method can refer to itself when it
			// unsubscribes.
			EventHandler idle = null;
			idle = delegate
			{
				// Idle may fire before the form is visible; the handler waits for a later Idle
				// event in that case.
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (form == null)
					return;
				// Unsubscribing before drive runs makes the handler act only once.
				Application.Idle -= idle;
				drive(form);
			};
			Application.Idle += idle;
		}

		private static void Press(Form form, params string[] buttons)
		{
			foreach (string name in buttons)
				((CustomButton)form.Controls.Find(name, true)[0]).PerformClick();
		}

		[Fact]
		public void KeypadRefusesValueAboveMaxAndReturnsTypedValue()
		{
			bool refused = false;
			string message = null;
			WhenShown<Keypad>(pad =>
			{
				// Typing 150 exceeds the maximum of 100, so Enter must leave the pad open with no
				// DialogResult.
				Press(pad, "btnKey1", "btnKey5", "btnKey0", "btnEnter");
				refused = pad.Visible && pad.DialogResult == DialogResult.None;
				message = pad.Controls.Find("lblMessage", true)[0].Text;
				// Backspace drops the 0, leaving 15, which is within range and accepted.
				Press(pad, "btnBackspace", "btnEnter");
			});
			// This call blocks until the dialog closes; the idle handler runs inside its message
			// loop.
			KeypadResult result = Keypad.CaptureInteger(0, 100, "Heat");
			Assert.True(refused);
			Assert.Contains("100", message);
			Assert.Equal(DialogResult.OK, result.DialogResult);
			Assert.Equal(15, result.IntValue);
		}

		[Fact]
		public void KeypadCancelGivesBackInitialValue()
		{
			WhenShown<Keypad>(pad => Press(pad, "btnKey7", "btnCancel"));
			// The typed 7 is discarded on Cancel, and the initial value 42 is returned.
			KeypadResult result = Keypad.CaptureLong(0, 1000000000L, 42L, "Heat");
			Assert.Equal(DialogResult.Cancel, result.DialogResult);
			Assert.Equal(42L, result.LongValue);
		}

		[Fact]
		public void KeyboardKeepsShiftForOneKeyAndStopsAtMaxLength()
		{
			// Shift capitalises only A, giving "Abc"; D is ignored because the maximum length is
			// 3.
			WhenShown<Keyboard>(kb => Press(kb, "btnKeyShift", "btnKeyA", "btnKeyB", "btnKeyC", "btnKeyD", "btnKeyEnter"));
			KeyboardResult result = Keyboard.CaptureString("Name", string.Empty, 3);
			Assert.Equal(DialogResult.OK, result.DialogResult);
			Assert.Equal("Abc", result.GetStringValue());
		}

		[Fact]
		public void KeyboardRefusesEnterUntilTextMatchesPattern()
		{
			bool refused = false;
			WhenShown<Keyboard>(kb =>
			{
				Press(kb, "btnKeyA", "btnKeyEnter");
				refused = kb.Visible && kb.DialogResult == DialogResult.None;
				// Backspace removes the "A" that failed the pattern; "12" matches and Enter closes
				// the keyboard.
				Press(kb, "btnKeyBackSpace", "btnKey1", "btnKey2", "btnKeyEnter");
			});
			KeyboardResult result = Keyboard.CaptureString("Number", new Regex("^[0-9]+$"));
			Assert.True(refused);
			Assert.Equal("12", result.GetStringValue());
		}

		[Fact]
		public void NumericDisplayShowsBoundValueFormattedAndSmoothed()
		{
			NumericDisplay display = new NumericDisplay();
			display.Format = "0.00";
			NumericDisplay.Alpha = 0.5;
			try
			{
				IDataDisplay bound = display;
				// With smoothing off, the first value 10 is shown directly, giving a starting
				// point for the average.
				display.Smooth = false;
				bound.Value = 10.0;
				display.Smooth = true;
				// With Alpha 0.5 the shown value moves halfway: 10 + 0.5 × (20 − 10) = 15.
				bound.Value = 20.0;
				// Formats with the current culture so the test passes whatever the decimal
				// separator.
				Assert.Equal(15.0.ToString("0.00", CultureInfo.CurrentCulture), display.Text);
				// A steady value keeps drawing the shown number toward it.
				bound.Value = 20.0;
				// 15 + 0.5 × (20 − 15) = 17.5, while DoubleValue holds the raw 20.
				Assert.Equal(17.5.ToString("0.00", CultureInfo.CurrentCulture), display.Text);
				Assert.Equal(20.0, display.DoubleValue);
			}
			finally
			{
				// Alpha is static, so it is reset to keep its 0.5 from reaching other tests.
				NumericDisplay.Alpha = 1.0;
			}
		}

		private class PaintedLed : DataLed
		{
			/// <summary>
			/// Subclassing gives access to the protected OnPaint; it paints into a bitmap and reads
			/// the centre pixel.
			/// </summary>
			public Color Shown()
			{
				using (Bitmap bmp = new Bitmap(Width, Height))
				{
					using (Graphics g = Graphics.FromImage(bmp))
						OnPaint(new PaintEventArgs(g, ClientRectangle));
					return bmp.GetPixel(Width / 2, Height / 2);
				}
			}
		}

		[Fact]
		public void DataLedLightsFromItsValueAndBlinks()
		{
			PaintedLed led = new PaintedLed();
			led.LedColor = LedColor.Red;
			// An unlit red LED is drawn as dark red (63, 0, 0); a lit one as full red.
			Assert.Equal(Color.FromArgb(63, 0, 0).ToArgb(), led.Shown().ToArgb());
			((IDataDisplay)led).Value = true;
			Assert.Equal(Color.Red.ToArgb(), led.Shown().ToArgb());

			// Blinking alternates lit and unlit every half second.
			led.BlinkActive = true;
			bool lit = false, unlit = false;
			// Samples every 50 ms for up to 1.2 s and stops early once both states have been seen.
			for (DateTime end = DateTime.Now.AddMilliseconds(1200); DateTime.Now < end && !(lit && unlit); Thread.Sleep(50))
			{
				int shown = led.Shown().ToArgb();
				lit |= shown == Color.Red.ToArgb();
				unlit |= shown == Color.FromArgb(63, 0, 0).ToArgb();
			}
			Assert.True(lit && unlit);
		}

		[Fact]
		public void VerticalLabelDrawsItsBorderOnItsEdges()
		{
			// The border should sit on the leftmost and rightmost pixel columns, checked at
			// mid-height.
			using (CustomLabel label = new CustomLabel { Orientation = Orientation.Vertical, Text = "Heat", Size = new Size(40, 150), BorderColor = Color.Red })
			using (Bitmap bmp = new Bitmap(label.Width, label.Height))
			{
				label.DrawToBitmap(bmp, label.ClientRectangle);
				Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(0, label.Height / 2).ToArgb());
				Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(label.Width - 1, label.Height / 2).ToArgb());
			}
		}
	}
}
