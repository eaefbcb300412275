using AxAXISMEDIACONTROLLib;
namespace Video
{
	partial class RecCamera
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecCamera));
            this.Camera = new AxAXISMEDIACONTROLLib.AxAxisMediaControl();
            ((System.ComponentModel.ISupportInitialize)(this.Camera)).BeginInit();
            this.SuspendLayout();
            // 
            // Camera
            // 
            this.Camera.Enabled = true;
            this.Camera.Location = new System.Drawing.Point(12, 12);
            this.Camera.Name = "Camera";
            this.Camera.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("Camera.OcxState")));
            this.Camera.Size = new System.Drawing.Size(192, 192);
            this.Camera.TabIndex = 0;
            this.Camera.OnError += new AxAXISMEDIACONTROLLib._IAxisMediaControlEvents_OnErrorEventHandler(this.CameraOnError);
            // 
            // RecCamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(491, 331);
            this.Controls.Add(this.Camera);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RecCamera";
            this.Text = "RecCamera";
            this.Load += new System.EventHandler(this.RecCameraLoad);
            ((System.ComponentModel.ISupportInitialize)(this.Camera)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
        private AxAXISMEDIACONTROLLib.AxAxisMediaControl Camera;
	}
}
