// Stand-in for the Axis media control (AxAXISMEDIACONTROLLib), an ActiveX renderer of a
// camera's stream that neither a registry nor Mono provides. It keeps what the program sets up,
// paints its MediaURL and whether it is playing, and records to a plain file.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxAXISMEDIACONTROLLib
{
	public class _IAxisMediaControlEvents_OnErrorEvent
	{
		public int theErrorCode;
		public string theErrorInfo;

		public _IAxisMediaControlEvents_OnErrorEvent(int theErrorCode, string theErrorInfo)
		{
			this.theErrorCode = theErrorCode;
			this.theErrorInfo = theErrorInfo;
		}
	}

	public delegate void _IAxisMediaControlEvents_OnErrorEventHandler(object sender, _IAxisMediaControlEvents_OnErrorEvent e);

	public class AxAxisMediaControl : Control, ISupportInitialize
	{
		private bool playing;
		private FileStream recording;
		private string mediaURL;

		public event _IAxisMediaControlEvents_OnErrorEventHandler OnError;

		public AxHost.State OcxState { get; set; }
		public string MediaType { get; set; }
		public string MediaUsername { get; set; }
		public string MediaPassword { get; set; }

		public string MediaURL
		{
			get { return mediaURL; }
			set { mediaURL = value; Invalidate(); }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		public void Play()
		{
			playing = true;
			Invalidate();
		}

		public void Stop()
		{
			playing = false;
			Invalidate();
		}

		public void StartRecordMedia(string file, int flags, string codec)
		{
			recording = File.Create(file);
		}

		public void StopRecordMedia()
		{
			if (recording != null)
			{
				recording.Close();
				recording = null;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(Color.Black);
			e.Graphics.DrawString((playing ? "playing " : "stopped ") + mediaURL, Font, Brushes.White, ClientRectangle);
			base.OnPaint(e);
		}
	}
}
