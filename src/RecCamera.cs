/*
 * Plays and records one camera's MJPEG stream with an Axis media control. configCamera sets the
 * credentials, media type and stream URL. record starts playback and then recording into a file,
 * and stopRecord ends both. Errors are written through Log.Instance to the folder held in dir, and
 * an error from the control stops recording on its own.
 */
using System.Windows.Forms;
using AxAXISMEDIACONTROLLib;

namespace Video
{
    public partial class RecCamera : Form
    {
        public string filen = "";

        public RecCamera(string nome)
        {
            InitializeComponent();
            this.Name = nome;
        }

        public void configCamera(string nome, string ip, string user, string pass, string fps, string type,
                                 string compression, string resolution, string dire)
        {
            // Every Log call in this class passes dir, so configCamera should run before record.
            dir = dire;
            string url = "http://";
            url += ip;
            url += "/axis-cgi/mjpg/video.cgi";
            url += "?resolution=";
            url += resolution;
            url += "&compression=";
            url += compression;
            url += "&fps=";
            url += fps;
            // For example, resolution 640x480, compression 30 and fps 15 give the query
            // resolution=640x480&compression=30&fps=15&clock=1 on the video.cgi path of the given
            // IP.
            url += "&clock=1";
            Camera.MediaUsername = user;
            Camera.MediaPassword = pass;
            Camera.MediaType = type;
            Camera.MediaURL = url;
        }

        public void record(string filename)
        {
            filen = filename;
            Visible = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            // Play and recording are tried separately, so a failed Play is logged and recording is
            // still attempted. isRecording turns true only when StartRecordMedia returns without
            // an exception.
            try
            {
                Camera.Play();
            }
            catch (System.Exception ex)
            {
                Log.Instance.LogMyError("Unable to play stream: " + ex.Message, dir);
            }
            try
            {
                Camera.StartRecordMedia(filename, 8, "");
                Log.Instance.LogMyError(this.Name + " recording started ", dir);
                isRecording = true;
            }
            catch (System.Exception ex)
            {
                Log.Instance.LogMyError("Unable to record stream: " + ex.Message, dir);
            }
        }

        public void stopRecord(string filename)
        {
            Camera.StopRecordMedia();
            Camera.Stop();
            Log.Instance.LogMyError(this.Name + " recording stopped ", dir);
            isRecording = false;
        }

        public bool isRecording;
        public string dir;

        private void CameraOnError(object sender, _IAxisMediaControlEvents_OnErrorEvent e)
        {
            Log.Instance.LogMyError(e.theErrorInfo, dir);
            // filen holds the file name passed to the last record call.
            stopRecord(filen);
            Log.Instance.LogMyError("Camera " + this.Name + " forced to stop recording by error: " + e.theErrorInfo, dir);
        }

        private void RecCameraLoad(object sender, System.EventArgs e)
        {
        }
    }
}
