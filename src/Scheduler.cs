/*
 * Hosts a tab control whose pages each hold a UserControl2, which receives this Scheduler through
 * setScheduler. The constructor sizes the control from the primary screen's working area. It then
 * builds a blank page, or, when saved camera settings exist, a page for the first stored camera
 * name. Tabs are owner-drawn by tabControl1_DrawItem, which marks the page titled Add Camera in
 * red. SaveSettings stores the first UserControl2's data and re-enables the main form's tool
 * strip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Video
{
	public partial class Scheduler : UserControl
	{
		private int screenW;
		private int screenH;
		private TabControl tabControl1;
		private List<TabPage> cameraPages = new List<TabPage>();
		private List<UserControl2> u2s = new List<UserControl2>();
		/// <summary>
		/// Not assigned in this class, so it stays 0, and the tab indexes and the
		/// cameraPages[count] lookups all use the first entry.
		/// </summary>
		private int count;
		private Report report = Report.Instance;
		private MainForm mf;
		private Rectangle tabArea;
		private RectangleF tabTextArea;
		
		public Scheduler(MainForm m)
		{
			mf = m;
			Assembly assembly = Assembly.GetEntryAssembly();
			string cameraDir = Path.GetDirectoryName(assembly.Location);
			screenH = Screen.PrimaryScreen.WorkingArea.Height;
			screenW = Screen.PrimaryScreen.WorkingArea.Width;
			this.InitializeComponent();
			// The control and each UserControl2 get the working-area height less 155 pixels; on a
			// 1080-pixel working area that is 925.
			this.Size = new Size(screenW, screenH - 155);
			this.ClientSize = new Size(screenW, screenH - 155);
			//Configurazione del chooser
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabControl1.Location = new System.Drawing.Point(4, 4);
			this.tabControl1.Name = "Camera Control";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(screenW, screenH - 155);
			
			this.tabControl1.TabIndex = 0;
			this.tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
			tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
			// Without the settings file, or when it lists no camera names, a single blank page
			// titled New Camera is created. Otherwise only camNames[0] gets a page.
			if (!File.Exists(cameraDir + "\\Conf\\CameraSettings.sin"))
			{
				addTabPage();
				cameraPages[count].Text = "New Camera";
			}
			else
			{
				List<String> camNames = ParametersReader.getCameraNames();
				if (camNames == null || camNames.Count == 0)
				{
					addTabPage();
					cameraPages[count].Text = "New Camera";
				}
				else
				{
					TabPage tp = new TabPage();
					tp.Location = new System.Drawing.Point(4, 22);
					tp.Name = "tabPage1";
					tp.Padding = new System.Windows.Forms.Padding(3);
					tp.Size = new System.Drawing.Size(192, 74);
					tp.TabIndex = count;
					tp.Text = camNames[0];
					tp.UseVisualStyleBackColor = true;
					UserControl2 u2 = new UserControl2();
					u2.setScheduler(this);
					u2.BackColor = Color.SteelBlue;
					u2.initProgrammer(camNames[0], screenW, screenH - 155, count);
					u2s.Add(u2);
					tp.Controls.Add(u2);
					cameraPages.Add(tp);
					this.tabControl1.Controls.Add(tp);
				}
			}
			this.Controls.Add(this.tabControl1);
			
			//
			// Scheduler
			//
			this.Name = "Scheduler";
			// This replaces the working-area size set at the start; initComp sets a new size from
			// a given width and height.
			this.Size = new System.Drawing.Size(1099, 349);
			tabControl1.ResumeLayout(false);
		}

		public void initComp(int w, int h)
		{
			for (int i = 0; i < cameraPages.Count; i++)
			{
				cameraPages[i].Size = new Size(w, h);
			}
			// The control and the tab control are two pixels narrower than the pages, which get
			// the full w by h.
			this.Size = new Size(w - 2, h);
			tabControl1.Size = new Size(w - 2, h);
		}

		void Panel2Paint(object sender, PaintEventArgs e)
		{
		}
		
		void Label1Click(object sender, EventArgs e)
		{
		}
		void Label2Click(object sender, EventArgs e)
		{
		}
		void Label3Click(object sender, EventArgs e)
		{
		}

		public void addTabPage()
		{
			TabPage tp = new TabPage();
			tp.Location = new System.Drawing.Point(4, 22);
			tp.Name = "tabPage";
			tp.Padding = new System.Windows.Forms.Padding(3);
			tp.TabIndex = count;
			tp.Text = "Add Camera";
			tabControl1.ShowToolTips = true;
			tp.UseVisualStyleBackColor = true;
			UserControl2 u2 = new UserControl2();
			u2.BackColor = Color.SteelBlue;
			u2.initProgrammer("New Camera", screenW, screenH - 155, count);
			u2.setScheduler(this);
			u2s.Add(u2);
			tp.Controls.Add(u2);
			cameraPages.Add(tp);
			this.tabControl1.Controls.Add(tp);
			tabArea = tabControl1.GetTabRect(0);
			tabTextArea = tabControl1.GetTabRect(0);

		}

		private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
		{
			var tabpg = tabControl1.TabPages[e.Index];
			var tabArea = tabControl1.GetTabRect(e.Index);

			var tabTextColour = new SolidBrush(Color.White);
			var tabTextColour2 = new SolidBrush(Color.Blue);
			var sf = new StringFormat();

			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;

			var currentTabPage = tabpg.Text;
			if (currentTabPage.Equals("Add Camera"))
			{
				tabTextColour.Color = Color.White;
				tabTextColour2.Color = Color.Red;
				// The Add Camera tab gets red text and a rectangle grown by 2 pixels on each side,
				// making it 4 pixels wider and taller.
				tabArea.Inflate(2, 2);
			}
			// Rotate text when the tabs are left or right aligned
			if (this.tabControl1.Alignment == TabAlignment.Left || this.tabControl1.Alignment == TabAlignment.Right)
			{
				float RotateAngle = 90;

				if (this.tabControl1.Alignment == TabAlignment.Left)
					RotateAngle = 270;

				var TranslatePoint = new PointF(tabArea.Left + (tabArea.Width / 2), tabArea.Top + (tabArea.Height / 2));

				e.Graphics.TranslateTransform(TranslatePoint.X, TranslatePoint.Y);
				e.Graphics.RotateTransform(RotateAngle);
				// After the origin moves to the tab centre and rotates, width and height swap and
				// the rectangle is centred on the origin. A 100 by 20 tab becomes (-10, -50, 20,
				// 100), which the rotation maps back onto the 100 by 20 area on screen.
				tabArea = new Rectangle(-(tabArea.Height / 2), -(tabArea.Width / 2), tabArea.Height, tabArea.Width);
			}
			// Fill in background of tab
			e.Graphics.FillRectangle(tabTextColour, tabArea);
			// Write current tab text
			e.Graphics.DrawString(tabpg.Text, e.Font, tabTextColour2, tabArea, sf);
			// The transform is reset so the rotation does not carry over to later drawing on the
			// same Graphics. The brushes and the format are created and disposed on every call.
			e.Graphics.ResetTransform();
			tabTextColour.Dispose();
			tabTextColour2.Dispose();
			sf.Dispose();
		}

		public void renamePage(int num, string nome)
		{
			this.tabControl1.TabPages[num].Text = nome;
		}

		void ComboBox1SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		public void SaveSettings()
		{
			// Only u2s[0] is saved, through its UserControl1 and its programmer, before the tool
			// strip is enabled again.
			u2s[0].getUserControl1().SaveData();
			u2s[0].getProgrammer().saveData();
			mf.enableToolStrip();
		}

		public void removePage(int index)
		{
			this.tabControl1.Select();
			// index refers to the tab control's current pages, while cameraPages and u2s keep
			// their entries.
			this.tabControl1.Controls.RemoveAt(index);
			this.Validate();
		}
	}
}
