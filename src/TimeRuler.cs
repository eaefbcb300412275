/*
 * Draws a 24-hour ruler 720 pixels wide, where each 5-pixel slot stands for ten minutes, and turns
 * the slots the user marks into time ranges. The left mouse button marks slots and the right one
 * clears them. Marked slots are kept in points as each slot's left x. Paint draws them through
 * DrawRuler, while the mouse handlers paint the changed slot straight onto the control and then
 * redraw the ticks over it. save renders the ruler into a bitmap and scans one pixel row for runs
 * of slot colour. It turns each run's start and end pixel into HH:MM at two minutes per pixel and
 * adds one Fascia per run to fasce; getFasce calls save before returning that list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Video
{
	public class TimeRuler : System.Windows.Forms.UserControl
	{
		private float HRes = 96;
		private float VRes = 96;
		private int    Calibration=2;
		private int RulerHeight;
		private int RulerWidth;
		/// <summary>
		/// Set by MouseDown and cleared by MouseUp, so MouseMove only marks or clears slots while a
		/// button is held, which lets a drag paint a row of slots.
		/// </summary>
		bool    mouse_is_down = false;
		/// <summary>
		/// Left x of each marked slot. The mouse handlers add multiples of 5, but addElement and
		/// setPoints store values exactly as given. The list may be unsorted until MouseUp or save
		/// sorts it.
		/// </summary>
		List<int> points=new List<int>();
		private Font TheFont = new Font("Verdana",6f, FontStyle.Bold);
		private Font mFont = new Font("Verdana",4f, FontStyle.Bold);
		/// <summary>
		/// The start and end hour and minute strings of the run save is handling; save writes them
		/// and addFascia reads them, so addFascia only makes sense right after save has set them.
		/// </summary>
		private string time; 
		private string startTime;
		private string os;
		private string ms;
		private string oe;
		private string me;
		/// <summary>
		/// Cleared and refilled by each save.
		/// </summary>
		private List<Fascia> fasce=new List<Fascia>();
		
		private string cameraName;

		private System.ComponentModel.Container components = null;
	
		
		public TimeRuler()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			SizeFormToRuler();
		}


		private void SizeFormToRuler()
		{
			// Resize form to ruler size
			Graphics cg = this.CreateGraphics();
			HRes = cg.DpiX;
			VRes = cg.DpiY;				
			RulerWidth = Convert.ToInt16(HRes);
			RulerHeight = Convert.ToInt16(VRes);
			cg.Dispose();
			
			// The fixed 720 by 35 size matches the 720-pixel, 24-hour scale that DrawRuler and
			// save assume.
			this.Width=720;
			this.Height=35;
			this.Left=250;
			this.Top=5;
		}

	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				TheFont.Dispose();
				mFont.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// TimeRuler
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.MaximumSize = new System.Drawing.Size(720, 35);
			this.Name = "TimeRuler";
			this.Size = new System.Drawing.Size(720, 35);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.TimeRuler_Paint);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TimeRuler_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TimeRuler_MouseDown);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TimeRuler_MouseUp);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Our OnPaint code - draws our ruler.
		/// </summary>
		private void DrawRuler(Graphics g)
		{
			// The background is filled before the border, the slots and the ticks, so the slots
			// draw over it and the ticks draw over both.
			g.FillRectangle(Brushes.PapayaWhip,0,0,720,35);
			g.DrawRectangle(Pens.Black, 0, 0, this.ClientSize.Width-1, this.ClientSize.Height-1);
			int minutes=0;
			int step=0;
			int n=0;
			if(points.Count!=0){
			for(int i=0;i<points.Count;i++)
			{
				// Each slot is 5 wide and 30 high, so it covers row y=10, the row that save
				// samples.
				g.FillRectangle(Brushes.GreenYellow,points[i],0,5,30);
			}
			}
			for (int x = 0; x < 720; x+=5)
			{
				
				// An hour mark comes every 30 pixels, six 10-minute slots, and n counts hours, so
				// x=0 is labelled 0 and x=690 is labelled 23; labels below 10 get a leading space
				// to line up.
				if(x%30==0)
				{
				g.DrawLine(Pens.Black, x, (15), x, (30));
				string hourLabel=Convert.ToString(n);
				if(n<10)
					hourLabel=" "+hourLabel;
				g.DrawString(hourLabel, TheFont, Brushes.Black,x-7,0);	
				minutes=0;
				step=0;
				n++;
				}
				else
				{
					step+=1;
					// minutes rises by 10 for each 5-pixel step within the hour. At the third step
					// (15 pixels, half an hour) it reads 30 and is printed as a label.
					if(minutes==50)
						minutes=0;
					minutes+=10;
					
					// Step 3 is 15 pixels past the hour. Because step then resets, offsets 20 and
					// 25 count as steps 1 and 2 and get short ticks.
					if(step==3)
					{
					string minutesLabel=Convert.ToString(minutes);	
					g.DrawLine(Pens.Black, x, (20), x, (30));
					g.DrawString(minutesLabel, mFont, Brushes.Black,x-5,10);	
					step=0;
					}	
					else
					{
					g.DrawLine(Pens.Black, x, (25), x, (30));
					}
				}
			}
		}
		private void TimeRuler_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			
			RulerHeight=11;
			DrawRuler(g);
			
		}
		
		public void TimeRuler_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			mouse_is_down = true;
			int a=e.X;
			Graphics g=this.CreateGraphics();
			// Snaps to the slot under the cursor: X=137 gives 137/5=27, then 27*5=135.
			a=a/5;
			a=a*5;
			if(e.Button==MouseButtons.Left)
			{
				if(!points.Contains(a))
				{
					points.Add(a);
					// Paints directly rather than invalidating, so only this slot changes; the
					// loop below redraws the ticks and labels the fill covered.
					g.FillRectangle(Brushes.GreenYellow,a,0,5,30);
						//area selezionata
				}
			}
			else
			{
				if(e.Button==MouseButtons.Right)
				{
					if(points.Contains(a))
					{
					points.Remove(a);
					// Clearing repaints the slot in the background colour.
					g.FillRectangle(Brushes.PapayaWhip,a,0,5,30);

					}
				}
			}
			
			
			int minutes=0;
			int step=0;
			int n=0;			
			for (int x = 0; x < 720; x+=5)
			{
				
				if(x%30==0)
				{
					g.DrawLine(Pens.Black, x, (15), x, (30));
					string hourLabel=Convert.ToString(n);
					if(n<10)
						hourLabel=" "+hourLabel;
					g.DrawString(hourLabel, TheFont, Brushes.Black,x-7,0);	
					minutes=0;
					step=0;
					n++;
				}
				else
				{
					step+=1;
					if(minutes==50)
						minutes=0;
					minutes+=10;
					
					if(step==3)
					{
						string minutesLabel=Convert.ToString(minutes);	
						g.DrawLine(Pens.Black, x, (20), x, (30));
						g.DrawString(minutesLabel, mFont, Brushes.Black,x-5,10);	
						step=0;
					}	
					else
					{
						g.DrawLine(Pens.Black, x, (25), x, (30));
					}
				}
			}
			g.Dispose();
		}

		/// <summary>
		/// Sorting here keeps points ordered after a drag.
		/// </summary>
		public void TimeRuler_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			mouse_is_down=false;
			points.Sort();
				
		}

		public void TimeRuler_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// e.Button must be exactly Left or Right, so with both buttons held nothing changes.
			if(mouse_is_down)
			{
				int a=e.X;
				Graphics g=this.CreateGraphics();
				a=a/5;
				a=a*5;
				if(e.Button==MouseButtons.Left)
				{
					if(!points.Contains(a))
					{
						points.Add(a);
						g.FillRectangle(Brushes.GreenYellow,a,0,5,30);
						//area selezionata
					}
				}
				else
				{
					if(e.Button==MouseButtons.Right)
					{
						if(points.Contains(a))
						{
							points.Remove(a);
							g.FillRectangle(Brushes.PapayaWhip,a,0,5,30);

						}
					}
				}
			
			
				int minutes=0;
				int step=0;
				int n=0;			
				for (int x = 0; x < 720; x+=5)
				{
					if(x%30==0)
					{
						g.DrawLine(Pens.Black, x, (15), x, (30));
						string hourLabel=Convert.ToString(n);
						if(n<10)
							hourLabel=" "+hourLabel;
						g.DrawString(hourLabel, TheFont, Brushes.Black,x-7,0);	
						minutes=0;
						step=0;
						n++;
					}
					else
					{
						step+=1;
						if(minutes==50)
							minutes=0;
						minutes+=10;
					
						if(step==3)
						{
							string minutesLabel=Convert.ToString(minutes);	
							g.DrawLine(Pens.Black, x, (20), x, (30));
							g.DrawString(minutesLabel, mFont, Brushes.Black,x-5,10);	
							step=0;
						}	
						else
						{
							g.DrawLine(Pens.Black, x, (25), x, (30));
						}
					}
				}
				g.Dispose();
			}
		}

		private void TimeRuler_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
				
		}
		public void setTime(int xs)
		{
			// Two minutes per pixel: xs=135 gives 270 minutes, h=4, m=30, so "04:30". Unlike save,
			// this does not wrap at 24 hours, so xs=720 gives "24:00".
			int x=2*xs;
			int h=x/60;
			String hh=Convert.ToString(h);
			if(h<10)
				hh="0"+hh;
			int m=x%60;
			string mm=Convert.ToString(m);
			if(m<10)
				mm="0"+mm;
			time=hh+":"+mm;

		}
		public string getTime()
		{
			return time;
		}

		public void reset()
		{
			points=new List<int>();
			this.Refresh();
		}

		public void save()
		{
			// Empties the list in place. A list handed to setFasce is stored by reference, so the
			// caller's list is emptied as well.
			fasce.RemoveRange(0,fasce.Count);
			points.Sort();
			// Sorting before deduplicating leaves points ascending with no repeats.
			points=removeDuplicates();
			Bitmap bufferBitmap = new Bitmap(this.Width,this.Height);
			Graphics bufferGraphics = Graphics.FromImage(bufferBitmap);
			
			DrawRuler(bufferGraphics);
			bool punto=false;
			int s=0;
			int e=0;
			int hours=0;
			int minutes=0;
			// i runs one column past the right edge, and that extra column reads as background, so
			// a run that reaches the edge still closes.
			for (int i = 0; i <= bufferBitmap.Width; i++)
			{
				Color pixelColor = i < bufferBitmap.Width ? bufferBitmap.GetPixel(i, 10) : Color.PapayaWhip;
				// Only alpha, blue and green are compared. punto marks being inside a run, so only
				// a run's first slot-coloured pixel sets s.
				if(pixelColor.A.Equals(Color.GreenYellow.A) && pixelColor.B.Equals(Color.GreenYellow.B) &&pixelColor.G.Equals(Color.GreenYellow.G) && !punto)
				{	
					s=i;
					punto=true;
				}
				else
				{
					// e is the first background column after the run, so end times are exclusive.
					// Example: points {100,105} fill columns 100 to 109, giving s=100 and e=110,
					// then 200 and 220 minutes, so 03:20 to 03:40. Pixels of other colours, such
					// as tick or label pixels, neither open nor close a run.
					if(pixelColor.A.Equals(Color.PapayaWhip.A) && pixelColor.B.Equals(Color.PapayaWhip.B)&&pixelColor.G.Equals(Color.PapayaWhip.G) && punto==true)
					{
				
						e=i;
						s=s*2;
						hours=s/60;
						os=Convert.ToString(hours);
						if(hours<10)
							os="0"+os;
						minutes=s%60;
						ms=Convert.ToString(minutes);
						if(minutes<10)
							ms="0"+ms;
						// A time of 24 hours or more is written as 00:00; a run ending at the
						// right edge has e=720, which is 1440 minutes.
						if(hours>=24)
						{
							os="00";
							ms="00";
						}
						
						
						
						e=e*2;
						hours=e/60;
						oe=Convert.ToString(hours);
						if(hours<10)
							oe="0"+oe;
						minutes=e%60;
						me=Convert.ToString(minutes);
						if(minutes<10)
							me="0"+me;
						if(hours>=24)
						{
							oe="00";
							me="00";
						}
						
						
						
						addFascia();
						punto=false;

					}
				}
			}
			bufferGraphics.Dispose();
			bufferBitmap.Dispose();
			
		}
		public void addFascia()
		{
			Fascia f=new Fascia(os,ms,oe,me);
			fasce.Add(f);				
		}
		public void removeFascia()
		{
				
		}
		public void aggiorna()
		{
			this.Refresh();
		}
		/// <summary>
		/// Changes the list without repainting; aggiorna shows the change.
		/// </summary>
		public void removeElement(int el)
		{
			if(points.Contains(el))
			{
				points.Remove(el);
			}
		}
		public void addElement(int el)
		{
			if(!points.Contains(el))
			{
				points.Add(el);
			}
		}

		public List<Fascia> getFasce()
		{
			// Rebuilds from points on every call, replacing whatever setFasce stored, and returns
			// the live list.
			save();
			return fasce;
		}
		public List<int> getPoints(){
			// Returns the control's own list, so changes the caller makes take effect here.
			return points;
		}
		public void setPoints(List<int> pp)
		{
			if(pp==null)
			{
				points=new List<int>();
			}
			else
			{
				// Keeps the caller's list by reference; null is replaced by an empty list.
				points=pp;
			}
			this.Refresh();
		}
		public void setFasce(List<Fascia> fasce)
		{
			this.fasce=fasce;
		}

		/// <summary>
		/// Same pixel-to-HH:MM conversion as setTime.
		/// </summary>
		public void setStartTime(int xs)
		{
			int x=2*xs;
			int h=x/60;
			String hh=Convert.ToString(h);
			if(h<10)
				hh="0"+hh;
			int m=x%60;
			string mm=Convert.ToString(m);
			if(m<10)
				mm="0"+mm;
			startTime=hh+":"+mm;

		}
		public string getStartTime()
		{
			return startTime;
		}
		public void setCameraName(string cam)
		{
			cameraName=cam;
		}

		private List<int> removeDuplicates()
		{
			// The dictionary records values already seen, so the first occurrence of each value is
			// kept and the order of points is preserved.
			Dictionary<int,int> d=new Dictionary<int,int>();
			List<int> p=new List<int>();

			foreach(int x in points)
			{
				if(!d.ContainsKey(x))
				{
					d.Add(x,0);
					p.Add(x);
				}
			}
			return p;
		}

 	}
}
