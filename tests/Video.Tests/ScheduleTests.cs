/*
 * Tests the weekly schedule bars. Bars builds a UserControl2 and returns its Programmer's eight
 * PannelloOrario bars, one per weekday plus SPECIAL. Drag sends a press, one move per pixel and a
 * release through a bar, which shifts each event onto its ruler. Bands reads the marked bands as
 * text, and Press calls a button's protected OnClick by reflection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Video.Tests
{
	public class ScheduleTests
	{
		static List<PannelloOrario> Bars(string camera)
		{
			UserControl2 u2 = new UserControl2();
			u2.initProgrammer(camera, 1300, 600, 0);
			return u2.getProgrammer().Controls.OfType<PannelloOrario>().ToList();
		}

		// A press at the ruler's x, dragged to x2, in the bar's coordinates (the ruler starts at 120).
		static void Drag(PannelloOrario bar, MouseButtons button, int x, int x2)
		{
			bar._MouseDown(bar, new MouseEventArgs(button, 1, 120 + x, 10, 0));
			for (int i = x; i <= x2; i++)
				bar._MouseMove(bar, new MouseEventArgs(button, 0, 120 + i, 10, 0));
			bar._MouseUp(bar, new MouseEventArgs(button, 1, 120 + x2, 10, 0));
		}

		static string Bands(PannelloOrario bar)
		{
			return string.Concat(bar.getFasce().Select(f => f.getFascia()));
		}

		static void Press(PannelloOrario bar, string button)
		{
			Control b = bar.Controls.OfType<Button>().First(c => c.Text == button);
			b.GetType().GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(b, new object[] {System.EventArgs.Empty});
		}

		[Fact]
		public void SlotsAreMarkedErasedCopiedPastedAndReset()
		{
			List<PannelloOrario> bars = Bars("New Camera");
			Assert.Equal(8, bars.Count);
			PannelloOrario mon = bars[0], tue = bars[1];
			// Pixels 240 to 269 mark the points 240 to 265 in steps of 5; at two minutes a pixel,
			// that is 08:00 to 09:00.
			Drag(mon, MouseButtons.Left, 240, 269);
			Assert.Equal("[08:00-09:00]", Bands(mon));
			// A right press at pixel 256 erases the ten-minute point 255, 08:30 to 08:40,
			// splitting the band in two.
			Drag(mon, MouseButtons.Right, 256, 256);
			Assert.Equal("[08:00-08:30][08:40-09:00]", Bands(mon));

			Press(mon, "Copy");
			Press(tue, "Paste");
			Assert.Equal("[08:00-08:30][08:40-09:00]", Bands(tue));
			// The days keep their own slots after the paste.
			Drag(mon, MouseButtons.Left, 600, 604);
			Assert.Equal("[08:00-08:30][08:40-09:00]", Bands(tue));

			Press(mon, "Reset");
			Assert.Equal("", Bands(mon));
			// Reset clears only its own bar; Wednesday's bar was never marked.
			Assert.Equal("", Bands(bars[2]));
		}

		[Fact]
		public void APointsBarKeepsItsMarksWhenThePointerOnlyPassesOver()
		{
			List<int> points = new List<int> {5};
			TimeSlotBar bar = new TimeSlotBar(points);
			// A move with no button held keeps the point, while a move with the right button held
			// erases it.
			Conf.Call(bar, "panel1_MouseMove", bar, new MouseEventArgs(MouseButtons.None, 0, 5, 10, 0));
			Assert.Equal(new List<int> {5}, points);
			Conf.Call(bar, "panel1_MouseMove", bar, new MouseEventArgs(MouseButtons.Right, 0, 5, 10, 0));
			Assert.Empty(points);
		}

		[Fact]
		public void SavedBandsReadBackAsTheRulersPoints()
		{
			Conf.Reset();
			Conf.SaveCamera("Ingresso", "127.0.0.1");
			List<PannelloOrario> bars = Bars("Ingresso");
			Drag(bars[0], MouseButtons.Left, 0, 9);
			Drag(bars[0], MouseButtons.Left, 270, 299);
			Drag(bars[7], MouseButtons.Left, 700, 714);
			((Programmer)bars[0].Parent).saveData();

			// Saved points are 5 pixels apart: pixels 0 to 9 give 0 and 5, and 270 to 299 give 270
			// to 295.
			Assert.Equal(new List<int> {0, 5, 270, 275, 280, 285, 290, 295}, ParametersReader.readData("MON", "Ingresso").getPoints());
			Assert.Equal(new List<int> {700, 705, 710}, ParametersReader.readData("SPECIAL", "Ingresso").getPoints());
			List<PannelloOrario> reopened = Bars("Ingresso");
			// Read back, points 0 and 5 become 00:00-00:20 and 270 to 295 become 09:00-10:00; the
			// eighth bar holds the SPECIAL line.
			Assert.Equal("[00:00-00:20][09:00-10:00]", Bands(reopened[0]));
			Assert.Equal("[23:20-23:50]", Bands(reopened[7]));
			Assert.Equal("", Bands(reopened[1]));
		}
	}
}
