/*
 * Exercises CameraSettings.sin directly through ParametersReader and WriteFile. Cameras are blocks
 * headed by "#CAMERA n" that can be found by name, by position or by number, with day lines
 * written by writeFasce. Removing a block renumbers the ones after it, and a missing file gives
 * empty, null or zero results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Video.Tests
{
	public class SettingsFileTests
	{
		[Fact]
		public void ReadersFindEachCameraAndRemovalRenumbersTheBlocksAfterIt()
		{
			Conf.Reset();
			Conf.SaveCamera("Ingresso", "127.0.0.1");
			WriteFile.addCamera(1, "#CAMERA 1\nNAME Cortile\nIP 127.0.0.2\nuser u\npass p\nRR 320x240\nRFR 5\nQoR 50\nST 3", "Cortile");
			// writeFasce takes a line for each of the seven days plus SPECIAL, and a key followed
			// by nothing means no bands.
			WriteFile.writeFasce(1, "MON [10:00-11:00]\nTUE \nWED \nTHU \nFRI \nSAT \nSUN \nSPECIAL ");

			Assert.Equal(2, ParametersReader.getNumCameraRegistered());
			Assert.Equal(2, ParametersReader.readData().Count);
			Assert.Equal(1, ParametersReader.getIndex("Cortile"));
			Assert.Equal("127.0.0.2", ParametersReader.getIpByName("Cortile"));
			Assert.Equal("320x240", ParametersReader.getParByIndex("RR", 1));
			// The band 10:00 to 11:00 reads back as six points from 300 to 325: 10:00 is pixel 300
			// at two minutes a pixel, and points are 5 pixels apart.
			Assert.Equal(new List<int> {300, 305, 310, 315, 320, 325}, ParametersReader.readData("MON", 1).getPoints());
			Assert.Empty(ParametersReader.readData("MON", 0).getPoints());

			ParameterizedCamera cortile = new ParameterizedCamera("Cortile");
			Assert.Equal("127.0.0.2", cortile.ip);
			Assert.Equal("5", cortile.framerate);
			List<CameraDateRecords> records = new List<CameraDateRecords> {
				new CameraDateRecords(cortile, new DateTime(2026, 12, 13, 10, 0, 0), new DateTime(2026, 12, 13, 11, 0, 0)),
				new CameraDateRecords(new ParameterizedCamera("Ingresso"), new DateTime(2026, 12, 13, 8, 0, 0), new DateTime(2026, 12, 13, 12, 0, 0))};
			// Sorting puts the Ingresso record first, which starts earlier and ends later; name
			// order would have put Cortile first.
			records.Sort();
			Assert.Equal("Ingresso", records[0].getNome());

			// Removing block 0 renumbers Cortile to 0, and its day lines move with it.
			WriteFile.removeCamera(0);
			Assert.Equal(new List<string> {"Cortile"}, ParametersReader.getCameraNames());
			Assert.Equal("127.0.0.2", ParametersReader.getParByIndex("IP", 0));
			Assert.Equal(new List<int> {300, 305, 310, 315, 320, 325}, ParametersReader.readData("MON", 0).getPoints());
		}

		[Fact]
		public void CameraNumbersAreMatchedWholeAndLaterBlocksAreCounted()
		{
			Conf.Reset();
			Conf.SaveCamera("Ingresso", "127.0.0.1");
			// Numbers are matched whole, so asking for block 1 must not find block 11, which is
			// written first.
			WriteFile.addCamera(11, "#CAMERA 11\nNAME Undici\nIP 127.0.0.11", "Undici");
			WriteFile.addCamera(1, "#CAMERA 1\nNAME Uno\nIP 127.0.0.12", "Uno");
			WriteFile.writeFasce(1, "MON [10:00-11:00]\nTUE \nWED \nTHU \nFRI \nSAT \nSUN \nSPECIAL ");
			Assert.Equal(new List<string> {"Ingresso", "Undici", "Uno"}, ParametersReader.getCameraNames());
			// getIndex gives the position in the file, here 2, while getParByIndex and readData
			// look up the block number, here 1.
			Assert.Equal(2, ParametersReader.getIndex("Uno"));
			Assert.Equal("127.0.0.12", ParametersReader.getParByIndex("IP", 1));
			Assert.Empty(ParametersReader.readData("MON", 11).getPoints());

			WriteFile.removeCamera(1);
			Assert.Equal(new List<string> {"Ingresso", "Undici"}, ParametersReader.getCameraNames());
		}

		[Fact]
		public void AMissingOrUnwritableFileGivesEmptyResultsAndChangesNothing()
		{
			Conf.Reset();
			string settings = Path.Combine(Conf.Dir, "Conf", "CameraSettings.sin");
			// With no file, the readers return an empty list, null, an empty string or 0, and the
			// WriteFile calls that follow do not create the file.
			Assert.Empty(ParametersReader.readData());
			Assert.Null(ParametersReader.readData("MON", 0));
			Assert.Null(ParametersReader.readData("MON", "Ingresso"));
			Assert.Equal("", ParametersReader.getIpByName("Ingresso"));
			Assert.Equal("", ParametersReader.getPar("Ingresso", "IP"));
			Assert.Equal("", ParametersReader.getParByIndex("IP", 0));
			Assert.Equal(0, ParametersReader.getIndex("Ingresso"));
			WriteFile.removeCamera(0);
			WriteFile.writeFasce("Ingresso", "MON ");
			Assert.False(File.Exists(settings));
			File.Delete(Path.Combine(Conf.Dir, "Conf", "Festivities.sin"));
			Assert.Empty(ParametersReader.readDates());

			// A folder in the settings file's place makes the save fail, and it must return
			// without throwing.
			Directory.CreateDirectory(settings);
			try
			{
				Conf.SaveCamera("Ingresso", "127.0.0.1");
			}
			finally
			{
				Directory.Delete(settings);
			}
		}
	}
}
