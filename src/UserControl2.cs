/*
 * Holds one camera's tab in the Scheduler: initProgrammer builds the settings panel and places the
 * Programmer below it. setScheduler must run before Save or Remove camera is used, because both
 * reach the Scheduler through getScheduler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Video
{
	/// <summary>
	/// The content of a camera's tab in the Scheduler: its UserControl1 above its Programmer.
	/// </summary>
	public class UserControl2 : UserControl
	{
		private Scheduler scheduler;
		private UserControl1 userControl1;
		private Programmer programmer;

		public void setScheduler(Scheduler s)
		{
			scheduler = s;
		}

		public Scheduler getScheduler()
		{
			return scheduler;
		}

		public void initProgrammer(string nome, int w, int h, int ind)
		{
			userControl1 = new UserControl1(this, nome, ind);
			userControl1.Location = new Point(0, 0);
			programmer = new Programmer();
			// The Programmer gets whatever height the settings panel leaves; with h 600 and the
			// panel's 115, that is 485.
			programmer.initComp(this, nome, w, h - userControl1.Height, ind);
			programmer.Location = new Point(0, userControl1.Height);
			this.Size = new Size(w, h);
			this.Controls.Add(userControl1);
			this.Controls.Add(programmer);
		}

		public UserControl1 getUserControl1()
		{
			return userControl1;
		}

		public Programmer getProgrammer()
		{
			return programmer;
		}

		public void SaveSettings()
		{
			scheduler.SaveSettings();
		}
	}
}
