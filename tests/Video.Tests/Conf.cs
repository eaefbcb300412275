using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Video.Tests
{
	/// <summary>
	/// The Conf/ folder beside the test exe, where the program reads and writes, and reflection on
	/// the forms' private parts.
	/// </summary>
	static class Conf
	{
		public static string Dir { get { return ParametersReader.getDir(); } }

		public static void Reset()
		{
			File.Delete(Path.Combine(Dir, "Conf", "CameraSettings.sin"));
			File.WriteAllText(Path.Combine(Dir, "Conf", "Festivities.sin"), "");
		}

		public static string Read(string file)
		{
			return File.ReadAllText(Path.Combine(Dir, "Conf", file));
		}

		/// <summary>
		/// A camera saved as the Camera Configuration saves it.
		/// </summary>
		public static void SaveCamera(string name, string ip)
		{
			WriteFile.addCamera(0, "#CAMERA 0\nNAME " + name + "\nIP " + ip + "\nuser admin\npass pw\nRR 640x480\nRFR 15\nQoR 30\nST 7", name);
		}

		public static T Get<T>(object o, string field)
		{
			return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		public static object Call(object o, string method, params object[] args)
		{
			return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(o, args);
		}

		public static List<T> All<T>(Control c) where T : Control
		{
			List<T> found = new List<T>();
			foreach (Control child in c.Controls)
			{
				if (child is T)
					found.Add((T)child);
				found.AddRange(All<T>(child));
			}
			return found;
		}
	}
}
