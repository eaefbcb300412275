/*
 * Builds a fixed-size help window with one label listing the program's steps, and shows it from
 * the constructor by setting Visible, so callers need not call Show.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Video
{
	/// <summary>
	/// Help window that shows itself when it is made.
	/// </summary>
	public class Tutorial : Form
	{
		private Label testo = new Label();

		public Tutorial()
		{
			testo.Text = "WelneLix Trial: one camera, view mode only.\n\n" +
				"1. Tools > Camera Configuration: enter the camera's name, IP address, user, password, " +
				"resolution, frame rate, compression and storage time, mark its weekly schedule " +
				"(left button marks, right button erases) and press Save.\n\n" +
				"2. Tools > Real Time Vision: the live view of the camera.\n\n" +
				"3. Tick the camera's box and choose View > Full Screen > 1 to see it on the whole " +
				"screen; Escape brings the main window back.";
			testo.Location = new Point(20, 20);
			testo.Size = new Size(460, 200);
			testo.Font = new Font("Verdana", 9F);
			this.Controls.Add(testo);
			this.ClientSize = new Size(500, 240);
			this.Name = "Tutorial";
			this.Text = "Tutorial";
			// Because Visible is set here, each new Tutorial opens on screen; keeping to a single
			// window is up to whoever constructs it.
			this.Visible = true;
		}
	}
}
