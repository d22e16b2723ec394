using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;
using NUnit.Framework;

namespace FloatingRuler.Tests
{
	/// <summary>
	/// One test a job of the ruler, each on a ruler shown as Main shows it. Controls are reached by
	/// name and their events raised as the controls themselves raise them.
	/// </summary>
	[TestFixture]
	public class FloatingRulerTests
	{
		private FloatingRuler form;

		[SetUp]
		public void Start()
		{
			form = new FloatingRuler();
			form.Show();
			// Lets queued messages from Show run, so the sizes and positions the tests read are
			// settled.
			Application.DoEvents();
		}

		[TearDown]
		public void Stop()
		{
			// Walks backwards because disposing a form takes it out of OpenForms. This also closes
			// any Help or dialog window a test left open.
			for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
			{
				Application.OpenForms[i].Dispose();
			}
		}

		private T Find<T>(string name) where T : Control
		{
			// Searches nested controls too; an unknown name throws on [0].
			return (T)form.Controls.Find(name, true)[0];
		}

		private object Field(string name)
		{
			// Reads private fields by name, so renaming one in FloatingRuler breaks the test with
			// a null reference.
			return typeof(FloatingRuler).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		private static void Raise(Control control, string method, EventArgs e)
		{
			// Calls the protected On* method, which runs the handlers exactly as the control
			// would.
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}

		private static MouseEventArgs Mouse(int x, int y)
		{
			return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
		}

		private static LinearPointer Pointer(GaugeContainer gauge)
		{
			return gauge.LinearGauges["Default"].Pointers["Default"];
		}

		/// <summary>The placeholder images are flat greys, one shade an index, so a pixel tells them apart.</summary>
		private static void AssertImage(ImageList images, int index, Image image, string button)
		{
			// Each image is one flat shade, so a single pixel identifies it.
			Assert.AreEqual(((Bitmap)images.Images[index]).GetPixel(12, 12), ((Bitmap)image).GetPixel(12, 12), button);
		}

		/// <summary>Raises a click that opens a modal window, and hands that window to answer while it is open.</summary>
		private void ClickIntoModal(Control control, Action<Form> answer)
		{
			// A Forms timer ticks on the modal window's own message loop, which is the only way to
			// act while the click is still blocked inside it.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// Until the modal window shows, the last open form is still the ruler, so the
				// timer keeps ticking.
				Form modal = Application.OpenForms[Application.OpenForms.Count - 1];
				if (modal != form)
				{
					// Stopped before answering so answer runs once.
					timer.Stop();
					answer(modal);
				}
			};
			timer.Start();
			Raise(control, "OnClick", EventArgs.Empty);
			timer.Dispose();
		}

		[Test]
		public void StartPutsBothLinesHalfWayAndFillsTheSizeSpinners()
		{
			Panel panel = Find<Panel>("pnlTransparent");
			Assert.IsTrue(form.TopMost);
			Assert.AreEqual(panel.Height / 2, Find<PictureBox>("pbxX").Top);
			Assert.AreEqual(panel.Width / 2, Find<PictureBox>("pbxY").Left);
			Assert.AreEqual(form.Width, (int)Find<NumericUpDown>("nudWidthIncrease").Value);
			Assert.AreEqual(form.Height, (int)Find<NumericUpDown>("nudHeightIncrease").Value);
		}

		[Test]
		public void SizeSpinnersSizeTheWindowAndTheLinesKeepTheirPercentage()
		{
			Panel panel = Find<Panel>("pnlTransparent");
			Find<NumericUpDown>("nudWidthIncrease").Value = 400;
			Find<NumericUpDown>("nudHeightIncrease").Value = 450;
			Application.DoEvents();
			Assert.AreEqual(new Size(400, 450), form.Size);
			// Allows 1 pixel, since the line is placed back from a rounded percentage.
			Assert.AreEqual(panel.Height / 2, Find<PictureBox>("pbxX").Top, 1);
			Assert.AreEqual(panel.Width / 2, Find<PictureBox>("pbxY").Left, 1);
		}

		[Test]
		public void PositionSpinnersPlaceTheWindowAndMovingItUpdatesThemAndTheTitle()
		{
			Find<NumericUpDown>("nudX").Value = 100;
			Find<NumericUpDown>("nudY").Value = 80;
			Assert.AreEqual(new Point(100, 80), form.Location);

			form.Location = new Point(150, 120);
			Application.DoEvents();
			Panel panel = Find<Panel>("pnlTransparent");
			Assert.AreEqual(150, (int)Find<NumericUpDown>("nudX").Value);
			Assert.AreEqual(120, (int)Find<NumericUpDown>("nudY").Value);
			// Absolute = window position + panel offset + line offset, e.g. 150 + panel.Left +
			// pbxY.Left for X.
			StringAssert.StartsWith("Floating Ruler: AbsXY = " + (150 + panel.Left + Find<PictureBox>("pbxY").Left) + ", "
				+ (120 + panel.Top + Find<PictureBox>("pbxX").Top) + " RelXY = ", form.Text);

			// A second monitor puts the window past 3000 pixels.
			form.Location = new Point(3500, -3200);
			// The position spinners' ranges must reach 3500 and -3200, or these values would be
			// clamped.
			Application.DoEvents();
			Assert.AreEqual(3500, (int)Find<NumericUpDown>("nudX").Value);
			Assert.AreEqual(-3200, (int)Find<NumericUpDown>("nudY").Value);
		}

		/// <summary>
		/// Answers a hit test in the client area with HTCLIENT, as the default window procedure of
		/// Windows does; Mono's answers 0 there.
		/// </summary>
		private class WindowsHitTests : FloatingRuler
		{
			protected override void DefWndProc(ref Message m)
			{
				base.DefWndProc(ref m);
				// 0x0084 is WM_NCHITTEST; 1 is HTCLIENT.
				if (m.Msg == 0x0084 && m.Result == IntPtr.Zero)
					m.Result = (IntPtr)1;
			}
		}

		[Test]
		public void HitTestsOnTheWindowAnswerCaptionSoItDrags()
		{
			// Replaces the SetUp ruler, which stays open until Stop disposes it.
			form = new WindowsHitTests();
			form.Show();
			Point inside = form.PointToScreen(new Point(form.ClientSize.Width / 2, form.ClientSize.Height / 2));
			// lParam packs screen Y in the high word and X in the low word, e.g. (300, 200) gives
			// 200 << 16 | 300.
			object[] message = { Message.Create(form.Handle, 0x0084, IntPtr.Zero, (IntPtr)(inside.Y << 16 | inside.X)) };
			// The message goes in an array so the ref result written by WndProc comes back in
			// message[0].
			typeof(FloatingRuler).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, message);
			// 2 is HTCAPTION, so Windows drags the window as if by its title bar.
			Assert.AreEqual((IntPtr)2, ((Message)message[0]).Result);
		}

		[Test]
		public void LeftScaleMovesTheHorizontalLine()
		{
			GaugeContainer scale = Find<GaugeContainer>("dgY");
			PictureBox line = Find<PictureBox>("pbxX");
			Panel panel = Find<Panel>("pnlTransparent");
			int x = scale.Width / 2;

			// A press away from the pointer jumps the pointer and the line there.
			Raise(scale, "OnMouseDown", Mouse(x, 100));
			Raise(scale, "OnMouseUp", Mouse(x, 100));
			// Allows 1 pixel for rounding through the pointer's percentage.
			Assert.AreEqual(100, line.Top, 1);

			// Dragging the pointer moves the line and the title; release sets the pointer from the line.
			Raise(scale, "OnMouseDown", Mouse(x, line.Top));
			Raise(scale, "OnMouseMove", Mouse(x, 150));
			Assert.AreEqual(150, line.Top, 1);
			StringAssert.EndsWith("RelXY = " + Find<PictureBox>("pbxY").Left + ", " + line.Top, form.Text);
			Raise(scale, "OnMouseUp", Mouse(x, 150));
			// The pointer holds a percentage of the panel, e.g. Top 150 in a 300-pixel panel gives
			// 50.
			Assert.AreEqual(line.Top * 100d / panel.Height, Pointer(scale).Value, 1e-9);
		}

		[Test]
		public void TopScaleMovesTheVerticalLine()
		{
			GaugeContainer scale = Find<GaugeContainer>("dgX");
			PictureBox line = Find<PictureBox>("pbxY");
			Panel panel = Find<Panel>("pnlTransparent");
			int y = scale.Height / 2;

			Raise(scale, "OnMouseDown", Mouse(100, y));
			Raise(scale, "OnMouseUp", Mouse(100, y));
			Assert.AreEqual(100, line.Left, 1);

			Raise(scale, "OnMouseDown", Mouse(line.Left, y));
			Raise(scale, "OnMouseMove", Mouse(200, y));
			Assert.AreEqual(200, line.Left, 1);
			StringAssert.EndsWith("RelXY = " + line.Left + ", " + Find<PictureBox>("pbxX").Top, form.Text);
			Raise(scale, "OnMouseUp", Mouse(200, y));
			Assert.AreEqual(line.Left * 100d / panel.Width, Pointer(scale).Value, 1e-9);
		}

		[Test]
		public void AxisSpinnersMoveTheLinesAndTheirPointers()
		{
			Panel panel = Find<Panel>("pnlTransparent");
			Find<NumericUpDown>("nudXAxis").Value = 100;
			Find<NumericUpDown>("nudYAxis").Value = 120;
			Assert.AreEqual(100, Find<PictureBox>("pbxX").Top);
			Assert.AreEqual(120, Find<PictureBox>("pbxY").Left);
			Assert.AreEqual(100 * 100d / panel.Height, Pointer(Find<GaugeContainer>("dgY")).Value, 1e-9);
			Assert.AreEqual(120 * 100d / panel.Width, Pointer(Find<GaugeContainer>("dgX")).Value, 1e-9);
		}

		[Test]
		public void WidthSpinnersSetTheLinesThickness()
		{
			Find<NumericUpDown>("nudLineX").Value = 5;
			Find<NumericUpDown>("nudLineY").Value = 3;
			Assert.AreEqual(5, Find<PictureBox>("pbxX").Height);
			Assert.AreEqual(3, Find<PictureBox>("pbxY").Width);
		}

		[Test]
		public void ColourButtonColoursTheLinesOnOkAndKeepsThemOnCancel()
		{
			ColorDialog dialog = (ColorDialog)Field("clrColor");
			PictureBox button = Find<PictureBox>("pbxColor");
			ClickIntoModal(button, delegate(Form modal)
			{
				dialog.Color = Color.Blue;
				modal.DialogResult = DialogResult.OK;
			});
			Assert.AreEqual(Color.Blue.ToArgb(), Find<PictureBox>("pbxX").BackColor.ToArgb());
			Assert.AreEqual(Color.Blue.ToArgb(), Find<PictureBox>("pbxY").BackColor.ToArgb());

			ClickIntoModal(button, delegate(Form modal)
			{
				dialog.Color = Color.Red;
				modal.DialogResult = DialogResult.Cancel;
			});
			Assert.AreEqual(Color.Blue.ToArgb(), Find<PictureBox>("pbxX").BackColor.ToArgb());
			Assert.AreEqual(Color.Blue.ToArgb(), Find<PictureBox>("pbxY").BackColor.ToArgb());
		}

		[Test]
		public void MaximizeRestoreButtonFollowsTheStateAndEveryButtonItsHover()
		{
			ImageList images = (ImageList)Field("imlImages24");
			PictureBox button = Find<PictureBox>("pbxMaxRestore24");
			AssertImage(images, 0, button.Image, "pbxMaxRestore24");
			Raise(button, "OnMouseEnter", EventArgs.Empty);
			AssertImage(images, 1, button.Image, "pbxMaxRestore24");
			Raise(button, "OnClick", EventArgs.Empty);
			Assert.AreEqual(FormWindowState.Maximized, form.WindowState);
			AssertImage(images, 2, button.Image, "pbxMaxRestore24");
			Raise(button, "OnMouseEnter", EventArgs.Empty);
			AssertImage(images, 3, button.Image, "pbxMaxRestore24");
			Raise(button, "OnClick", EventArgs.Empty);
			Assert.AreEqual(FormWindowState.Normal, form.WindowState);
			AssertImage(images, 0, button.Image, "pbxMaxRestore24");

			// Button i shows image 4 + 2i normally and 5 + 2i on hover, e.g. pbxClose gives 12 and
			// 13.
			string[] buttons = { "pbxAdd", "pbxRemove", "pbxOptions", "pbxColor", "pbxClose" };
			for (int i = 0; i < buttons.Length; i++)
			{
				PictureBox picture = Find<PictureBox>(buttons[i]);
				Raise(picture, "OnMouseEnter", EventArgs.Empty);
				AssertImage(images, 5 + 2 * i, picture.Image, buttons[i]);
				Raise(picture, "OnMouseLeave", EventArgs.Empty);
				AssertImage(images, 4 + 2 * i, picture.Image, buttons[i]);
			}
		}

		[Test]
		public void CloseButtonClosesTheRuler()
		{
			Raise(Find<PictureBox>("pbxClose"), "OnClick", EventArgs.Empty);
			Application.DoEvents();
			Assert.IsTrue(form.IsDisposed);
		}

		[Test]
		public void PresetsAreAddedAppliedAndRemoved()
		{
			ComboBox presets = Find<ComboBox>("cbxSettings");
			PictureBox remove = Find<PictureBox>("pbxRemove");
			Raise(Find<PictureBox>("pbxAdd"), "OnClick", EventArgs.Empty);
			// A preset is width, height, X Axis, Y Axis, left, top, X Width, Y Width, ARGB colour;
			// fresh lines are 1 thick and black.
			Assert.AreEqual(form.Width + "," + form.Height + "," + Find<PictureBox>("pbxX").Top + "," + Find<PictureBox>("pbxY").Left + ","
				+ form.Left + "," + form.Top + ",1,1," + Color.Black.ToArgb(), presets.Items[0]);

			// Width, height, X Axis, Y Axis, X, Y, X Width, Y Width and colour all apply.
			presets.Items.Add("420,380,40,60,90,70,3,2," + Color.Blue.ToArgb());
			presets.SelectedIndex = 1;
			Application.DoEvents();
			Assert.AreEqual(new Rectangle(90, 70, 420, 380), form.Bounds);
			Assert.AreEqual(new Rectangle(0, 40, Find<PictureBox>("pbxX").Width, 3), Find<PictureBox>("pbxX").Bounds);
			Assert.AreEqual(new Rectangle(60, 0, 2, Find<PictureBox>("pbxY").Height), Find<PictureBox>("pbxY").Bounds);
			Assert.AreEqual(Color.Blue.ToArgb(), Find<PictureBox>("pbxX").BackColor.ToArgb());
			Assert.AreEqual(Color.Blue.ToArgb(), Find<PictureBox>("pbxY").BackColor.ToArgb());

			Raise(remove, "OnClick", EventArgs.Empty);
			Assert.AreEqual(1, presets.Items.Count);
			// Removing the selected preset leaves nothing selected, so the second click has
			// nothing to remove.
			Assert.AreEqual(-1, presets.SelectedIndex);
			Raise(remove, "OnClick", EventArgs.Empty);
			Assert.AreEqual(1, presets.Items.Count);
		}

		[Test]
		public void TransparencyButtonTogglesThePanel()
		{
			Button button = Find<Button>("btnTransparency");
			Panel panel = Find<Panel>("pnlTransparent");
			// The panel starts see-through with Magenta as the key, so the first click makes it
			// solid.
			button.PerformClick();
			Assert.AreEqual(SystemColors.Control, panel.BackColor);
			Assert.AreEqual(SystemColors.Control, form.TransparencyKey);
			button.PerformClick();
			Assert.AreEqual(Color.Magenta, panel.BackColor);
			Assert.AreEqual(Color.Magenta, form.TransparencyKey);
		}

		[Test]
		public void OptionsButtonSaysItIsAPlaceHolder()
		{
			string caption = null;
			ClickIntoModal(Find<PictureBox>("pbxOptions"), delegate(Form modal)
			{
				caption = modal.Text;
				modal.Close();
			});
			Assert.AreEqual("Place Holder", caption);
		}

		[Test]
		public void HelpOnTheContextMenuOpensTheHelpWindow()
		{
			form.ContextMenu.MenuItems[0].PerformClick();
			Application.DoEvents();
			// PerformClick has already returned, so Help is shown without blocking and is the
			// newest open form.
			Form help = Application.OpenForms[Application.OpenForms.Count - 1];
			Assert.IsInstanceOf<Help>(help);
			Assert.IsTrue(help.Visible);
			Assert.AreEqual("Help", help.Text);
		}
	}
}
