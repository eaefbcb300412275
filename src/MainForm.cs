/*
 * Builds the main window of a camera-viewing desktop application and swaps its central panel
 * between a live camera view, a camera configuration panel and a separate full-screen window. The
 * constructor sizes everything from the primary screen's working area. loadInterface, run on Load,
 * then checks the configuration files under ParametersReader.getMainDir() and picks the first
 * screen. Each switch removes the current principale panel and builds a new one at (0,85), so
 * principale, cameras and cameraNames are shared state that every switch rewrites. Toolbar buttons
 * and menu items route to setMainFormInterface, setFullScreenInterface or setCamera, while
 * resetCameras and rebuildCameras restore the live view and dispose the FullScreen instance handed
 * to them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;


namespace Video
{
	public class MainForm: Form
	{
		
		Log log = Log.Instance;
		
		/// <summary>
		/// Usable screen size, set once in the constructor and reused to size every rebuilt
		/// principale panel.
		/// </summary>
		int screenW;
		int screenH;
		
		/// <summary>
		/// cameraNum mirrors the number of configured camera names; numberOfActiveCameras is
		/// refreshed from cameras.Count before each view switch.
		/// </summary>
		int cameraNum;
		int numberOfActiveCameras;
		
		/// <summary>
		/// Names read from ParametersReader; only the first one is turned into a CameraForm by
		/// setMainFormInterface and rebuildCameras.
		/// </summary>
		List<string> cameraNames;
		
		/// <summary>
		/// Camera views currently on screen. Wherever this list is emptied, each entry's Camera
		/// control is disposed before the CameraForm itself.
		/// </summary>
		List<CameraForm> cameras;
		
		private NotifyIcon myNotifyIcon;
		
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Configuration panel created by setCamera and set back to null when the live view is
		/// rebuilt.
		/// </summary>
		private Scheduler scheduler;
	
		
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.PictureBox logoBox;
		private System.Windows.Forms.ToolStripMenuItem RegistrationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tutorialToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem om16;
		private System.Windows.Forms.ToolStripMenuItem omall;
		private System.Windows.Forms.ToolStripMenuItem fs1;
		private System.Windows.Forms.ToolStripMenuItem fs4;
		private System.Windows.Forms.ToolStripMenuItem fs6;
		private System.Windows.Forms.ToolStripMenuItem fs9;
		private System.Windows.Forms.ToolStripMenuItem fs16;
		private System.Windows.Forms.ToolStripMenuItem om1;
		private System.Windows.Forms.ToolStripMenuItem om4;
		private System.Windows.Forms.ToolStripMenuItem om6;
		private System.Windows.Forms.ToolStripMenuItem om9;
		private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.Panel principale;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripMenuItem Strumenti;
		private System.Windows.Forms.ToolStripMenuItem fullScreenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionModeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem visualizzaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem eventManagementToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem schedulingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem realTimeVisionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stopServerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem startServerToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ToolStripButton ts4_OPT;
		private System.Windows.Forms.ToolStripButton ts6_OPT;
		private System.Windows.Forms.ToolStripButton ts9_OPT;
		private System.Windows.Forms.ToolStripButton ts16_OPT;
		private System.Windows.Forms.ToolStripButton tsALL_OPT;
		private System.Windows.Forms.ToolStripButton ts4;
		private System.Windows.Forms.ToolStripButton ts6;
		private System.Windows.Forms.ToolStripButton ts9;
		private System.Windows.Forms.ToolStripButton ts16;
		private System.Windows.Forms.ToolStripButton ts1_OPT;
		private System.Windows.Forms.ToolStripButton ts1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		
		public string dir;
		string mainDir="";
		
		/// <summary>
		/// Returned by getAdmittedCameras; nothing in this class assigns it, so it keeps the
		/// default of 0.
		/// </summary>
		int admittedCamera;
		
		
		Tutorial tut;
		
		
		public MainForm()
		{
	
			// Example: a 1920x1040 working area gives screenH 980 and screenW 1910, and every
			// panel size below derives from these two values.
			screenH = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - 60;
			screenW = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 10;
			
			// Must run first so that toolStrip1, menuStrip1, panel1 and principale exist before
			// they are resized below.
			InitializeComponent();
			
			myNotifyIcon = new NotifyIcon();
			// The tray icon is loaded from the icoMini folder under the main directory, so a
			// missing icon file makes the constructor throw.
			myNotifyIcon.Icon = new System.Drawing.Icon( ParametersReader.getMainDir()+ @"//icoMini/logo.ico");
			myNotifyIcon.Visible = true;
			myNotifyIcon.Text = "Notify Icon";
			myNotifyIcon.Click+=new EventHandler(myNotifyIcon_Click);
			this.Closed +=new EventHandler(MainForm_Closed);
			this.AutoScroll = true;
			
			// The toolbar fills the width to the right of the menu strip: with screenW 1910 and
			// the designer's 219-pixel menu, it is 1681 pixels wide.
			toolStrip1.Size = new Size(screenW-menuStrip1.Width-10, menuStrip1.Height);
			
			
			//**** Controllo aspetto finestra ***
			
			this.ClientSize = new System.Drawing.Size(screenW, screenH);
			
			// Size is applied after ClientSize, so the outer window, borders included, ends up at
			// screenW by screenH.
			this.Size = new System.Drawing.Size(screenW, screenH);
	
			panel1.Size = new System.Drawing.Size(screenW-10, 60);
			this.Location = new System.Drawing.Point(0,0);
			
			//principale
			this.principale.Location = new System.Drawing.Point(0,85);
			// This panel is short-lived, because setMainFormInterface at the end of the
			// constructor replaces it with a fresh panel of height screenH-50.
			this.principale.Size = new System.Drawing.Size(screenW,screenH-60);
			
			dir = ParametersReader.getMainDir();
			
			// Builds an initial live view; MainFormLoad later runs loadInterface, which may
			// replace it with the configuration panel.
			setMainFormInterface();
		}
		/// <summary>
		/// Once the window has closed: disposal, then Application.Exit; the Close that follows
		/// finds the form disposed and does nothing.
		/// </summary>
		private void MainForm_Closed(object sender, EventArgs e)
		{
			if (components != null)
				{
					components.Dispose();
				}
				base.Dispose(true);
				myNotifyIcon.Dispose();
				Application.Exit();
			
				this.Close();
			
		}
		/// <summary>
		/// The override's body is empty, so Dispose on this form does not dispose its controls;
		/// both close handlers call base.Dispose(true) themselves.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			
		}
		/// <summary>
		/// Creates every control, wires the handlers and sets the starting layout that the
		/// constructor then resizes. The 4, 6, 9 and 16 camera buttons and items start disabled and
		/// have no click handlers of their own, and the "1" and "All" Option Mode items both go to
		/// Om1Click.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.ts1_OPT = new System.Windows.Forms.ToolStripButton();
			this.ts4_OPT = new System.Windows.Forms.ToolStripButton();
			this.ts6_OPT = new System.Windows.Forms.ToolStripButton();
			this.ts9_OPT = new System.Windows.Forms.ToolStripButton();
			this.ts16_OPT = new System.Windows.Forms.ToolStripButton();
			this.tsALL_OPT = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.ts1 = new System.Windows.Forms.ToolStripButton();
			this.ts4 = new System.Windows.Forms.ToolStripButton();
			this.ts6 = new System.Windows.Forms.ToolStripButton();
			this.ts9 = new System.Windows.Forms.ToolStripButton();
			this.ts16 = new System.Windows.Forms.ToolStripButton();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.startServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stopServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Strumenti = new System.Windows.Forms.ToolStripMenuItem();
			this.realTimeVisionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.schedulingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.eventManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.visualizzaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.om1 = new System.Windows.Forms.ToolStripMenuItem();
			this.om4 = new System.Windows.Forms.ToolStripMenuItem();
			this.om6 = new System.Windows.Forms.ToolStripMenuItem();
			this.om9 = new System.Windows.Forms.ToolStripMenuItem();
			this.om16 = new System.Windows.Forms.ToolStripMenuItem();
			this.omall = new System.Windows.Forms.ToolStripMenuItem();
			this.fullScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fs1 = new System.Windows.Forms.ToolStripMenuItem();
			this.fs4 = new System.Windows.Forms.ToolStripMenuItem();
			this.fs6 = new System.Windows.Forms.ToolStripMenuItem();
			this.fs9 = new System.Windows.Forms.ToolStripMenuItem();
			this.fs16 = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.RegistrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tutorialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.principale = new System.Windows.Forms.Panel();
			this.logoBox = new System.Windows.Forms.PictureBox();
			this.toolStrip1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.principale.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.logoBox)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.Location = new System.Drawing.Point(0, 26);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(638, 52);
			this.panel1.TabIndex = 1;
			// 
			// toolStrip1
			// 
			this.toolStrip1.AllowDrop = true;
			this.toolStrip1.AutoSize = false;
			this.toolStrip1.BackColor = System.Drawing.Color.SteelBlue;
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip1.Font = new System.Drawing.Font("Verdana", 8.139131F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStrip1.ImeMode = System.Windows.Forms.ImeMode.On;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.toolStripLabel1,
									this.ts1_OPT,
									this.ts4_OPT,
									this.ts6_OPT,
									this.ts9_OPT,
									this.ts16_OPT,
									this.tsALL_OPT,
									this.toolStripSeparator1,
									this.toolStripLabel2,
									this.ts1,
									this.ts4,
									this.ts6,
									this.ts9,
									this.ts16});
			this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.toolStrip1.Location = new System.Drawing.Point(219, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(512, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ToolStrip1ItemClicked);
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Enabled = false;
			this.toolStripLabel1.Font = new System.Drawing.Font("Verdana", 8.139131F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripLabel1.ForeColor = System.Drawing.Color.Black;
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(87, 22);
			this.toolStripLabel1.Text = "Option Mode";
			// 
			// ts1_OPT
			// 
			this.ts1_OPT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ts1_OPT.BackgroundImage")));
			this.ts1_OPT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ts1_OPT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ts1_OPT.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ts1_OPT.Margin = new System.Windows.Forms.Padding(1);
			this.ts1_OPT.Name = "ts1_OPT";
			this.ts1_OPT.Size = new System.Drawing.Size(23, 23);
			this.ts1_OPT.Text = "1 selected camera OPTION MODE";
			// 
			// ts4_OPT
			// 
			this.ts4_OPT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ts4_OPT.BackgroundImage")));
			this.ts4_OPT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ts4_OPT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ts4_OPT.Enabled = false;
			this.ts4_OPT.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ts4_OPT.Margin = new System.Windows.Forms.Padding(1);
			this.ts4_OPT.Name = "ts4_OPT";
			this.ts4_OPT.Size = new System.Drawing.Size(23, 23);
			this.ts4_OPT.Text = "4 selected cameras OPTION MODE";
			// 
			// ts6_OPT
			// 
			this.ts6_OPT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ts6_OPT.BackgroundImage")));
			this.ts6_OPT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ts6_OPT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ts6_OPT.Enabled = false;
			this.ts6_OPT.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ts6_OPT.Margin = new System.Windows.Forms.Padding(1);
			this.ts6_OPT.Name = "ts6_OPT";
			this.ts6_OPT.Size = new System.Drawing.Size(23, 23);
			this.ts6_OPT.Text = "6 selected cameras OPTION MODE";
			// 
			// ts9_OPT
			// 
			this.ts9_OPT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ts9_OPT.BackgroundImage")));
			this.ts9_OPT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ts9_OPT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ts9_OPT.Enabled = false;
			this.ts9_OPT.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ts9_OPT.Margin = new System.Windows.Forms.Padding(1);
			this.ts9_OPT.Name = "ts9_OPT";
			this.ts9_OPT.Size = new System.Drawing.Size(23, 23);
			this.ts9_OPT.Text = "9 selected cameras OPTION MODE";
			// 
			// ts16_OPT
			// 
			this.ts16_OPT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ts16_OPT.BackgroundImage")));
			this.ts16_OPT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ts16_OPT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ts16_OPT.Enabled = false;
			this.ts16_OPT.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ts16_OPT.Margin = new System.Windows.Forms.Padding(1);
			this.ts16_OPT.Name = "ts16_OPT";
			this.ts16_OPT.Size = new System.Drawing.Size(23, 23);
			this.ts16_OPT.Text = "16 selected cameras OPTION MODE";
			// 
			// tsALL_OPT
			// 
			this.tsALL_OPT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tsALL_OPT.BackgroundImage")));
			this.tsALL_OPT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.tsALL_OPT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsALL_OPT.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsALL_OPT.Margin = new System.Windows.Forms.Padding(1);
			this.tsALL_OPT.Name = "tsALL_OPT";
			this.tsALL_OPT.Size = new System.Drawing.Size(23, 23);
			this.tsALL_OPT.Text = "ALL cameras OPTION MODE";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.AutoSize = false;
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Enabled = false;
			this.toolStripLabel2.Font = new System.Drawing.Font("Verdana", 8.139131F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripLabel2.ForeColor = System.Drawing.Color.Black;
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(118, 22);
			this.toolStripLabel2.Text = "Full Screen Mode";
			// 
			// ts1
			// 
			this.ts1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ts1.BackgroundImage")));
			this.ts1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ts1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ts1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ts1.Name = "ts1";
			this.ts1.Size = new System.Drawing.Size(23, 22);
			this.ts1.Text = "1 selected camera FULL SCREEN";
			// 
			// ts4
			// 
			this.ts4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ts4.BackgroundImage")));
			this.ts4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ts4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ts4.Enabled = false;
			this.ts4.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ts4.Name = "ts4";
			this.ts4.Size = new System.Drawing.Size(23, 22);
			this.ts4.Text = "4 selected cameras FULL SCREEN";
			// 
			// ts6
			// 
			this.ts6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ts6.BackgroundImage")));
			this.ts6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ts6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ts6.Enabled = false;
			this.ts6.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ts6.Name = "ts6";
			this.ts6.Size = new System.Drawing.Size(23, 22);
			this.ts6.Text = "6 selected cameras FULL SCREEN";
			// 
			// ts9
			// 
			this.ts9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ts9.BackgroundImage")));
			this.ts9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ts9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ts9.Enabled = false;
			this.ts9.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ts9.Name = "ts9";
			this.ts9.Size = new System.Drawing.Size(23, 22);
			this.ts9.Text = "9 selected cameras FULL SCREEN";
			// 
			// ts16
			// 
			this.ts16.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ts16.BackgroundImage")));
			this.ts16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ts16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ts16.Enabled = false;
			this.ts16.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ts16.Name = "ts16";
			this.ts16.Size = new System.Drawing.Size(23, 22);
			this.ts16.Text = "16 selected cameras FULL SCREEN";
			// 
			// menuStrip1
			// 
			this.menuStrip1.AllowDrop = true;
			this.menuStrip1.AutoSize = false;
			this.menuStrip1.BackColor = System.Drawing.Color.SteelBlue;
			this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.menuStrip1.Font = new System.Drawing.Font("Verdana", 8.139131F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menuStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
			this.menuStrip1.ImeMode = System.Windows.Forms.ImeMode.On;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.fileToolStripMenuItem,
									this.Strumenti,
									this.visualizzaToolStripMenuItem,
									this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.menuStrip1.Size = new System.Drawing.Size(219, 25);
			this.menuStrip1.Stretch = false;
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "Menu";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.toolStripSeparator2,
									this.startServerToolStripMenuItem,
									this.stopServerToolStripMenuItem,
									this.closeToolStripMenuItem});
			this.fileToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 8.139131F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fileToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
			this.fileToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.ShortcutKeyDisplayString = "";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(43, 21);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(184, 6);
			// 
			// startServerToolStripMenuItem
			// 
			this.startServerToolStripMenuItem.Enabled = false;
			this.startServerToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
			this.startServerToolStripMenuItem.Name = "startServerToolStripMenuItem";
			this.startServerToolStripMenuItem.ShortcutKeyDisplayString = "F1";
			this.startServerToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.startServerToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.startServerToolStripMenuItem.Text = "Start server";
			// 
			// stopServerToolStripMenuItem
			// 
			this.stopServerToolStripMenuItem.Enabled = false;
			this.stopServerToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
			this.stopServerToolStripMenuItem.Name = "stopServerToolStripMenuItem";
			this.stopServerToolStripMenuItem.ShortcutKeyDisplayString = "F2";
			this.stopServerToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.stopServerToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.stopServerToolStripMenuItem.Text = "Stop Server";
			// 
			// closeToolStripMenuItem
			// 
			this.closeToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
			this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
			this.closeToolStripMenuItem.ShortcutKeyDisplayString = "Alt+Q";
			this.closeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Alt)));
			this.closeToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.closeToolStripMenuItem.Text = "Close";
			this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
			// 
			// Strumenti
			// 
			this.Strumenti.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.realTimeVisionToolStripMenuItem,
									this.configurationToolStripMenuItem,
									this.schedulingToolStripMenuItem,
									this.eventManagementToolStripMenuItem});
			this.Strumenti.ForeColor = System.Drawing.Color.Black;
			this.Strumenti.Name = "Strumenti";
			this.Strumenti.ShortcutKeyDisplayString = "Alt+T";
			this.Strumenti.Size = new System.Drawing.Size(54, 21);
			this.Strumenti.Text = "Tools";
			this.Strumenti.Click += new System.EventHandler(this.ToolStripMenuItem1Click);
			// 
			// realTimeVisionToolStripMenuItem
			// 
			this.realTimeVisionToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
			this.realTimeVisionToolStripMenuItem.Name = "realTimeVisionToolStripMenuItem";
			this.realTimeVisionToolStripMenuItem.ShortcutKeyDisplayString = "Alt+R";
			this.realTimeVisionToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Alt)));
			this.realTimeVisionToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
			this.realTimeVisionToolStripMenuItem.Text = "Real Time Vision";
			this.realTimeVisionToolStripMenuItem.Click += new System.EventHandler(this.RealTimeVisionToolStripMenuItemClick);
			// 
			// configurationToolStripMenuItem
			// 
			this.configurationToolStripMenuItem.Enabled = false;
			this.configurationToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
			this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
			this.configurationToolStripMenuItem.ShortcutKeyDisplayString = "Alt+S";
			this.configurationToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Alt)));
			this.configurationToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
			this.configurationToolStripMenuItem.Text = "System Configuration";
			this.configurationToolStripMenuItem.Click += new System.EventHandler(this.ConfigurationToolStripMenuItemClick);
			// 
			// schedulingToolStripMenuItem
			// 
			this.schedulingToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
			this.schedulingToolStripMenuItem.Name = "schedulingToolStripMenuItem";
			this.schedulingToolStripMenuItem.ShortcutKeyDisplayString = "Alt+C";
			this.schedulingToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Alt)));
			this.schedulingToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
			this.schedulingToolStripMenuItem.Text = "Camera Configuration";
			this.schedulingToolStripMenuItem.Click += new System.EventHandler(this.SchedulingToolStripMenuItemClick);
			// 
			// eventManagementToolStripMenuItem
			// 
			this.eventManagementToolStripMenuItem.Enabled = false;
			this.eventManagementToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
			this.eventManagementToolStripMenuItem.Name = "eventManagementToolStripMenuItem";
			this.eventManagementToolStripMenuItem.ShortcutKeyDisplayString = "Alt+E";
			this.eventManagementToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Alt)));
			this.eventManagementToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
			this.eventManagementToolStripMenuItem.Text = "Event management";
			// 
			// visualizzaToolStripMenuItem
			// 
			this.visualizzaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.optionModeToolStripMenuItem,
									this.fullScreenToolStripMenuItem});
			this.visualizzaToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
			this.visualizzaToolStripMenuItem.Name = "visualizzaToolStripMenuItem";
			this.visualizzaToolStripMenuItem.ShortcutKeyDisplayString = "Alt+V";
			this.visualizzaToolStripMenuItem.Size = new System.Drawing.Size(49, 21);
			this.visualizzaToolStripMenuItem.Text = "View";
			// 
			// optionModeToolStripMenuItem
			// 
			this.optionModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.om1,
									this.om4,
									this.om6,
									this.om9,
									this.om16,
									this.omall});
			this.optionModeToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
			this.optionModeToolStripMenuItem.Name = "optionModeToolStripMenuItem";
			this.optionModeToolStripMenuItem.ShortcutKeyDisplayString = "Alt+O";
			this.optionModeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space) 
									| System.Windows.Forms.Keys.Alt))));
			this.optionModeToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.optionModeToolStripMenuItem.Text = "Option Mode";
			// 
			// om1
			// 
			this.om1.ForeColor = System.Drawing.Color.Black;
			this.om1.Name = "om1";
			this.om1.ShortcutKeyDisplayString = "Alt+1";
			this.om1.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey) 
									| System.Windows.Forms.Keys.Space) 
									| System.Windows.Forms.Keys.Alt)));
			this.om1.Size = new System.Drawing.Size(145, 22);
			this.om1.Text = "1";
			this.om1.Click += new System.EventHandler(this.Om1Click);
			// 
			// om4
			// 
			this.om4.Enabled = false;
			this.om4.ForeColor = System.Drawing.Color.Black;
			this.om4.Name = "om4";
			this.om4.ShortcutKeyDisplayString = "Alt+4";
			this.om4.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey) 
									| System.Windows.Forms.Keys.Space) 
									| System.Windows.Forms.Keys.Alt)));
			this.om4.Size = new System.Drawing.Size(145, 22);
			this.om4.Text = "4";
			// 
			// om6
			// 
			this.om6.Enabled = false;
			this.om6.ForeColor = System.Drawing.Color.Black;
			this.om6.Name = "om6";
			this.om6.ShortcutKeyDisplayString = "Alt+6";
			this.om6.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
									| System.Windows.Forms.Keys.ShiftKey) 
									| System.Windows.Forms.Keys.Space) 
									| System.Windows.Forms.Keys.Alt)));
			this.om6.Size = new System.Drawing.Size(145, 22);
			this.om6.Text = "6";
			// 
			// om9
			// 
			this.om9.Enabled = false;
			this.om9.ForeColor = System.Drawing.Color.Black;
			this.om9.Name = "om9";
			this.om9.ShortcutKeyDisplayString = "Alt+9";
			this.om9.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.Back) 
									| System.Windows.Forms.Keys.ShiftKey) 
									| System.Windows.Forms.Keys.Space) 
									| System.Windows.Forms.Keys.Alt)));
			this.om9.Size = new System.Drawing.Size(145, 22);
			this.om9.Text = "9";
			// 
			// om16
			// 
			this.om16.Enabled = false;
			this.om16.ForeColor = System.Drawing.Color.Black;
			this.om16.Name = "om16";
			this.om16.ShortcutKeyDisplayString = "Alt+X";
			this.om16.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Alt)));
			this.om16.Size = new System.Drawing.Size(145, 22);
			this.om16.Text = "16";
			// 
			// omall
			// 
			this.omall.ForeColor = System.Drawing.Color.Black;
			this.omall.Name = "omall";
			this.omall.ShortcutKeyDisplayString = "Alt+A";
			this.omall.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Alt)));
			this.omall.Size = new System.Drawing.Size(145, 22);
			this.omall.Text = "All";
			this.omall.Click += new System.EventHandler(this.Om1Click);
			// 
			// fullScreenToolStripMenuItem
			// 
			this.fullScreenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.fs1,
									this.fs4,
									this.fs6,
									this.fs9,
									this.fs16});
			this.fullScreenToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
			this.fullScreenToolStripMenuItem.Name = "fullScreenToolStripMenuItem";
			this.fullScreenToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F";
			this.fullScreenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Alt)));
			this.fullScreenToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.fullScreenToolStripMenuItem.Text = "Full Screen";
			// 
			// fs1
			// 
			this.fs1.ForeColor = System.Drawing.Color.Black;
			this.fs1.Name = "fs1";
			this.fs1.ShortcutKeyDisplayString = "Ctrl+1";
			this.fs1.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey) 
									| System.Windows.Forms.Keys.Space) 
									| System.Windows.Forms.Keys.Control)));
			this.fs1.Size = new System.Drawing.Size(148, 22);
			this.fs1.Text = "1";
			this.fs1.Click += new System.EventHandler(this.Fs1Click);
			// 
			// fs4
			// 
			this.fs4.Enabled = false;
			this.fs4.ForeColor = System.Drawing.Color.Black;
			this.fs4.Name = "fs4";
			this.fs4.ShortcutKeyDisplayString = "Ctrl+4";
			this.fs4.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey) 
									| System.Windows.Forms.Keys.Space) 
									| System.Windows.Forms.Keys.Control)));
			this.fs4.Size = new System.Drawing.Size(148, 22);
			this.fs4.Text = "4";
			// 
			// fs6
			// 
			this.fs6.Enabled = false;
			this.fs6.ForeColor = System.Drawing.Color.Black;
			this.fs6.Name = "fs6";
			this.fs6.ShortcutKeyDisplayString = "Ctrl+6";
			this.fs6.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
									| System.Windows.Forms.Keys.ShiftKey) 
									| System.Windows.Forms.Keys.Space) 
									| System.Windows.Forms.Keys.Control)));
			this.fs6.Size = new System.Drawing.Size(148, 22);
			this.fs6.Text = "6";
			// 
			// fs9
			// 
			this.fs9.Enabled = false;
			this.fs9.ForeColor = System.Drawing.Color.Black;
			this.fs9.Name = "fs9";
			this.fs9.ShortcutKeyDisplayString = "Ctrl+9";
			this.fs9.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.Back) 
									| System.Windows.Forms.Keys.ShiftKey) 
									| System.Windows.Forms.Keys.Space) 
									| System.Windows.Forms.Keys.Control)));
			this.fs9.Size = new System.Drawing.Size(148, 22);
			this.fs9.Text = "9";
			// 
			// fs16
			// 
			this.fs16.Enabled = false;
			this.fs16.ForeColor = System.Drawing.Color.Black;
			this.fs16.Name = "fs16";
			this.fs16.ShortcutKeyDisplayString = "Ctrl+X";
			this.fs16.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)));
			this.fs16.Size = new System.Drawing.Size(148, 22);
			this.fs16.Text = "16";
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.versionToolStripMenuItem,
									this.RegistrationToolStripMenuItem,
									this.tutorialToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(48, 21);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// versionToolStripMenuItem
			// 
			this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
			this.versionToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Alt;
			this.versionToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.versionToolStripMenuItem.Text = "Version";
			this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionMenuItemClick);
			// 
			// RegistrationToolStripMenuItem
			// 
			this.RegistrationToolStripMenuItem.Enabled = false;
			this.RegistrationToolStripMenuItem.Name = "RegistrationToolStripMenuItem";
			this.RegistrationToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.K | System.Windows.Forms.Keys.Alt;
			this.RegistrationToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.RegistrationToolStripMenuItem.Text = "Registration";
			this.RegistrationToolStripMenuItem.Click += new System.EventHandler(this.RegistrationToolStripMenuItemClick);
			// 
			// tutorialToolStripMenuItem
			// 
			this.tutorialToolStripMenuItem.Name = "tutorialToolStripMenuItem";
			this.tutorialToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Alt;
			this.tutorialToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.tutorialToolStripMenuItem.Text = "Tutorial";
			this.tutorialToolStripMenuItem.Click += new System.EventHandler(this.tutorialToolStripMenuItem_Click);
			// 
			// principale
			// 
			this.principale.Controls.Add(this.logoBox);
			this.principale.Location = new System.Drawing.Point(0, 83);
			this.principale.Name = "principale";
			this.principale.Size = new System.Drawing.Size(600, 480);
			this.principale.TabIndex = 2;
			// 
			// logoBox
			// 
			this.logoBox.Location = new System.Drawing.Point(0, 0);
			this.logoBox.Name = "logoBox";
			this.logoBox.Size = new System.Drawing.Size(100, 50);
			this.logoBox.TabIndex = 3;
			this.logoBox.TabStop = false;
			// 
			// MainForm
			// 
			this.AllowDrop = true;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.SlateGray;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ClientSize = new System.Drawing.Size(845, 664);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.principale);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MinimumSize = new System.Drawing.Size(650, 650);
			this.Name = "MainForm";
			this.RightToLeftLayout = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "WelneLix";
			this.Load += new System.EventHandler(this.MainFormLoad);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.principale.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.logoBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		/// <summary>
		/// Entry point; Windows Forms and COM-based controls need the single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
		void myPlayFileButton_Click(object sender,EventArgs e)
		{
			System.Windows.Forms.FileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();
			if (fileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
			}
		}
		void myFileDialogButton_Click(object sender,EventArgs e)
		{
			System.Windows.Forms.FileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();
			fileDialog.ShowDialog(this);
		}
		string CompleteURL(string theMediaURL,string theMediaType)
		{    
			string cameraURL = theMediaURL;
			if (!cameraURL.EndsWith("/"))
				cameraURL += "/";
			if (theMediaType == "mjpeg")
			{
				cameraURL += "axis-cgi/mjpg/video.cgi";
			}
			else if (theMediaType == "mpeg4")
			{
				cameraURL += "mpeg4/media.amp";
			}
			else if(theMediaType == "h264")
			{
				cameraURL += "axis-media/media.amp?videocodec=h264";
			}
			else if (theMediaType == "mpeg2-unicast")
			{
				cameraURL += "axis-cgi/mpeg2/video.cgi";
			}
			else if (theMediaType == "mpeg2-multicast")
			{
				cameraURL += "axis-cgi/mpeg2/video.cgi";
			}
			cameraURL = CompleteProtocol(cameraURL, theMediaType);
			return cameraURL;
		}
		/// <summary>
		/// add-ons the protocol to the URL.
		/// </summary>
		/// <param name="theMediaURL">The URL to complete.</param>
		/// <param name="theMediaType">The media type.</param>
		/// <returns>The completed URL.</returns>
		string CompleteProtocol(string theMediaURL,string theMediaType)
		{
			// The scheme test is a plain substring search for "://" anywhere in the string, not
			// only at its start.
			if (theMediaURL.IndexOf("://") >= 0)
				return theMediaURL; // no need to do anythging here
			string completedMediaURL = theMediaURL;
			
			if (theMediaType == "mjpeg")
				completedMediaURL = "http://" + completedMediaURL;
			else if (theMediaType == "mpeg4" || theMediaType == "h264")
			{
				completedMediaURL = "axrtsphttp://" + completedMediaURL;
			}
			else if(theMediaType == "mpeg2-unicast") 
			{
				completedMediaURL = "http://" + completedMediaURL;
			}
			else if(theMediaType == "mpeg2-multicast") 
			{
				completedMediaURL = "axsdp://" + completedMediaURL;
			}
			// Media types that are not recognised come back unchanged and without a scheme.
			return completedMediaURL;
		}
		void Camera1_OnError(object sender, AxAXISMEDIACONTROLLib._IAxisMediaControlEvents_OnErrorEvent e)
		{
			// The error code is shown as eight uppercase hex digits, so 255 appears as 000000FF.
			System.Windows.Forms.MessageBox.Show(this, e.theErrorInfo, "Error code " + e.theErrorCode.ToString("X8"));
		}
		void MyUrlBoxTextChanged(object sender, EventArgs e)
		{
		}
		void MyTypeBoxSelectedIndexChanged(object sender, EventArgs e)
		{
 		}
		void MainFormLoad(object sender, EventArgs e)
		{
			loadInterface();
		}
		void Button2Click(object sender, EventArgs e)
		{
			
		}
		/// <summary>
		/// Dispatches on the clicked item's Name. The OPT check must come first, because every OPT
		/// name also starts with "ts". The labels and the separator match neither test, so clicking
		/// them does nothing.
		/// </summary>
		void ToolStrip1ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			
			string itemName = e.ClickedItem.Name;
			
			if(cameras!=null)numberOfActiveCameras = cameras.Count;
			
			if(itemName.EndsWith("OPT"))
			{
				this.setMainFormInterface();
			}
			else if(itemName.StartsWith("ts"))
			{
				this.setFullScreenInterface();	
			}
			
		}
		/// <summary>
		/// Rebuilds the live view. It rereads the names, disposes every existing CameraForm (its
		/// Camera first) and replaces principale. It then shows either one CameraForm for the first
		/// name or the logo when no names are configured.
		/// </summary>
		void setMainFormInterface()
		{
			scheduler = null;
			 cameraNames = ParametersReader.getCameraNames();
			if(cameras != null)
			{
				foreach(CameraForm cf in cameras)
				{
					cf.Camera.Dispose();
					cf.Dispose();
				}
			}
 			  // The list is replaced here, so the checked-box scan below finds it empty and leaves
 			  // cameraNames as read from ParametersReader.
 			  cameras =  new List<CameraForm>();
 			  cameraNum = cameraNames.Count;
			
			if(this.principale != null)
			{
				this.Controls.Remove(principale);
				principale.Controls.Remove(logoBox);
				principale.Dispose();
				principale = null;
				
			}
			
			principale = new System.Windows.Forms.Panel();
			this.principale.AutoScroll = true;
			this.principale.Location = new System.Drawing.Point(0,85);
			this.principale.Name = "principale";
			this.principale.Size = new System.Drawing.Size(screenW,screenH-50);
			this.principale.TabIndex = 2;
			
			if(cameras != null)
			{
				if(cameras.Count != 0 )
				{
					cameraNames.Clear();
					foreach(CameraForm cp in cameras)
					{
						if(cp.checkBox.Checked)
						{
							cameraNames.Add(cp.camera_name);
						}	
					}
				}					
			}
			if(cameraNames != null)
			{
				if(cameraNames.Count != 0)
				{
					this.logoBox.Visible = false;
					cameras.Clear();
					// Only cameraNames[0] gets a view: with three configured names, the panel
					// still holds a single 330x275 camera panel at (20,20).
					string name = cameraNames[0];
					CameraForm cp = new CameraForm(name,320,240);
					cp.CamPan.Size = new System.Drawing.Size(330,275);
					cp.CamPan.Location = new System.Drawing.Point(20,20);
					principale.Controls.Add(cp.CamPan);
					cameras.Add(cp);
					this.Controls.Add(principale);
				}					
			} 	
			
			// With no names, the logo fills a 600x480 box centred horizontally; for screenW 1910
			// it sits at x = 955 - 300 = 655.
			if((cameraNames == null) || (cameraNames.Count == 0))
			{
				if(logoBox == null)
				{
					logoBox.Image = new Bitmap(ParametersReader.getDir()+"/icoMini"+"/logo_zalbetor.gif");
					logoBox.Location = new Point(screenW/2-175,0);
					logoBox.Name = "logoBox";
					logoBox.Size = new Size(400,400);
					logoBox.TabIndex = 3;
					logoBox.TabStop = false;
				}
				logoBox.Image = new Bitmap(ParametersReader.getDir()+"/icoMini"+"/logo_zalbetor.gif");
				logoBox.Location = new Point(screenW/2-300,0);
				logoBox.Size = new Size(600,480);
				logoBox.Visible = true;
				principale.Controls.Add(logoBox);
				this.Controls.Add(principale);

			}
			
		}
		
		/// <summary>
		/// Collects the names of ticked cameras in list order and opens a FullScreen window with
		/// them and this form. When none are ticked, or the list is null, a warning is shown
		/// instead. An empty but non-null list shows neither a warning nor a window.
		/// </summary>
		void setFullScreenInterface()
		{
			List<String> sortedNames = new List<string>();
			
			bool atLeastOneSelected = false;
			
			if(cameras != null)
			{
				if(cameras.Count != 0)
				{
					
					foreach(CameraForm cf in cameras)
					{
						
						if(cf.checkBox.Checked)
						{
							sortedNames.Add(cf.camera_name);
							atLeastOneSelected=true;
						}
					}
					
					
					if(!(atLeastOneSelected))
					{
						string erMex = "No camera selected!\n\nIf you have already added your cameras to the system make sure you have selected at least one camera before switching to full-screen display!";
						MessageBox.Show(erMex,"Errore",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					}
				}
				
			}
			else
			{
				string erMex = "No camera selected!\n\nIf you have already added your cameras to the system make sure you have selected at least one camera before switching to full-screen display!";
						MessageBox.Show(erMex,"Errore",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
			
			if(atLeastOneSelected)
			{
				new FullScreen(sortedNames,this);
			}
			
		}
		
		/// <summary>
		/// Removes and disposes the view panel, then disposes every camera, each ActiveX Camera
		/// before its CameraForm, walking from the last camera to the first. rebuildCameras is
		/// expected to follow.
		/// </summary>
		internal void resetCameras()
		{
			
			mainDir = dir;
			if (this.principale != null)
			{
				this.Controls.Remove(principale);
				principale.Dispose();
				principale = null;
			}
			// cameras must already be non-null here, since Count is read without a check.
			int cams = cameras.Count;
			for(int i = cams-1;i>=0;i--)
			{
				
				cameras[i].Camera.Dispose();
				cameras[i].Dispose();

			}
			cameras.Clear();
			
		}
		/// <summary>
		/// Recreates principale with a CameraForm for the first stored name, without rereading
		/// ParametersReader. It then shows this form again and disposes the FullScreen instance
		/// passed in. Unlike setMainFormInterface, the camera panel sits at (0,0), and no logo is
		/// added when there are no names.
		/// </summary>
		internal void rebuildCameras(FullScreen fs)
		{
		
			principale = new System.Windows.Forms.Panel();
			this.principale.AutoScroll = true;
			this.principale.Location = new System.Drawing.Point(0,85);
			this.principale.Name = "principale";
			this.principale.Size = new System.Drawing.Size(screenW,screenH-50);
			this.principale.TabIndex = 2;
			
			if(cameraNames.Count != 0)
			{
				string name = cameraNames[0];
				CameraForm cp = new CameraForm(name,320,240);
				cp.CamPan.Size = new System.Drawing.Size(330,275);
				cp.CamPan.Location = new System.Drawing.Point(0,0);
				principale.Controls.Add(cp.CamPan);
				cameras.Add(cp);
			}
			
			this.Controls.Add(principale);
			this.Visible=true;
			fs.Dispose();
			
		}
		
		void myNotifyIcon_Click(object sender, EventArgs e)
		{
			this.setMainFormInterface();
			this.Visible=true;
		}
		
		/// <summary>
		/// Exits the message loop first and then releases the same resources as MainForm_Closed.
		/// </summary>
		void closeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			
			Application.Exit();
			
			this.Close();
			if (components != null)
			{
				components.Dispose();
			}
			base.Dispose(true);
			myNotifyIcon.Dispose();
		}
		
		/// <summary>
		/// Disposes every live camera view, last index first and each Camera before its CameraForm,
		/// before setCamera swaps in the configuration panel.
		/// </summary>
		void SchedulingToolStripMenuItemClick(object sender, EventArgs e)
		{
			
			if(cameras!= null)
			{
				if (cameras.Count > 0)
				{
					int cam_count = cameras.Count;
					for(int i = cam_count-1;i>=0;i--)
					{
						cameras[i].Camera.Dispose();
						cameras[i].Dispose();

					}
					cameras.Clear();
				}
			}
			setCamera();
		}
		
		void versionMenuItemClick(object sender,EventArgs e)
		{
			// The version text comes from ParametersReader; the one-camera limit stated here
			// matches the single CameraForm that the view code builds.
			MessageBox.Show("WelneLixTrial\n"+ParametersReader.getVersion()+"\nLicence up to 1 camera in view mode only.");
		}
		
		void ConfigurationToolStripMenuItemClick(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Replaces principale with a fresh panel that hosts a new Scheduler sized to the view
		/// area, screenW by screenH-50.
		/// </summary>
		public void setCamera()
		{
			if(this.principale != null)
			{
				this.Controls.Remove(principale);
				principale = null;
			}			
			
			this.principale = new System.Windows.Forms.Panel();
			this.principale.AutoScroll = true;

			this.principale.Location = new System.Drawing.Point(0,85);
			this.principale.Name = "principale";
			this.principale.Size = new System.Drawing.Size(screenW,screenH-50);
			this.principale.TabIndex = 2;
			
			scheduler= new Scheduler(this);
			scheduler.Location=new System.Drawing.Point(0,0);
			scheduler.initComp(screenW,screenH-50);
  			principale.Controls.Add(scheduler);
  			
  			this.Controls.Add(this.principale);
  			
  		}
		
		/// <summary>
		/// loadInterface disables the toolbar when configuration is missing; this public method
		/// turns it back on.
		/// </summary>
		public void enableToolStrip()
		{
			if(this.toolStrip1.Enabled == false)
			{
				this.toolStrip1.Enabled = true;
			}
		}
		/// <summary>
		/// Shared by the "1" and "All" Option Mode items, so both rebuild the same single-camera
		/// live view.
		/// </summary>
		void Om1Click(object sender, EventArgs e)
		{
			if(cameras != null)
			{
				numberOfActiveCameras = cameras.Count;
			}
			
			setMainFormInterface();
		}
		
		/// <summary>
		/// Same refresh as Om1Click, followed by the full-screen switch instead of the live view.
		/// </summary>
		void Fs1Click(object sender, EventArgs e)
		{
			if(cameras != null)
			{
				numberOfActiveCameras = cameras.Count;
			}
			setFullScreenInterface();
		}
		void RealTimeVisionToolStripMenuItemClick(object sender, EventArgs e)
		{
			if(cameras != null)
				{
					numberOfActiveCameras = cameras.Count;
				}
			setMainFormInterface();
		}
		
		
		void ToolStripMenuItem1Click(object sender, EventArgs e)
		{
		}
		
		public int getAdmittedCameras()
		{
		
			return admittedCamera;
		}
		
		void RegistrationToolStripMenuItemClick(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Picks the startup screen. With no welnelix.cfg the toolbar is disabled. With no camera
		/// settings or no camera names the configuration panel is shown. Otherwise the live view is
		/// built.
		/// </summary>
		public void loadInterface()
		{
			
			
			if(System.IO.File.Exists(ParametersReader.getMainDir()+"\\Conf\\welnelix.cfg") == false)
			{		
				toolStrip1.Enabled = false;
			
			}
			else if((System.IO.File.Exists(ParametersReader.getMainDir()+"\\Conf\\CameraSettings.sin") == false) || (ParametersReader.getCameraNames() == null) ||  (ParametersReader.getCameraNames().Count == 0))
			{
					mainDir = dir;
					toolStrip1.Enabled = false;
					setCamera();
			}
			else
			{	
				toolStrip1.Enabled = true;
				this.menuStrip1.Enabled=true;
				
					mainDir = dir;
					setMainFormInterface();
			}
		}
		
		/// <summary>
		/// The Tutorial is created only on the first click; later clicks do nothing because tut
		/// stays set.
		/// </summary>
		void tutorialToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(tut == null)
				tut = new Tutorial();
		}
	}
}
