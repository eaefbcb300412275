/*
 * A Windows Forms control that lays out eight schedule rows (MONDAY to SUNDAY plus SPECIAL) for
 * one named camera, and a separate bar control that edits a list of column positions with the
 * mouse. Programmer's panels exist from construction but get their day, owner, stored points,
 * position and mouse handlers only in initComp, so initComp must run before the control is shown
 * or saved. Stored points are read with ParametersReader.readData under the keys MON through
 * SPECIAL. saveData reads the panels back through getFasce and hands one text to
 * WriteFile.writeFasce. TimeSlotBar edits the list it was given directly and then raises its own
 * mouse events for outside listeners.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Video
{
	public class Programmer : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The eight panels are created with the control but stay unconfigured and outside Controls
		/// until initComp runs.
		/// </summary>
		private PannelloOrario mon = new PannelloOrario();
		public string cameraName;
		private PannelloOrario tue = new PannelloOrario();
		private PannelloOrario wed = new PannelloOrario();
		private PannelloOrario thu = new PannelloOrario();
		private PannelloOrario fri = new PannelloOrario();
		private PannelloOrario sat = new PannelloOrario();
		private PannelloOrario sun = new PannelloOrario();
		private PannelloOrario special = new PannelloOrario();
		/// <summary>
		/// initComp appends the panels in the order MON, TUE, WED, THU, FRI, SAT, SUN, SPECIAL, one
		/// entry per panel for each call.
		/// </summary>
		private List<PannelloOrario> giorni = new List<PannelloOrario>();
		/// <summary>
		/// setPoints replaces this list as a whole rather than editing it.
		/// </summary>
		public List<int> points = new List<int>();
		
		public Programmer()
		{
			InitializeComponent();
		}
		
		private int indice;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label reset_label;
		private System.Windows.Forms.Label paste_label;
		private System.Windows.Forms.Label copy_label;
		private System.Windows.Forms.Label time_label;
		private System.Windows.Forms.Label day_label;
		private System.Windows.Forms.Button save_button;
		private System.Windows.Forms.Button add_fest_button;
		public UserControl2 parent;
		/// <summary>
		/// w and h set the control's Size directly, and ind is stored in indice. Each panel is set
		/// up with the same steps: day, owner, optional stored points, bounds, mouse handlers, then
		/// added to Controls and giorni.
		/// </summary>
		public void initComp(UserControl2 _parent, string nome, int w, int h, int ind)
		{
			indice = ind;
			
			Size = new Size(w,h);
			parent = _parent;
			cameraName = nome;
			
			this.Name = "Programmer";
			
			
			// These positions and sizes override the ones set in InitializeComponent, which runs
			// earlier from the constructor.
			day_label.Location = new Point(40, 5);
			time_label.Location = new Point(400, 5);
			copy_label.Location = new Point(870, 5);
			paste_label.Location = new Point(950, 5);
			reset_label.Location = new Point(1030, 5);
			
			day_label.Size = new Size(60, 20);
			time_label.Size = new Size(300, 20);
			copy_label.Size = new Size(60, 20);
			paste_label.Size = new Size(60, 20);
			reset_label.Size = new Size(60, 20);
			
			
			
			mon.setDay("MONDAY");
			mon.setProgrammer(this);
			// Stored points are loaded only for cameras not named exactly "New Camera". A null
			// cameraName throws a NullReferenceException here.
			if(!cameraName.Equals("New Camera"))
			{
				// The key "MON" matches the line prefix that saveData writes for this panel.
				mon.setPoints(ParametersReader.readData("MON", cameraName).getPoints());
			}
			// Rows are 45 pixels apart from y = 35, giving 35, 80, 125, 170, 215, 260, 305 and 350
			// for SPECIAL.
			mon.Location = new Point(10,35);
			mon.Size = new Size(1080,35);
			mon.MaximumSize = new Size(1240,35);
			
			// The panel's own mouse events are routed to its own handlers, so each row handles its
			// drags independently.
			mon.MouseDown += new MouseEventHandler(mon._MouseDown);
			mon.MouseUp += new MouseEventHandler(mon._MouseUp);
			mon.MouseMove += new MouseEventHandler(mon._MouseMove);
			Controls.Add(mon);
			
			giorni.Add(mon);
			
			tue.setDay("TUESDAY");
			tue.setProgrammer(this);
			if(!cameraName.Equals("New Camera"))
			{
				tue.setPoints(ParametersReader.readData("TUE", cameraName).getPoints());
			}
			tue.Location = new Point(10,80);
			tue.Size = new Size(1080,35);
			tue.MaximumSize = new Size(1240,35);
			tue.MouseDown += new MouseEventHandler(tue._MouseDown);
			tue.MouseUp += new MouseEventHandler(tue._MouseUp);
			tue.MouseMove += new MouseEventHandler(tue._MouseMove);
			Controls.Add(tue);
			
			giorni.Add(tue);
			
			wed.setDay("WEDNESDAY");
			wed.setProgrammer(this);
			if(!cameraName.Equals("New Camera"))
			{
				wed.setPoints(ParametersReader.readData("WED", cameraName).getPoints());
			}
			wed.Location = new Point(10,125);
			wed.Size = new Size(1080,35);
			wed.MaximumSize = new Size(1240,35);
			wed.MouseDown += new MouseEventHandler(wed._MouseDown);
			wed.MouseUp += new MouseEventHandler(wed._MouseUp);
			wed.MouseMove += new MouseEventHandler(wed._MouseMove);
			Controls.Add(wed);
			
			giorni.Add(wed);
			
			thu.setDay("THURSDAY");
			thu.setProgrammer(this);
			if(!cameraName.Equals("New Camera"))
			{
				thu.setPoints(ParametersReader.readData("THU", cameraName).getPoints());
			}
			thu.Location = new Point(10,170);
			thu.Size = new Size(1080,35);
			thu.MaximumSize = new Size(1240,35);
			thu.MouseDown += new MouseEventHandler(thu._MouseDown);
			thu.MouseUp += new MouseEventHandler(thu._MouseUp);
			thu.MouseMove += new MouseEventHandler(thu._MouseMove);
			Controls.Add(thu);
			
			giorni.Add(thu);
			
			fri.setDay("FRIDAY");
			fri.setProgrammer(this);
			if(!cameraName.Equals("New Camera"))
			{
				fri.setPoints(ParametersReader.readData("FRI", cameraName).getPoints());
			}
			fri.Location = new Point(10,215);
			fri.Size = new Size(1080,35);
			fri.MaximumSize = new Size(1240,35);
			fri.MouseDown += new MouseEventHandler(fri._MouseDown);
			fri.MouseUp += new MouseEventHandler(fri._MouseUp);
			fri.MouseMove += new MouseEventHandler(fri._MouseMove);
			Controls.Add(fri);
			
			giorni.Add(fri);
			
			sat.setDay("SATURDAY");
			sat.setProgrammer(this);
			if(!cameraName.Equals("New Camera"))
			{
				sat.setPoints(ParametersReader.readData("SAT", cameraName).getPoints());
			}
			sat.Location = new Point(10,260);
			sat.Size = new Size(1080,35);
			sat.MaximumSize = new Size(1240,35);
			sat.MouseDown += new MouseEventHandler(sat._MouseDown);
			sat.MouseUp += new MouseEventHandler(sat._MouseUp);
			sat.MouseMove += new MouseEventHandler(sat._MouseMove);
			Controls.Add(sat);
			
			giorni.Add(sat);
			
			sun.setDay("SUNDAY");
			sun.setProgrammer(this);
			if(!cameraName.Equals("New Camera"))
			{
				sun.setPoints(ParametersReader.readData("SUN", cameraName).getPoints());
			}
			sun.Location = new Point(10,305);
			sun.Size = new Size(1080,35);
			sun.MaximumSize = new Size(1240,35);
			sun.MouseDown += new MouseEventHandler(sun._MouseDown);
			sun.MouseUp += new MouseEventHandler(sun._MouseUp);
			sun.MouseMove += new MouseEventHandler(sun._MouseMove);
			Controls.Add(sun);
			
			giorni.Add(sun);
			
			special.setDay("SPECIAL");
			special.setProgrammer(this);
			if(!cameraName.Equals("New Camera"))
			{
				special.setPoints(ParametersReader.readData("SPECIAL", cameraName).getPoints());
			}
			special.Location = new Point(10,350);
			special.Size = new Size(1080,35);
			special.MaximumSize = new Size(1240,35);
			special.MouseDown += new MouseEventHandler(special._MouseDown);
			special.MouseUp += new MouseEventHandler(special._MouseUp);
			special.MouseMove += new MouseEventHandler(special._MouseMove);
			Controls.Add(special);
			
			giorni.Add(special);
		}
		
		void Panel1Paint(object sender, PaintEventArgs e)
		{
		}
		
		/// <summary>
		/// save_button starts disabled in InitializeComponent. The click only delegates to the
		/// parent's SaveSettings, and parent is null until initComp sets it.
		/// </summary>
		public void save_button_Click(object sender, EventArgs e)
		{
			parent.SaveSettings();
		}
		
		void add_fest_buttonClick(object sender, EventArgs e)
		{
			new GestSpecial();
		}

		/// <summary>
		/// A null argument becomes a new empty list. Otherwise the caller's list object itself is
		/// kept, so later changes the caller makes to it show up here.
		/// </summary>
		public void setPoints(List<int> pp)
		{
			if(pp == null)
			{
				points = new List<int>();
				return;
			}
			points = pp;
		}
		
		public List<int> getPoints()
		{
			return points;
		}
		
		/// <summary>
		/// Builds one line per bar in the order MON, TUE, WED, THU, FRI, SAT, SUN, SPECIAL. Each
		/// line is the key, a space, and then every getFascia string with nothing between them. The
		/// lines are joined by "\n" and replace the day lines of the camera's block.
		/// </summary>
		public void saveData()
		{
			List<Fascia> plist = new List<Fascia>();
			
			// Example: if mon returns two Fascia whose getFascia gives "a" and "b", the first line
			// is "MON ab". A panel with no Fascia gives "MON " with a trailing space.
			string outp = "MON ";
			
			plist = mon.getFasce();
			
			for(int i = 0; i < plist.Count; i++)
				outp += plist[i].getFascia();
			
			outp += "\nTUE ";
			
			plist = tue.getFasce();
			
			for(int i = 0; i < plist.Count; i++)
				outp += plist[i].getFascia();
			
			outp += "\nWED ";
			
			plist = wed.getFasce();
			
			for(int i = 0; i < plist.Count; i++)
				outp += plist[i].getFascia();
			
			outp += "\nTHU ";
			
			plist = thu.getFasce();
			
			for(int i = 0; i < plist.Count; i++)
				outp += plist[i].getFascia();
			
			outp += "\nFRI ";
			
			plist = fri.getFasce();
			
			for(int i = 0; i < plist.Count; i++)
				outp += plist[i].getFascia();

			outp += "\nSAT ";
			
			plist = sat.getFasce();
			
			for(int i = 0; i < plist.Count; i++)
				outp += plist[i].getFascia();
			
			outp += "\nSUN ";
			
			plist = sun.getFasce();
			
			for(int i = 0; i < plist.Count; i++)
				outp += plist[i].getFascia();
			
			outp += "\nSPECIAL ";
			
			plist = special.getFasce();
			
			for(int i = 0; i < plist.Count; i++)
				outp += plist[i].getFascia();
			
			// The whole eight-line text goes out in one call, keyed by cameraName.
			WriteFile.writeFasce(cameraName, outp);
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.add_fest_button = new System.Windows.Forms.Button();
			this.save_button = new System.Windows.Forms.Button();
			this.day_label = new System.Windows.Forms.Label();
			this.time_label = new System.Windows.Forms.Label();
			this.copy_label = new System.Windows.Forms.Label();
			this.paste_label = new System.Windows.Forms.Label();
			this.reset_label = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// add_fest_button
			//
			this.add_fest_button.Location = new System.Drawing.Point(102, 442);
			this.add_fest_button.Name = "add_fest_button";
			this.add_fest_button.Size = new System.Drawing.Size(137, 23);
			this.add_fest_button.TabIndex = 9;
			this.add_fest_button.Text = "Add festivity";
			this.add_fest_button.UseVisualStyleBackColor = true;
			this.add_fest_button.Click += new System.EventHandler(this.add_fest_buttonClick);
			//
			// save_button
			//
			this.save_button.Enabled = false;
			this.save_button.Location = new System.Drawing.Point(368, 442);
			this.save_button.Name = "save_button";
			this.save_button.Size = new System.Drawing.Size(75, 23);
			this.save_button.TabIndex = 10;
			this.save_button.Text = "Save";
			this.save_button.UseVisualStyleBackColor = true;
			this.save_button.Click += new System.EventHandler(this.save_button_Click);
			//
			// day_label
			//
			this.day_label.Font = new System.Drawing.Font("Verdana", 8.25F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)), System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.day_label.Location = new System.Drawing.Point(14, 4);
			this.day_label.Name = "day_label";
			this.day_label.Size = new System.Drawing.Size(100, 23);
			this.day_label.TabIndex = 11;
			this.day_label.Text = "Day";
			//
			// time_label
			//
			this.time_label.Font = new System.Drawing.Font("Verdana", 8.25F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)), System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.time_label.Location = new System.Drawing.Point(140, 4);
			this.time_label.Name = "time_label";
			this.time_label.Size = new System.Drawing.Size(200, 23);
			this.time_label.TabIndex = 12;
			this.time_label.Text = "Time schedule";
			//
			// copy_label
			//
			this.copy_label.Font = new System.Drawing.Font("Verdana", 8.25F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)), System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.copy_label.Location = new System.Drawing.Point(368, 4);
			this.copy_label.Name = "copy_label";
			this.copy_label.Size = new System.Drawing.Size(100, 23);
			this.copy_label.TabIndex = 13;
			this.copy_label.Text = "Copy";
			//
			// paste_label
			//
			this.paste_label.Font = new System.Drawing.Font("Verdana", 8.25F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)), System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.paste_label.Location = new System.Drawing.Point(475, 4);
			this.paste_label.Name = "paste_label";
			this.paste_label.Size = new System.Drawing.Size(100, 23);
			this.paste_label.TabIndex = 14;
			this.paste_label.Text = "Paste";
			//
			// reset_label
			//
			this.reset_label.Font = new System.Drawing.Font("Verdana", 8.25F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)), System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.reset_label.Location = new System.Drawing.Point(581, 0);
			this.reset_label.Name = "reset_label";
			this.reset_label.Size = new System.Drawing.Size(100, 23);
			this.reset_label.TabIndex = 15;
			this.reset_label.Text = "Reset";
			//
			// button1
			//
			this.button1.Enabled = false;
			this.button1.Location = new System.Drawing.Point(581, 442);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(256, 23);
			this.button1.TabIndex = 16;
			this.button1.Text = "Copy weekly schedule to..";
			this.button1.UseVisualStyleBackColor = true;
			//
			// Programmer
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.Controls.Add(this.button1);
			this.Controls.Add(this.reset_label);
			this.Controls.Add(this.paste_label);
			this.Controls.Add(this.copy_label);
			this.Controls.Add(this.time_label);
			this.Controls.Add(this.day_label);
			this.Controls.Add(this.save_button);
			this.Controls.Add(this.add_fest_button);
			this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximumSize = new System.Drawing.Size(1280, 469);
			this.MinimumSize = new System.Drawing.Size(600, 500);
			this.Name = "Programmer";
			this.Size = new System.Drawing.Size(1040, 500);
			this.ResumeLayout(false);
		}
		#endregion
	}

/// <summary>
/// Bar control whose inner panel adds or removes X positions in a points list as the mouse is
/// pressed and dragged.
/// </summary>
public class TimeSlotBar : UserControl
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Panel panel1;
	/// <summary>
	/// start and stop hold the X of the last press and the last release on panel1.
	/// </summary>
	private int start;
	private int stop;
	private List<int> points;
	

	public TimeSlotBar(List<int> ps)
	{
		// The list is kept by reference, so mouse edits are visible to whoever passed it in.
		points = ps;
		InitializeComponent();
	}
	
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if(disposing) {
			if(components != null) {
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
	
	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
		this.panel1 = new System.Windows.Forms.Panel();
		this.SuspendLayout();
		//
		// panel1
		//
		this.panel1.Location = new System.Drawing.Point(0, 0);
		this.panel1.Name = "panel1";
		this.panel1.Size = new System.Drawing.Size(717, 40);
		this.panel1.TabIndex = 0;
		this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
		this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
		this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
		//
		// TimeSlotBar
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.panel1);
		this.Name = "TimeSlotBar";
		this.Size = new System.Drawing.Size(720, 40);
		this.ResumeLayout(false);
	}
	#endregion
	
	/// <summary>
	/// Walks every pixel column from 0 to panel1.Width - 1 (0 to 716 at the designer size) and
	/// draws a 30-pixel line: black where the column is in points, OrangeRed elsewhere. It draws on
	/// the control's surface through CreateGraphics, so the next repaint of the control replaces
	/// it.
	/// </summary>
	private void DrawBar() 
	{
		Graphics g = this.CreateGraphics();
		for(int i = 0; i < panel1.Width; i++) 
		{
			if(points.Contains(i))
			{
				g.DrawLine(Pens.Black, i, 0, i, 30);
			}
			else
			{
				g.DrawLine(Pens.OrangeRed, i, 0, i, 30);
			}
		}
	}
	
	void panel1_MouseDown(object sender, MouseEventArgs e)
	{
		// start is recorded before the button check, so it is set for every button.
		start = e.X;

		// MouseButtons is a flags enum, so only a plain left press gives "Left". Pressing Left and
		// Right together gives "Left, Right" and is treated as erase.
		if(e.Button.ToString().Equals("Left"))
		{
			// The Contains check keeps each column in the list at most once.
			if(!points.Contains(e.X))
			{
				points.Add(e.X);
			}
		}
		else{
			if(points.Contains(e.X))
			{
				points.Remove(e.X);
			}
		}
		// Raises this control's MouseDown only after the list is updated, so listeners see the new
		// points.
		OnMouseDown(e);
	}
	
	void panel1_MouseUp(object sender, MouseEventArgs e)
	{
		
		stop = e.X;
		OnMouseUp(e);
	}
	
	/// <summary>
	/// Only the columns where move events arrive are marked, so a fast drag can leave gaps. Any
	/// button other than Left counts as erase; a move with no button changes nothing.
	/// </summary>
	void panel1_MouseMove(object sender, MouseEventArgs e)
	{		
		if(e.Button.ToString().Equals("Left"))
		{
			// While dragging, X can fall outside the panel, for example -5 or 717 at width 717.
			// Such values are skipped, so the list holds only columns from 0 to Width - 1.
			if(!points.Contains(e.X) && e.X >= 0 && e.X < panel1.Width)
			{
				points.Add(e.X);
			}
		}else if(!e.Button.ToString().Equals("None")){
			if(points.Contains(e.X))
			{
				points.Remove(e.X);
			}
		}
		
		// Forwarded after the edit, as in the mouse-down handler.
		OnMouseMove(e);
	}
	
	/// <summary>
	/// Returns the same list object passed to the constructor, including every mouse edit.
	/// </summary>
	public List<int> getPoints()
	{
		return points;
	}
}

}
