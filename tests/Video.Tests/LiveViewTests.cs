/*
 * Checks the main window's live view, starting each test with one saved camera. Real Time Vision
 * swaps the configuration for one CameraForm whose panel moves onto the main form's principale
 * panel. A full-screen toolbar button hides the main form and shows the ticked camera alone.
 * Closing the full screen rebuilds the main view, and the tray icon click also brings it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Video.Tests
{
	public class LiveViewTests
	{
		[Fact]
		public void RealTimeVisionPlaysTheSavedCamera()
		{
			Conf.Reset();
			Conf.SaveCamera("Ingresso", "127.0.0.1");
			MainForm mf = new MainForm();
			mf.setCamera();
			Scheduler configuration = Conf.Get<Scheduler>(mf, "scheduler");
			Conf.Call(mf, "RealTimeVisionToolStripMenuItemClick", mf, EventArgs.Empty);
			CameraForm cf = Assert.Single(Conf.Get<List<CameraForm>>(mf, "cameras"));
			// The URL comes from the saved block: IP, then RR as resolution, QoR as compression
			// and RFR as fps.
			Assert.Equal("http://127.0.0.1/axis-cgi/mjpg/video.cgi?resolution=640x480&compression=30&fps=15&clock=1", cf.Camera.MediaURL);
			Assert.Equal("Ingresso", cf.checkBox.Text);
			Assert.False(cf.checkBox.Checked);
			Assert.Same(Conf.Get<Panel>(mf, "principale"), cf.CamPan.Parent);
			// Opening the live view disposes the Scheduler that setCamera opened.
			Assert.True(configuration.IsDisposed);

			// A rebuild releases the view it replaces.
			Conf.Call(mf, "Om1Click", mf, EventArgs.Empty);
			// Om1Click rebuilds the view and disposes the replaced media control and its form, not
			// just their panel.
			Assert.True(cf.Camera.IsDisposed);
			Assert.True(cf.IsDisposed);
		}

		[Fact]
		public void FullScreenShowsTheTickedCameraAndGivesTheMainViewBack()
		{
			Conf.Reset();
			Conf.SaveCamera("Ingresso", "127.0.0.1");
			MainForm mf = new MainForm();
			mf.Show();
			Conf.Get<List<CameraForm>>(mf, "cameras")[0].checkBox.Checked = true;
			ToolStrip toolbar = Conf.Get<ToolStrip>(mf, "toolStrip1");
			// The handler is called directly with the ts1 item, as the toolbar would do on a
			// click.
			Conf.Call(mf, "ToolStrip1ItemClicked", toolbar, new ToolStripItemClickedEventArgs(toolbar.Items["ts1"]));

			FullScreen fs = Application.OpenForms.OfType<FullScreen>().Single();
			Assert.False(mf.Visible);
			Assert.Equal(Screen.PrimaryScreen.Bounds, fs.Bounds);
			Assert.Equal("Ingresso", Assert.Single(Conf.All<CheckBox>(fs)).Text);
			// FullScreen calls resetCameras, so the main form holds no CameraForm while full
			// screen is shown.
			Assert.Empty(Conf.Get<List<CameraForm>>(mf, "cameras"));

			fs.Close();
			Assert.True(mf.Visible);
			Assert.True(fs.IsDisposed);
			// Closing runs rebuildCameras, which restores one CameraForm on the main panel.
			CameraForm cf = Assert.Single(Conf.Get<List<CameraForm>>(mf, "cameras"));
			Assert.Same(Conf.Get<Panel>(mf, "principale"), cf.CamPan.Parent);
			mf.Hide();
		}

		[Fact]
		public void TrayIconClickShowsTheMainView()
		{
			Conf.Reset();
			Conf.SaveCamera("Ingresso", "127.0.0.1");
			MainForm mf = new MainForm();
			mf.setCamera();
			Conf.Call(mf, "myNotifyIcon_Click", mf, EventArgs.Empty);
			Assert.True(mf.Visible);
			// The tray click removes the configuration, so no Scheduler is left anywhere in the
			// main form.
			Assert.Empty(Conf.All<Scheduler>(mf));
			CameraForm cf = Assert.Single(Conf.Get<List<CameraForm>>(mf, "cameras"));
			Assert.Same(Conf.Get<Panel>(mf, "principale"), cf.CamPan.Parent);
			mf.Hide();
		}
	}
}
