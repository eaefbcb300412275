/*
 * Checks the festivity dates that GestSpecial keeps in Festivities.sin. addDate saves the days
 * selected on its private month calendar and lists each one as a radio button. Clicking that
 * button removes the day from both the list and the file.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Video.Tests
{
	public class FestivityTests
	{
		static void Select(GestSpecial gs, DateTime day)
		{
			Conf.Get<MonthCalendar>(gs, "monthCalendar1").SetDate(day);
		}

		[Fact]
		public void DatesAreAddedOnceListedAgainAndRemovedByAClick()
		{
			Conf.Reset();
			DateTime christmas = new DateTime(2026, 12, 25), newYear = new DateTime(2027, 1, 1);
			// Each saved line, and each option's text, is the short date written twice with a
			// space between.
			string c = christmas.ToShortDateString() + " " + christmas.ToShortDateString();
			string n = newYear.ToShortDateString() + " " + newYear.ToShortDateString();
			GestSpecial gs = new GestSpecial();
			Select(gs, christmas);
			gs.addDate();
			gs.addDate();
			// Adding the same day again leaves the file with one line.
			Assert.Equal(c + "\n", Conf.Read("Festivities.sin").Replace("\r", ""));
			RadioButton option = Assert.Single(gs.Controls.OfType<RadioButton>());

			option.PerformClick();
			Assert.Empty(gs.Controls.OfType<RadioButton>());
			Assert.DoesNotContain(c, Conf.Read("Festivities.sin"));

			Select(gs, newYear);
			gs.addDate();
			gs.Dispose();
			// A new GestSpecial reads the file back, so only the later day is listed.
			gs = new GestSpecial();
			Assert.Equal(new[] {n}, gs.Controls.OfType<RadioButton>().Select(r => r.Text));
			gs.Dispose();
		}

		[Fact]
		public void ARangeAddsEachOfItsDaysOnce()
		{
			Conf.Reset();
			GestSpecial gs = new GestSpecial();
			Select(gs, new DateTime(2026, 12, 25));
			gs.addDate();
			Conf.Get<MonthCalendar>(gs, "monthCalendar1").SetSelectionRange(new DateTime(2026, 12, 24), new DateTime(2026, 12, 26));
			gs.addDate();
			gs.addDate();
			// The three-day range around the saved day adds just its two new days, after the
			// existing one in range order; a repeated addDate adds nothing.
			string[] days = new[] {25, 24, 26}.Select(d => new DateTime(2026, 12, d).ToShortDateString()).Select(d => d + " " + d).ToArray();
			Assert.Equal(days, gs.Controls.OfType<RadioButton>().Select(r => r.Text));
			Assert.Equal(string.Join("\n", days) + "\n", Conf.Read("Festivities.sin").Replace("\r", ""));
			gs.Dispose();
		}
	}
}
