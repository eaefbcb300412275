/*
 * Drives the camera configuration as a user would. Each test fills the fields by key name, marks
 * Monday's bar, and clicks Save, Remove camera or Find available camera, then checks the settings
 * file through ParametersReader. Each test first calls Conf.Reset, so it starts with no settings
 * file. OpenConfiguration shows the main form and opens the configuration. It then takes the first
 * camera tab from the Scheduler's private list by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Video.Tests
{
	public class CameraConfigurationTests
	{
		static UserControl2 OpenConfiguration(MainForm mf)
		{
			mf.Show();
			mf.setCamera();
			// After setCamera, the main form's private scheduler field holds the configuration,
			// and its u2s list holds one UserControl2 per tab.
			return Conf.Get<List<UserControl2>>(Conf.Get<Scheduler>(mf, "scheduler"), "u2s")[0];
		}

		[Fact]
		public void SaveWritesTheCameraAndItsScheduleAndASecondSaveReplacesTheBlock()
		{
			Conf.Reset();
			MainForm mf = new MainForm();
			UserControl2 u2 = OpenConfiguration(mf);
			UserControl1 uc1 = u2.getUserControl1();
			string[] values = {"Ingresso", "127.0.0.1", "admin", "pw", "640x480", "15", "30", "7"};
			string[] keys = {"NAME", "IP", "user", "pass", "RR", "RFR", "QoR", "ST"};
			for (int i = 0; i < keys.Length; i++)
				uc1.Controls[keys[i]].Text = values[i];
			PannelloOrario mon = u2.getProgrammer().Controls.OfType<PannelloOrario>().First();
			// The ruler starts 120 pixels into the bar, so x 360 is ruler pixel 240, which Save
			// writes as Monday's single point 240.
			mon._MouseDown(mon, new MouseEventArgs(MouseButtons.Left, 1, 120 + 240, 10, 0));
			mon._MouseUp(mon, new MouseEventArgs(MouseButtons.Left, 1, 120 + 240, 10, 0));

			uc1.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();

			Assert.Equal(new List<string> {"Ingresso"}, ParametersReader.getCameraNames());
			for (int i = 1; i < keys.Length; i++)
				Assert.Equal(values[i], ParametersReader.getPar("Ingresso", keys[i]));
			Assert.Equal(new List<int> {240}, ParametersReader.readData("MON", "Ingresso").getPoints());
			// Only Monday was marked, so Tuesday's line reads back with no points.
			Assert.Empty(ParametersReader.readData("TUE", "Ingresso").getPoints());
			Assert.True(Conf.Get<ToolStrip>(mf, "toolStrip1").Enabled);

			uc1.Controls["NAME"].Text = "Cortile";
			// A second save under a new name replaces the block instead of adding one: one name
			// remains, Monday's points follow the new name and the tab is renamed.
			u2.SaveSettings();
			Assert.Equal(new List<string> {"Cortile"}, ParametersReader.getCameraNames());
			Assert.Equal(new List<int> {240}, ParametersReader.readData("MON", "Cortile").getPoints());
			Assert.Equal("Cortile", Conf.All<TabControl>(Conf.Get<Scheduler>(mf, "scheduler"))[0].TabPages[0].Text);

			// Reopened, the panel shows what was saved.
			uc1 = OpenConfiguration(mf).getUserControl1();
			// Reopening builds a new panel whose fields are filled from the saved block.
			Assert.Equal("127.0.0.1", uc1.Controls["IP"].Text);
			Assert.Equal("Cortile", uc1.Controls["NAME"].Text);
		}

		[Fact]
		public void RemoveCameraDropsItsBlockAndTab()
		{
			Conf.Reset();
			Conf.SaveCamera("Ingresso", "127.0.0.1");
			MainForm mf = new MainForm();
			UserControl2 u2 = OpenConfiguration(mf);
			Button remove = u2.getUserControl1().Controls.OfType<Button>().First(b => b.Text == "Remove camera");
			// A click gives the button the focus before its page goes.
			remove.Select();
			remove.PerformClick();
			Assert.Empty(ParametersReader.getCameraNames());
			// Remove camera drops both the settings block and the Scheduler's tab page.
			Assert.Empty(Conf.All<TabControl>(Conf.Get<Scheduler>(mf, "scheduler"))[0].TabPages);
		}

		[Fact]
		public void FindAvailableCameraListsTheDevicesAndPutsThePickedAddressInTheIpField()
		{
			Conf.Reset();
			UserControl1 uc1 = OpenConfiguration(new MainForm()).getUserControl1();
			Button find = uc1.Controls.OfType<Button>().First(b => b.Text == "Find available camera");
			string devices = Path.GetTempFileName();
			File.WriteAllText(devices, "Ingresso 127.0.0.10\nCortile 127.0.0.11\n");
			try
			{
				// The device list comes from the file this variable names, one "name address" per
				// line; the finally block clears it so later tests find no devices.
				Environment.SetEnvironmentVariable("DEVICEMGR_DEVICES", devices);
				find.PerformClick();
				// Last takes the search window just opened, in case an earlier one is still among
				// the open forms.
				CameraSearch search = Application.OpenForms.OfType<CameraSearch>().Last();
				List<RadioButton> radios = search.Controls.OfType<RadioButton>().ToList();
				Assert.Equal(2, radios.Count);
				Assert.Contains("Ingresso", radios[0].Text);
				// Picking the second device puts its address into the IP field and closes the
				// search window.
				radios[1].PerformClick();
				Assert.Equal("127.0.0.11", uc1.Controls["IP"].Text);
				Assert.True(search.IsDisposed);

				// None found: the help text instead of a list.
				File.WriteAllText(devices, "");
				find.PerformClick();
				search = Application.OpenForms.OfType<CameraSearch>().Last();
				// An empty device file gives no radio buttons but a help label; that window stays
				// open, so the test disposes it.
				Assert.Empty(search.Controls.OfType<RadioButton>());
				Assert.Contains(search.Controls.OfType<Label>(), l => l.Text.StartsWith("No axis camera found!"));
				search.Dispose();
			}
			finally
			{
				Environment.SetEnvironmentVariable("DEVICEMGR_DEVICES", null);
				File.Delete(devices);
			}
		}
	}
}
