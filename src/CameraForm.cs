using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxAXISMEDIACONTROLLib;

namespace Video
{
	/// <summary>
	/// A camera's live view: CamPan holds the Axis control, playing the camera's saved stream,
	/// and the check box that selects the camera for full screen.
	/// </summary>
	public class CameraForm : Form
	{
		public Panel CamPan = new Panel();
		public AxAxisMediaControl Camera = new AxAxisMediaControl();
		public CheckBox checkBox = new CheckBox();
		public string camera_name;

		public CameraForm(string nome, int w, int h)
		{
			camera_name = nome;
			((ISupportInitialize)(this.Camera)).BeginInit();
			Camera.Location = new Point(5, 5);
			Camera.Size = new Size(w, h);
			((ISupportInitialize)(this.Camera)).EndInit();
			checkBox.Text = nome;
			checkBox.Location = new Point(5, h + 10);
			checkBox.Size = new Size(w, 20);
			CamPan.Controls.Add(Camera);
			CamPan.Controls.Add(checkBox);
			this.Controls.Add(CamPan);
			// Same URL as RecCamera.configCamera builds.
			Camera.MediaUsername = ParametersReader.getPar(nome, "user");
			Camera.MediaPassword = ParametersReader.getPar(nome, "pass");
			Camera.MediaType = "mjpeg";
			Camera.MediaURL = "http://" + ParametersReader.getPar(nome, "IP") + "/axis-cgi/mjpg/video.cgi" +
				"?resolution=" + ParametersReader.getPar(nome, "RR") +
				"&compression=" + ParametersReader.getPar(nome, "QoR") +
				"&fps=" + ParametersReader.getPar(nome, "RFR") + "&clock=1";
			Camera.Play();
		}
	}
}
