// Stand-in for the Axis device discovery library (DeviceMgr), which no registry serves. It sends
// nothing onto any network: it reports the devices listed one a line ("name address") in the
// file that the environment variable DEVICEMGR_DEVICES names, and none where that is unset or
// the file is missing. Events and callback run on the caller's thread.
using System;
using System.IO;
using System.Threading.Tasks;

namespace DeviceMgr
{
	public class DiscoveredDevice
	{
		public string Name;
		public string IPAddress;
	}

	public class DiscoverEventArgs : EventArgs
	{
		public DiscoveredDevice DiscoveredDevice;
	}

	public class ProgressEventArgs : EventArgs
	{
		public int Progress;
	}

	public delegate void DiscoveryEventHandler(object sender, DiscoverEventArgs e);
	public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);

	public class Discover
	{
		public event DiscoveryEventHandler DiscoverUpdate;
		public event ProgressEventHandler ProgressUpdate;

		public IAsyncResult BeginSearchLocal(AsyncCallback callback, object state)
		{
			string file = Environment.GetEnvironmentVariable("DEVICEMGR_DEVICES");
			string[] lines = (file != null && File.Exists(file)) ? File.ReadAllLines(file) : new string[0];
			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i].Trim();
				int space = line.LastIndexOf(' ');
				if (space > 0 && DiscoverUpdate != null)
				{
					DiscoveredDevice device = new DiscoveredDevice();
					device.Name = line.Substring(0, space).Trim();
					device.IPAddress = line.Substring(space + 1);
					DiscoverEventArgs args = new DiscoverEventArgs();
					args.DiscoveredDevice = device;
					DiscoverUpdate(this, args);
				}
				if (ProgressUpdate != null)
				{
					ProgressEventArgs progress = new ProgressEventArgs();
					progress.Progress = (i + 1) * 100 / lines.Length;
					ProgressUpdate(this, progress);
				}
			}
			TaskCompletionSource<object> done = new TaskCompletionSource<object>(state);
			done.SetResult(null);
			if (callback != null)
				callback(done.Task);
			return done.Task;
		}

		public void EndSearchLocal(IAsyncResult result)
		{
		}
	}
}
