/*
 * Searches the local network for cameras and lists each one as a radio button on this form.
 * Picking a button hands its IP address back to the UserControl1 that opened the search, then
 * closes the form. setUserControl must run first, because it stores that control and starts the
 * first search with find. find attaches DiscoveredDeviceCallback, ProgressCallback and
 * CompletedCallback to a Discover object. Each device found becomes a button through
 * addRadioButton, and the completion note is placed under the buttons. The radios list sets each
 * button's row and tells setUserControl whether anything was found.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Discover = DeviceMgr.Discover;
using System.Drawing;
using DiscoveredDevice = DeviceMgr.DiscoveredDevice;

namespace Video
{
    public partial class CameraSearch : Form
    {
        /// <summary>
        /// Receives the chosen IP in _buttonClick; it is set by setUserControl and is null until
        /// then.
        /// </summary>
        private UserControl1 userControl;
        /// <summary>
        /// Holds every button added so far, and its count gives the next button's row. It is not
        /// cleared between searches, so a repeated search adds rows below the earlier ones.
        /// </summary>
        private List<RadioButton> radios = new List<RadioButton>();
        public Label nofound = new Label();
        public Button but = new Button();
        /// <summary>
        /// The last progress value reported by the search through ProgressCallback.
        /// </summary>
        public int stato;

        public CameraSearch()
        {
            InitializeComponent();
        }

        public void setUserControl(UserControl1 user)
        {
            UseWaitCursor = true;
            Application.UseWaitCursor = true;
            userControl = user;
            find();
            // No button was added during the search, so a help message is shown instead of a list.
            if (radios.Count == 0)
            {
                string mes = "No axis camera found!\n" +
                                "\nIf you are sure to have at least one axis ip camera" +
                                "\ninstalled in your network, please close this windows" +
                                "\nand press \"Find available camera\" once again to start a new search!" +
                                "\n\nNote: some time heavy traffic over the network" +
                                "\ncan make it more difficult to identify the cameras! ";
                Label l = new Label();
                l.Text = mes;
                l.Location = new System.Drawing.Point(40, 100);
                l.Size = new System.Drawing.Size(600, 300);
                l.Font = new System.Drawing.Font("Verdana", 10F,
                                                System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic,
                                                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
                l.ForeColor = Color.DodgerBlue;
                this.Controls.Add(l);
            }
            Visible = true;
            Application.UseWaitCursor = false;
        }

        public void but_Click(object sender, EventArgs e)
        {
            UseWaitCursor = true;
            Application.UseWaitCursor = true;
            find();
            Application.UseWaitCursor = false;
        }

        public void addRadioButton(string nome, string ip)
        {
            string testo = "              ";
            testo += ip;
            testo += "          ";
            testo += nome;
            var radio = new RadioButton();
            radio.Text = testo;
            radios.Add(radio);
            radio.UseVisualStyleBackColor = true;
            // The count is read after the Add, so the first button sits at y 40 and the second at
            // 80, below the header labels at y 13.
            radio.Location = new System.Drawing.Point(40, radios.Count * 40);
            radio.Size = new System.Drawing.Size(600, 30);
            radio.Font = new System.Drawing.Font("Verdana", 10F,
                                                 System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic,
                                                 System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            radio.Click += new EventHandler(_buttonClick);
            this.Controls.Add(radio);
        }

        private void _buttonClick(object sender, EventArgs e)
        {
            var rd = (RadioButton) sender;
            var indirizzio_ip = rd.Text;
            indirizzio_ip = indirizzio_ip.Trim();
            indirizzio_ip = indirizzio_ip.Substring(0, 16).Trim();
            userControl.setIP(indirizzio_ip);
            Dispose();
        }

        public void find()
        {
            Discover discover = new Discover();
            discover.DiscoverUpdate += new DeviceMgr.DiscoveryEventHandler(DiscoveredDeviceCallback);
            discover.ProgressUpdate += new DeviceMgr.ProgressEventHandler(ProgressCallback);
            // The callbacks are attached before the search starts, so no device or progress report
            // is raised without a handler.
            IAsyncResult async = discover.BeginSearchLocal(new AsyncCallback(CompletedCallback), null);
            discover.EndSearchLocal(async);
        }

        private void DiscoveredDeviceCallback(object sender, DeviceMgr.DiscoverEventArgs e)
        {
            DiscoveredDevice device = e.DiscoveredDevice;
            addRadioButton(device.Name, device.IPAddress);
        }

        private void ProgressCallback(object sender, DeviceMgr.ProgressEventArgs e)
        {
            stato = e.Progress;
        }

        private void CompletedCallback(IAsyncResult ar)

        {
            string mes = "Please select a camera!";
            Label l = new Label();
            l.Text = mes;
            // The note goes one row below the last button: with three buttons at y 40 to 120, it
            // goes to y 160.
            l.Location = new System.Drawing.Point(40, radios.Count * 40 + 40);
            l.Size = new System.Drawing.Size(600, 60);
            l.Font = new System.Drawing.Font("Verdana", 11F,
                                            System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic,
                                            System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            l.ForeColor = Color.SteelBlue;
            this.Controls.Add(l);
        }
    }
}
