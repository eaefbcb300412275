using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Video
{
	/// <summary>
	/// One day's bar in the Programmer: the day's name, its TimeRuler and the Copy, Paste and
	/// Reset buttons under the Programmer's column labels. The Programmer's points are the
	/// clipboard between days.
	/// </summary>
	public class PannelloOrario : UserControl
	{
		private Label giorno = new Label();
		private TimeRuler ruler = new TimeRuler();
		private Programmer programmer;

		public PannelloOrario()
		{
			giorno.Location = new Point(5, 10);
			giorno.Size = new Size(110, 20);
			ruler.Left = 120;
			this.Controls.Add(giorno);
			this.Controls.Add(ruler);
			addButton("Copy", 860, new EventHandler(copy_buttonClick));
			addButton("Paste", 940, new EventHandler(paste_buttonClick));
			addButton("Reset", 1020, new EventHandler(reset_buttonClick));
			this.Size = new Size(1080, 35);
		}

		private void addButton(string testo, int x, EventHandler click)
		{
			Button b = new Button();
			b.Text = testo;
			b.Location = new Point(x, 5);
			b.Size = new Size(60, 25);
			b.UseVisualStyleBackColor = true;
			b.Click += click;
			this.Controls.Add(b);
		}

		public void setDay(string day)
		{
			giorno.Text = day;
		}

		public void setProgrammer(Programmer p)
		{
			programmer = p;
		}

		public void setPoints(List<int> pp)
		{
			ruler.setPoints(pp);
		}

		public List<Fascia> getFasce()
		{
			return ruler.getFasce();
		}

		void copy_buttonClick(object sender, EventArgs e)
		{
			programmer.setPoints(new List<int>(ruler.getPoints()));
		}

		void paste_buttonClick(object sender, EventArgs e)
		{
			ruler.setPoints(new List<int>(programmer.getPoints()));
		}

		void reset_buttonClick(object sender, EventArgs e)
		{
			ruler.reset();
		}

		/// <summary>
		/// The bar's mouse events are handed on to the ruler at the same point of the screen.
		/// </summary>
		private MouseEventArgs suRuler(MouseEventArgs e)
		{
			return new MouseEventArgs(e.Button, e.Clicks, e.X - ruler.Left, e.Y - ruler.Top, e.Delta);
		}

		public void _MouseDown(object sender, MouseEventArgs e)
		{
			ruler.TimeRuler_MouseDown(sender, suRuler(e));
		}

		public void _MouseMove(object sender, MouseEventArgs e)
		{
			ruler.TimeRuler_MouseMove(sender, suRuler(e));
		}

		public void _MouseUp(object sender, MouseEventArgs e)
		{
			ruler.TimeRuler_MouseUp(sender, suRuler(e));
		}
	}
}
