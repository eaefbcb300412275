#region Using directives

using System.Collections.Generic;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Security;

#endregion
namespace Video {
	/// <summary>
	/// Description of GestSpecial.
	/// </summary>
	public class GestSpecial:Form {
		List<RadioButton> radios=new List<RadioButton>();
		List<string> date = new List<string>();
		
		public GestSpecial() {
			InitializeComponent();
			date = ParametersReader.readDates();
			foreach(string d in date) {
				RadioButton tmp=new RadioButton();
				tmp.Text=d;
				// Options stack 30 pixels apart from y 230, so the third one (Count 2) sits at y
				// 290.
				tmp.Location=new Point(20,230+radios.Count*30);
				tmp.Size=new Size(330,25);
				tmp.Click += new EventHandler(_buttonClick);
				// The control's Name is the date text so _buttonClick can remove it with
				// Controls.RemoveByKey.
				tmp.Name=d;
				radios.Add(tmp);
				this.Controls.Add(tmp);
			}
			this.Visible = true;
		}
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MonthCalendar monthCalendar1;
		private System.Windows.Forms.Button button1;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		void _buttonClick(object sender, EventArgs e)
		{
			RadioButton btn=(RadioButton) sender;
			string d=btn.Text;
			// The option is removed even when its text is no longer in the list.
			if(date.Contains(d)) {
				date.Remove(d);
				WriteFile.rimuoviFestivita(d);
			}
			foreach (RadioButton r in radios)  {
					if(r.Name.Equals(d)) {
						this.Controls.RemoveByKey(d);
						// The break is required: removing from radios while the foreach is still
						// enumerating it would throw on the next step.
						radios.Remove(r);
						break;
					}
			}
		}
		
		#region Windows Forms Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// monthCalendar1
			// 
			this.monthCalendar1.CalendarDimensions = new System.Drawing.Size(2, 1);
			this.monthCalendar1.Location = new System.Drawing.Point(20, 45);
			this.monthCalendar1.Name = "monthCalendar1";
			this.monthCalendar1.TabIndex = 0;
			this.monthCalendar1.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.MonthCalendar1DateChanged);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(68, 212);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(251, 23);
			this.button1.TabIndex = 1;
			this.button1.Text = "Add selected date to festivities";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.Button1Click);
			// 
			// GestSpecial
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(410, 337);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.monthCalendar1);
			this.Name = "GestSpecial";
			this.Text = "GestSpecial";
			this.ResumeLayout(false);
		}
		#endregion
		
		private void Button1Click(object sender, EventArgs e)
		{
			addDate();
		}
		
		void MonthCalendar1DateChanged(object sender, DateRangeEventArgs e)
		{
			
		}
		
		
		public void addDate()
		{
			DateTime d1=monthCalendar1.SelectionStart;
			DateTime d2=monthCalendar1.SelectionEnd;
			// ToShortDateString follows the current culture. A single day gives the same date
			// twice, separated by a space.
			string interval=d1.Date.ToShortDateString();	
			interval+=" ";
			interval+=d2.Date.ToShortDateString();
			if(d1.Equals(d2)) {
				if(!date.Contains(interval)) {
					RadioButton tmp=new RadioButton();
					tmp.Text=interval;
					tmp.Location=new Point(20,230+radios.Count*30);
					tmp.Size=new Size(330,25);
					tmp.Click += new EventHandler(_buttonClick);
					tmp.Name=tmp.Text;
					radios.Add(tmp);
					this.Controls.Add(tmp);
					date.Add(interval);
					WriteFile.aggiungiFestivita(interval);
				}
			}
				else{
					TimeSpan timeSpan=d2.Subtract(d1);
					// Days counts whole days from start to end, so a selection from the 1st to the
					// 4th runs the loop 4 times: 1st, 2nd, 3rd, 4th. Each day is listed as a single
					// day is, its date twice.
					int dayCount=timeSpan.Days;
					DateTime d3=d1;
					for(int i=0;i<=dayCount;i++)
					{
						string current=d3.Date.ToShortDateString()+" "+d3.Date.ToShortDateString();
						d3=d3.AddDays(1);
						if(!date.Contains(current)) {
							RadioButton tmp=new RadioButton();
							tmp.Text=current;
							tmp.Location=new Point(20,230+radios.Count*30);
							tmp.Size=new Size(330,25);
							tmp.Click += new EventHandler(_buttonClick);
							tmp.Name=tmp.Text;
							radios.Add(tmp);
							this.Controls.Add(tmp);
							date.Add(current);
							WriteFile.aggiungiFestivita(current);}
					}
				}
		}
	}
}
