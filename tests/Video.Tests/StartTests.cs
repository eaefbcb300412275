/*
 * Checks start-up and shutdown of MainForm: each test resets Conf, shows a new form and inspects
 * its controls and fields, fetched by name through Conf.Get.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Video.Tests
{
	public class StartTests
	{
		[Fact]
		public void FirstScreenIsConfigurationWithoutCameraAndLiveViewWithOne()
		{
			Conf.Reset();
			MainForm mf = new MainForm();
			mf.Show();
			Assert.False(Conf.Get<ToolStrip>(mf, "toolStrip1").Enabled);
			Assert.Single(Conf.All<Scheduler>(Conf.Get<Panel>(mf, "principale")));
			mf.Hide();

			// The camera is saved before a new form is built, so that form starts with one camera
			// instead of the configuration screen.
			Conf.SaveCamera("Ingresso", "127.0.0.1");
			mf = new MainForm();
			mf.Show();
			Assert.True(Conf.Get<ToolStrip>(mf, "toolStrip1").Enabled);
			List<CameraForm> cameras = Conf.Get<List<CameraForm>>(mf, "cameras");
			Assert.Equal("Ingresso", Assert.Single(cameras).camera_name);
			Assert.Empty(Conf.All<Scheduler>(Conf.Get<Panel>(mf, "principale")));
			mf.Hide();
		}

		[Fact]
		public void CloseAndClosingTheWindowEndTheMainForm()
		{
			Conf.Reset();
			MainForm mf = new MainForm();
			mf.Show();
			Conf.Get<ToolStripMenuItem>(mf, "closeToolStripMenuItem").PerformClick();
			Assert.True(mf.IsDisposed);

			mf = new MainForm();
			mf.Show();
			// Starts true so the check below also fails if Closing never fires.
			bool disposedWhileClosing = true;
			mf.Closing += (s, e) => disposedWhileClosing = mf.IsDisposed;
			mf.Close();
			Assert.False(disposedWhileClosing);
			Assert.True(mf.IsDisposed);
		}
	}
}
