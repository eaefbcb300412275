/*
 * Clicking the tutorial menu item twice through reflection must leave a single visible Tutorial. A
 * RecCamera must build its stream URL from its settings and record to a file. It must also log
 * each start, stop and failure to the day's file under Logs. That file's name uses today's date in
 * US short form, with slashes turned into underscores.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Video.Tests
{
	public class HelpAndRecordingTests
	{
		[Fact]
		public void TutorialIsMadeOnceAndShown()
		{
			Conf.Reset();
			MainForm mf = new MainForm();
			Conf.Call(mf, "tutorialToolStripMenuItem_Click", mf, EventArgs.Empty);
			Conf.Call(mf, "tutorialToolStripMenuItem_Click", mf, EventArgs.Empty);
			Tutorial tut = Application.OpenForms.OfType<Tutorial>().Single();
			Assert.True(tut.Visible);
			tut.Dispose();
		}

		[Fact]
		public void RecordingCreatesTheFileAndLogsStartAndStop()
		{
			string dir = Conf.Dir;
			string log = Path.Combine(dir, "Logs", "WelneLixLog" + DateTime.Today.ToString("d", CultureInfo.CreateSpecificCulture("en-US")).Replace('/', '_') + ".sin");
			File.Delete(log);
			string file = Path.Combine(Path.GetTempPath(), "welnelix-rec.mjpg");
			File.Delete(file);
			RecCamera rc = new RecCamera("Ingresso");
			rc.configCamera("Ingresso", "127.0.0.1", "admin", "pw", "15", "mjpeg", "30", "640x480", dir);
			Assert.Equal("http://127.0.0.1/axis-cgi/mjpg/video.cgi?resolution=640x480&compression=30&fps=15&clock=1",
				Conf.Get<AxAXISMEDIACONTROLLib.AxAxisMediaControl>(rc, "Camera").MediaURL);

			rc.record(file);
			Assert.True(rc.isRecording);
			rc.stopRecord(file);
			Assert.False(rc.isRecording);
			Assert.True(File.Exists(file));
			File.Delete(file);

			// A path inside a missing folder makes record fail without throwing: isRecording stays
			// false and an error line is logged.
			rc.record(Path.Combine(dir, "no-such-folder", "x.mjpg"));
			Assert.False(rc.isRecording);
			rc.Dispose();

			string[] lines = File.ReadAllLines(log).Where(l => l.Length > 0).ToArray();
			// Three non-empty lines are expected: start, stop and the failure, with the start and
			// stop lines ending in the camera name, the event and two spaces.
			Assert.Equal(3, lines.Length);
			Assert.Contains(DateTime.Now.ToString("dddd dd/MM/yyyy"), lines[0]);
			Assert.EndsWith("Ingresso recording started  ", lines[0]);
			Assert.EndsWith("Ingresso recording stopped  ", lines[1]);
			Assert.Contains("Unable to record stream: ", lines[2]);

			// A line that cannot be written is dropped.
			File.Delete(log);
			// A folder in the log file's place makes the write fail, and LogMyError must return
			// without throwing.
			Directory.CreateDirectory(log);
			try
			{
				Log.Instance.LogMyError("dropped", dir);
			}
			finally
			{
				Directory.Delete(log);
			}
		}
	}
}
