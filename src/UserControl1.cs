using System;
using System.Drawing;
using System.Windows.Forms;

namespace Video
{
	/// <summary>
	/// The camera's settings above its Programmer: one field for each key of the camera's block
	/// in CameraSettings.sin, and the Save, Find available camera and Remove camera buttons.
	/// </summary>
	public class UserControl1 : UserControl
	{
		private UserControl2 parent;
		private int indice;
		// NAME first, as getPar and readData look for the block after it.
		private string[] chiavi = {"NAME", "IP", "user", "pass", "RR", "RFR", "QoR", "ST"};
		private string[] etichette = {"Name", "IP address", "User", "Password", "Resolution", "Frame rate", "Compression", "Storage time"};
		private TextBox[] campi = new TextBox[8];

		public UserControl1(UserControl2 _parent, string nome, int ind)
		{
			parent = _parent;
			indice = ind;
			for(int i = 0; i < chiavi.Length; i++)
			{
				Label l = new Label();
				l.Text = etichette[i];
				l.Location = new Point(10 + (i % 4) * 270, 12 + (i / 4) * 35);
				l.Size = new Size(110, 20);
				campi[i] = new TextBox();
				campi[i].Name = chiavi[i];
				campi[i].Location = new Point(120 + (i % 4) * 270, 10 + (i / 4) * 35);
				campi[i].Size = new Size(140, 20);
				// A camera named "New Camera" has no saved block, so its fields start empty.
				if(!nome.Equals("New Camera"))
				{
					campi[i].Text = (i == 0) ? nome : ParametersReader.getPar(nome, chiavi[i]);
				}
				this.Controls.Add(l);
				this.Controls.Add(campi[i]);
			}
			campi[3].PasswordChar = '*';
			addButton("Save", 10, new EventHandler(save_buttonClick));
			addButton("Find available camera", 200, new EventHandler(find_buttonClick));
			addButton("Remove camera", 390, new EventHandler(remove_buttonClick));
			this.Size = new Size(1090, 115);
		}

		private void addButton(string testo, int x, EventHandler click)
		{
			Button b = new Button();
			b.Text = testo;
			b.Location = new Point(x, 80);
			b.Size = new Size(180, 25);
			b.UseVisualStyleBackColor = true;
			b.Click += click;
			this.Controls.Add(b);
		}

		void save_buttonClick(object sender, EventArgs e)
		{
			parent.SaveSettings();
		}

		void find_buttonClick(object sender, EventArgs e)
		{
			new CameraSearch().setUserControl(this);
		}

		void remove_buttonClick(object sender, EventArgs e)
		{
			WriteFile.removeCamera(indice);
			parent.getScheduler().removePage(indice);
		}

		public void setIP(string ip)
		{
			campi[1].Text = ip;
		}

		/// <summary>
		/// Writes the "#CAMERA" block with one "KEY value" line for each field, then names the tab
		/// and the Programmer after the saved name, so that its day lines land in this block.
		/// </summary>
		public void SaveData()
		{
			string dati = "#CAMERA " + indice;
			for(int i = 0; i < chiavi.Length; i++)
			{
				dati += "\n" + chiavi[i] + " " + campi[i].Text;
			}
			WriteFile.addCamera(indice, dati, campi[0].Text);
			parent.getScheduler().renamePage(indice, campi[0].Text);
			parent.getProgrammer().cameraName = campi[0].Text;
		}
	}
}
