using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Video
{
	/// <summary>
	/// A borderless window over the whole screen showing the first named camera, in place of the
	/// main window; closing it (or Escape) gives the main window back.
	/// </summary>
	public class FullScreen : Form
	{
		private MainForm mf;

		public FullScreen(List<string> names, MainForm m)
		{
			mf = m;
			mf.resetCameras();
			mf.Visible = false;
			Rectangle schermo = Screen.PrimaryScreen.Bounds;
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.Manual;
			this.Bounds = schermo;
			this.BackColor = Color.Black;
			this.KeyPreview = true;
			CameraForm camera = new CameraForm(names[0], schermo.Width, schermo.Height);
			camera.CamPan.Bounds = schermo;
			camera.Camera.Location = new Point(0, 0);
			this.Controls.Add(camera.CamPan);
			this.KeyDown += new KeyEventHandler(FullScreen_KeyDown);
			this.FormClosed += new FormClosedEventHandler(FullScreen_FormClosed);
			this.Text = names[0];
			this.Show();
		}

		void FullScreen_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		void FullScreen_FormClosed(object sender, FormClosedEventArgs e)
		{
			mf.rebuildCameras(this);
		}
	}
}
