/*
 * Reads the program's configuration from text files in a Conf folder beside the program: camera
 * settings in CameraSettings.sin, a list of dates in Festivities.sin and licence fields in
 * init.sin. Each reader opens its file afresh, scans it line by line for fixed prefixes, and keeps
 * no state between calls, so the methods can be called in any order. Camera lines form blocks that
 * are found either by a "#CAMERA" header ending in a number or by a NAME line ending in the camera
 * name, and some readers end a block at a line ending in ten asterisks. Time ranges written as
 * "[start-end]" groups become TimeSlot objects. Read errors are swallowed: the CameraSettings.sin
 * and Festivities.sin readers return what they had gathered, while the init.sin readers call
 * themselves again.
 */
namespace Video
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Text;

    public class ParametersReader
    {
        /// <summary>
        /// The class has no fields and every other member is static, so an instance carries
        /// nothing.
        /// </summary>
        public ParametersReader()
        {
        }

        /// <summary>
        /// Unlike getDir, this result keeps the trailing separator. Do not add another one when
        /// appending a file name.
        /// </summary>
        public static string getMainDir()
        {
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            string location  =  entryAssembly.Location;
            // LastIndexOf finds the final separator and the +1 keeps it in the result; if the
            // location held no separator, -1 + 1 gives a length of 0 and the result is an empty
            // string.
            string str = location.Substring(0, location.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            return str;
        }

        public static string getVersion()
        {
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            AssemblyName assemblyName = AssemblyName.GetAssemblyName(entryAssembly.Location);
            return assemblyName.Version.ToString();
        }

        /// <summary>
        /// Builds one AdvancedCamera for each NAME line, in file order, and applies each IP line to
        /// the camera named most recently; the day lines are parsed into TimeSlot objects as the
        /// loop goes. A missing file or any exception while reading ends the loop through the
        /// catch, and the cameras built up to that point are returned.
        /// </summary>
        public static List<AdvancedCamera> readData()
        {
            List<AdvancedCamera> list = new List<AdvancedCamera>();
            // Holds the camera from the latest NAME line, so every IP line refers back to it; an
            // IP line that comes before any NAME line finds it null, the call throws, and parsing
            // ends in the catch.
            AdvancedCamera item = null;
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            string location  =  entryAssembly.Location;
            string dir = location.Substring(0, location.LastIndexOf(Path.DirectorySeparatorChar));
            // Every reader builds its path from the folder of the entry assembly, without the
            // trailing separator, and then appends "\Conf\...". Folder and file names must stay in
            // step with the code that writes these files.
            string path = dir + @"\Conf\CameraSettings.sin";
            string data = "";
            FileStream stream = null;
            try
            {
                // FileMode.Open throws when the file does not exist, which lands in the catch and
                // gives an empty list.
                stream = new FileStream(path, FileMode.Open);
                StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                while ((data = reader.ReadLine()) != null)
                {
                    if (data.StartsWith("NAME"))
                    {
                        // Substring(5) drops "NAME" plus one separator character and, unlike
                        // getCameraNames, does not trim, so trailing spaces stay in the name; the
                        // camera also receives the program folder.
                        item = new AdvancedCamera(data.Substring(5), dir);
                        list.Add(item);
                    }
                    if (data.StartsWith("IP"))
                    {
                        // Substring(3) drops "IP" plus one character, and the rest is passed on
                        // untrimmed.
                        item.setIp(data.Substring(3));
                    }
                    // A new TimeSlot is made for each day line; the day numbers here run SUN=1,
                    // MON=2 through SAT=7 and SPECIAL=8, which differs from the numbering in the
                    // readData overloads that take a day name.
                    TimeSlot slot;
                    if (data.StartsWith("MON"))
                    {
                        slot = new TimeSlot();
                        slot.setDay(2);
                        // Text after the three-letter prefix is needed before the first range is
                        // read; for a bare "MON" line both IndexOf("]") and LastIndexOf("]") are
                        // -1, so the loop below does not run either and the slot has no ranges.
                        if (!data.Substring(3).Trim().Equals(""))
                        {
                            // Takes the text between the first "[" and the first "-" as the start
                            // and between that "-" and the first "]" as the end. For "MON
                            // [08:00-12:00][14:00-18:00]" this adds "08:00" and "12:00". A start
                            // or end that itself holds "-" or "]" would split at the wrong place.
                            slot.addFascia(data.Substring(data.IndexOf("[") + 1, (data.IndexOf("-") - (data.IndexOf("[") + 1))), data.Substring(data.IndexOf("-") + 1, (data.IndexOf("]") - (data.IndexOf("-") + 1))));
                        }
                        // More than one "]" means more groups remain; each pass cuts the line
                        // after the first "]" so that the next group becomes the first. For the
                        // example, data becomes "[14:00-18:00]", the pair "14:00" and "18:00" is
                        // added, and with one "]" left the loop stops.
                        while (data.LastIndexOf("]") != data.IndexOf("]"))
                        {
                            // Because data is overwritten with the remainder, the later prefix
                            // checks in the same pass test that remainder, which starts with "["
                            // and so matches none of them.
                            data = data.Substring(data.IndexOf("]") + 1);
                            slot.addFascia(data.Substring(data.IndexOf("[") + 1, (data.IndexOf("-") - (data.IndexOf("[") + 1))), data.Substring(data.IndexOf("-") + 1, (data.IndexOf("]") - (data.IndexOf("-") + 1))));
                        }
                        // setPoints runs once, after every range of the line has been added.
                        slot.setPoints();
                    }
                    if (data.StartsWith("TUE"))
                    {
                        slot = new TimeSlot();
                        slot.setDay(3);
                        if (!data.Substring(3).Trim().Equals(""))
                        {
                            slot.addFascia(data.Substring(data.IndexOf("[") + 1, (data.IndexOf("-") - (data.IndexOf("[") + 1))), data.Substring(data.IndexOf("-") + 1, (data.IndexOf("]") - (data.IndexOf("-") + 1))));
                        }
                        while (data.LastIndexOf("]") != data.IndexOf("]"))
                        {
                            data = data.Substring(data.IndexOf("]") + 1);
                            slot.addFascia(data.Substring(data.IndexOf("[") + 1, (data.IndexOf("-") - (data.IndexOf("[") + 1))), data.Substring(data.IndexOf("-") + 1, (data.IndexOf("]") - (data.IndexOf("-") + 1))));
                        }
                        slot.setPoints();
                    }
                    if (data.StartsWith("WED"))
                    {
                        slot = new TimeSlot();
                        slot.setDay(4);
                        if (!data.Substring(3).Trim().Equals(""))
                        {
                            slot.addFascia(data.Substring(data.IndexOf("[") + 1, (data.IndexOf("-") - (data.IndexOf("[") + 1))), data.Substring(data.IndexOf("-") + 1, (data.IndexOf("]") - (data.IndexOf("-") + 1))));
                        }
                        while (data.LastIndexOf("]") != data.IndexOf("]"))
                        {
                            data = data.Substring(data.IndexOf("]") + 1);
                            slot.addFascia(data.Substring(data.IndexOf("[") + 1, (data.IndexOf("-") - (data.IndexOf("[") + 1))), data.Substring(data.IndexOf("-") + 1, (data.IndexOf("]") - (data.IndexOf("-") + 1))));
                        }
                        slot.setPoints();
                    }
                    if (data.StartsWith("THU"))
                    {
                        slot = new TimeSlot();
                        slot.setDay(5);
                        if (!data.Substring(3).Trim().Equals(""))
                        {
                            slot.addFascia(data.Substring(data.IndexOf("[") + 1, (data.IndexOf("-") - (data.IndexOf("[") + 1))), data.Substring(data.IndexOf("-") + 1, (data.IndexOf("]") - (data.IndexOf("-") + 1))));
                        }
                        while (data.LastIndexOf("]") != data.IndexOf("]"))
                        {
                            data = data.Substring(data.IndexOf("]") + 1);
                            slot.addFascia(data.Substring(data.IndexOf("[") + 1, (data.IndexOf("-") - (data.IndexOf("[") + 1))), data.Substring(data.IndexOf("-") + 1, (data.IndexOf("]") - (data.IndexOf("-") + 1))));
                        }
                        slot.setPoints();
                    }
                    if (data.StartsWith("FRI"))
                    {
                        slot = new TimeSlot();
                        slot.setDay(6);
                        if (!data.Substring(3).Trim().Equals(""))
                        {
                            slot.addFascia(data.Substring(data.IndexOf("[") + 1, (data.IndexOf("-") - (data.IndexOf("[") + 1))), data.Substring(data.IndexOf("-") + 1, (data.IndexOf("]") - (data.IndexOf("-") + 1))));
                        }
                        while (data.LastIndexOf("]") != data.IndexOf("]"))
                        {
                            data = data.Substring(data.IndexOf("]") + 1);
                            slot.addFascia(data.Substring(data.IndexOf("[") + 1, (data.IndexOf("-") - (data.IndexOf("[") + 1))), data.Substring(data.IndexOf("-") + 1, (data.IndexOf("]") - (data.IndexOf("-") + 1))));
                        }
                        slot.setPoints();
                    }
                    if (data.StartsWith("SAT"))
                    {
                        slot = new TimeSlot();
                        slot.setDay(7);
                        if (!data.Substring(3).Trim().Equals(""))
                        {
                            slot.addFascia(data.Substring(data.IndexOf("[") + 1, (data.IndexOf("-") - (data.IndexOf("[") + 1))), data.Substring(data.IndexOf("-") + 1, (data.IndexOf("]") - (data.IndexOf("-") + 1))));
                        }
                        while (data.LastIndexOf("]") != data.IndexOf("]"))
                        {
                            data = data.Substring(data.IndexOf("]") + 1);
                            slot.addFascia(data.Substring(data.IndexOf("[") + 1, (data.IndexOf("-") - (data.IndexOf("[") + 1))), data.Substring(data.IndexOf("-") + 1, (data.IndexOf("]") - (data.IndexOf("-") + 1))));
                        }
                        slot.setPoints();
                    }
                    // SUN gets day 1 here although it is checked last.
                    if (data.StartsWith("SUN"))
                    {
                        slot = new TimeSlot();
                        slot.setDay(1);
                        if (!data.Substring(3).Trim().Equals(""))
                        {
                            slot.addFascia(data.Substring(data.IndexOf("[") + 1, (data.IndexOf("-") - (data.IndexOf("[") + 1))), data.Substring(data.IndexOf("-") + 1, (data.IndexOf("]") - (data.IndexOf("-") + 1))));
                        }
                        while (data.LastIndexOf("]") != data.IndexOf("]"))
                        {
                            data = data.Substring(data.IndexOf("]") + 1);
                            slot.addFascia(data.Substring(data.IndexOf("[") + 1, (data.IndexOf("-") - (data.IndexOf("[") + 1))), data.Substring(data.IndexOf("-") + 1, (data.IndexOf("]") - (data.IndexOf("-") + 1))));
                        }
                        slot.setPoints();
                    }
                    if (data.StartsWith("SPECIAL"))
                    {
                        slot = new TimeSlot();
                        slot.setDay(8);
                        // "SPECIAL" is seven characters long, hence Substring(7) instead of
                        // Substring(3); the slot gets day 8.
                        if (!data.Substring(7).Trim().Equals(""))
                        {
                            slot.addFascia(data.Substring(data.IndexOf("[") + 1, (data.IndexOf("-") - (data.IndexOf("[") + 1))), data.Substring(data.IndexOf("-") + 1, (data.IndexOf("]") - (data.IndexOf("-") + 1))));
                        }
                        while (data.LastIndexOf("]") != data.IndexOf("]"))
                        {
                            data = data.Substring(data.IndexOf("]") + 1);
                            slot.addFascia(data.Substring(data.IndexOf("[") + 1, (data.IndexOf("-") - (data.IndexOf("[") + 1))), data.Substring(data.IndexOf("-") + 1, (data.IndexOf("]") - (data.IndexOf("-") + 1))));
                        }
                        slot.setPoints();
                    }
                }
                reader.Close();
                stream.Close();
            }
            catch
            {
                if (stream != null)
                    stream.Close();
            }
            return list;
        }

        /// <summary>
        /// Returns the TimeSlot for one day name inside the camera block whose "#CAMERA" header
        /// ends with " " followed by indice. It returns null when no line in that block starts with
        /// the day, because slotArray[0] is then never filled.
        /// </summary>
        public static TimeSlot readData(string day, int indice)
        {
            // Eight slots, one per day name, with SPECIAL stored at 0 and MON to SUN at 1 to 7.
            TimeSlot[] slotArray =  new TimeSlot[8];
            bool inBlock = false;
            bool blockFound = false;
            int index = 0;
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            string location  =  entryAssembly.Location;
            string dir = location.Substring(0, location.LastIndexOf(Path.DirectorySeparatorChar));
            string path = dir + @"\Conf\CameraSettings.sin";
            string data = "";
            // The space added before this text in the header test keeps 1 from matching a header
            // ending in "11": "#CAMERA 11" ends in "11", not " 1".
            string number = Convert.ToString(indice);
            FileStream stream = null;
            try
            {
                stream = new FileStream(path, FileMode.Open);
                StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                // Reading stops at the first blank or whitespace-only line, so camera blocks
                // written after such a line are never examined.
                while (((data = reader.ReadLine()) != null) && !data.Trim().Equals(""))
                {
                    // The camera block is chosen by a "#CAMERA" header whose text ends with a space
                    // and the given number. Only the first header that matches can open a block,
                    // because blockFound stays set after it.
                    if ((((data.StartsWith("#CAMERA") && data.EndsWith(" " + number)) && !inBlock) && !blockFound))
                    {
                        inBlock = true;
                        blockFound = true;
                    }
                    // The end marker is tested after the header test, so lines after the
                    // ten-asterisk line are ignored even if they start with the day.
                    if (inBlock && data.EndsWith("**********"))
                    {
                        inBlock = false;
                    }
                    // StartsWith compares the raw day text, so the caller must pass one of the
                    // upper-case names tested below; any other text leaves index at its previous
                    // value and setDay uncalled.
                    if (inBlock && data.StartsWith(day))
                    {
                        TimeSlot slot = new TimeSlot();
                        if (day.Equals("MON"))
                        {
                            index = 1;
                            slot.setDay(1);
                        }
                        else if (day.Equals("TUE"))
                        {
                            index = 2;
                            slot.setDay(2);
                        }
                        else if (day.Equals("WED"))
                        {
                            index = 3;
                            slot.setDay(3);
                        }
                        else if (day.Equals("THU"))
                        {
                            index = 4;
                            slot.setDay(4);
                        }
                        else if (day.Equals("FRI"))
                        {
                            index = 5;
                            slot.setDay(5);
                        }
                        else if (day.Equals("SAT"))
                        {
                            index = 6;
                            slot.setDay(6);
                        }
                        else if (day.Equals("SUN"))
                        {
                            index = 7;
                            slot.setDay(7);
                        }
                        else if (day.Equals("SPECIAL"))
                        {
                            index = 0;
                            slot.setDay(0);
                        }
                        // A line must be longer than the day name plus one separator to hold
                        // ranges: "MON " has length 4, not more than 3 + 1, so it gives an empty
                        // slot that still gets setPoints and is stored.
                        if (data.Length > (day.Length + 1))
                        {
                            slot.addFascia(data.Substring(data.IndexOf("[") + 1, (data.IndexOf("-") - (data.IndexOf("[") + 1))), data.Substring(data.IndexOf("-") + 1, (data.IndexOf("]") - (data.IndexOf("-") + 1))));
                            while (data.LastIndexOf("]") != data.IndexOf("]"))
                            {
                                data = data.Substring(data.IndexOf("]") + 1);
                                slot.addFascia(data.Substring(data.IndexOf("[") + 1, (data.IndexOf("-") - (data.IndexOf("[") + 1))), data.Substring(data.IndexOf("-") + 1, (data.IndexOf("]") - (data.IndexOf("-") + 1))));
                            }
                        }
                        slot.setPoints();
                        // A later line for the same day in the same block replaces the earlier
                        // slot.
                        slotArray[index] = slot;
                    }
                }
                reader.Close();
                stream.Close();
            }
            catch
            {
                if (stream != null)
                    stream.Close();
            }
            // On a read error the slot for the day may still be unset, and null is returned.
            return slotArray[index];
        }

        /// <summary>
        /// Returns the trimmed address from the first IP line that follows a NAME line ending with
        /// name, or an empty string when none is found or the file cannot be read.
        /// </summary>
        public static string getIpByName(string name)
        {
            string data = "";
            string ip = "";
            bool nameFound = false;
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            string location  =  entryAssembly.Location;
            string dir = location.Substring(0, location.LastIndexOf(Path.DirectorySeparatorChar));
            string path = dir + @"\Conf\CameraSettings.sin";
            FileStream stream = null;
            try
            {
                stream = new FileStream(path, FileMode.Open);
                StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                while ((data = reader.ReadLine()) != null)
                {
                    // The match is made on the end of the NAME line only. The first "IP" line
                    // after it supplies the address, and later IP lines are ignored once nameFound
                    // is cleared.
                    if ((!nameFound && data.StartsWith("NAME")) && data.EndsWith(name))
                    {
                        nameFound = true;
                    }
                    if (nameFound && data.StartsWith("IP"))
                    {
                        // Substring(3) drops "IP" and one separator character before trimming.
                        ip = data.Substring(3).Trim();
                        nameFound = false;
                    }
                }
                reader.Close();
                stream.Close();
            }
            catch
            {
                if (stream != null)
                    stream.Close();
            }
            return ip;
        }

        public static List<string> getCameraNames()
        {
            string data = "";
            List<string> list =  new List<string>();
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            string location  =  entryAssembly.Location;
            string dir = location.Substring(0, location.LastIndexOf(Path.DirectorySeparatorChar));
            string path = dir + @"\Conf\CameraSettings.sin";
            // The existence check means a missing file gives an empty list without passing through
            // the catch.
            if (File.Exists(dir +  @"\Conf\CameraSettings.sin"))
            {
                FileStream stream = null;
                try
                {
                    stream = new FileStream(path, FileMode.Open);
                    StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                    while ((data = reader.ReadLine()) != null)
                    {
                        if (data.StartsWith("NAME"))
                        {
                            // Substring(5) removes "NAME" and one separator character, and the
                            // rest is trimmed.
                            list.Add(data.Substring(5).Trim());
                        }
                    }
                    reader.Close();
                    stream.Close();
                }
                catch
                {
                    if (stream != null)
                        stream.Close();
                }
            }
            return list;
        }

        /// <summary>
        /// Counts the NAME lines in the camera settings file; a missing file gives 0, and an error
        /// partway through gives the count reached so far.
        /// </summary>
        public static int getNumCameraRegistered()
        {
            string data = "";
            int num = 0;
            // Unlike the other readers, this one takes its folder from Report.Instance.getDir(),
            // so both must name the same folder for the counts to agree with the other readers'
            // results.
            Report instance = Report.Instance;
            string dir = instance.getDir();
            string path = dir + @"\Conf\CameraSettings.sin";
            if (File.Exists(path))
            {
                FileStream stream = null;
                try
                {
                    stream = new FileStream(path, FileMode.Open);
                    StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                    while ((data = reader.ReadLine()) != null)
                    {
                        if (data.StartsWith("NAME"))
                        {
                            num++;
                        }
                    }
                    reader.Close();
                    stream.Close();
                }
                catch
                {
                    if (stream != null)
                        stream.Close();
                }
                return num;
            }
            return 0;
        }

        /// <summary>
        /// Returns the trimmed text after par on the first line that starts with par and comes
        /// after a NAME line ending with nomecam, or an empty string if there is none.
        /// </summary>
        public static string getPar(string nomecam, string par)
        {
            bool inBlock = false;
            bool found = false;
            string line = "";
            string value = "";
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            string location  =  entryAssembly.Location;
            string dir = location.Substring(0, location.LastIndexOf(Path.DirectorySeparatorChar));
            string path = dir + @"\Conf\CameraSettings.sin";
            FileStream stream = null;
            try
            {
                stream = new FileStream(path, FileMode.Open);
                StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                // The loop ends as soon as a value is taken, so only the first match counts.
                while ((((line = reader.ReadLine()) != null) && !found))
                {
                    // inBlock is never cleared, so once the name has matched, the search runs on
                    // through the rest of the file until a line starts with par; lines before the
                    // matching NAME line are never taken.
                    if (line.StartsWith("NAME") && line.EndsWith(nomecam))
                    {
                        inBlock = true;
                    }
                    if ((inBlock && line.StartsWith(par)) && !found)
                    {
                        // Only par's own length is cut before trimming: with par "IP" and the line
                        // "IP  x", the value is "x".
                        value = line.Substring(par.Length).Trim();
                        found = true;
                    }
                }
                reader.Close();
                stream.Close();
            }
            catch
            {
                if (stream != null)
                    stream.Close();
            }
            return value;
        }

        /// <summary>
        /// Same search as getPar, but the block starts at a "#CAMERA" header ending with a space
        /// and the number index; an empty string means no such line was found or the file could not
        /// be read.
        /// </summary>
        public static string getParByIndex(string par, int index)
        {
            bool inBlock = false;
            bool found = false;
            string line = "";
            string value = "";
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            string location  =  entryAssembly.Location;
            string dir = location.Substring(0, location.LastIndexOf(Path.DirectorySeparatorChar));
            string path = dir + @"\Conf\CameraSettings.sin";
            FileStream stream = null;
            try
            {
                stream = new FileStream(path, FileMode.Open);
                StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                while ((((line = reader.ReadLine()) != null) && !found))
                {
                    if (((line.StartsWith("#CAMERA") && line.EndsWith(" " + Convert.ToString(index))) && !found))
                    {
                        inBlock = true;
                    }
                    if ((inBlock && line.StartsWith(par)) && !found)
                    {
                        value = line.Substring(par.Length).Trim();
                        found = true;
                    }
                }
                reader.Close();
                stream.Close();
            }
            catch
            {
                if (stream != null)
                    stream.Close();
            }
            return value;
        }

        /// <summary>
        /// Returns the zero-based position of the camera whose NAME line ends with nomecam, counted
        /// as the number of blocks closed by a ten-asterisk line before it. This is a count of
        /// blocks, not the number written in the "#CAMERA" header.
        /// </summary>
        public static int getIndex(string nomecam)
        {
            bool inBlock = false;
            bool found = false;
            bool nameMatched = false;
            int index = 0;
            string line = "";
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            string location  =  entryAssembly.Location;
            string dir = location.Substring(0, location.LastIndexOf(Path.DirectorySeparatorChar));
            string path = dir + @"\Conf\CameraSettings.sin";
            FileStream stream = null;
            try
            {
                stream = new FileStream(path, FileMode.Open);
                StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                while ((((line = reader.ReadLine()) != null) && !found))
                {
                    // Any "#CAMERA" line opens a block when none is open; the header number is not
                    // read.
                    if ((line.StartsWith("#CAMERA") && !inBlock))
                    {
                        inBlock = true;
                    }
                    // Setting found ends the loop after this pass, so the matching block is never
                    // closed and never counted.
                    if (((inBlock && line.StartsWith("NAME")) && (line.EndsWith(nomecam) && !found)))
                    {
                        nameMatched = true;
                        found = true;
                    }
                    // Example: with blocks for A, B and C, searching for C closes A (index 1) and
                    // B (index 2), then matches C and returns 2. If no name matches, the result is
                    // the number of closed blocks in the file.
                    if (inBlock && line.EndsWith("**********"))
                    {
                        inBlock = false;
                        if (!nameMatched)
                        {
                            index++;
                        }
                    }
                }
                reader.Close();
                stream.Close();
            }
            catch
            {
                if (stream != null)
                    stream.Close();
            }
            return index;
        }

        /// <summary>
        /// Returns every trimmed line of the festivities file up to the first blank line.
        /// </summary>
        public static List<string> readDates()
        {
            List<string> list =  new List<string>();
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            string location  =  entryAssembly.Location;
            string dir = location.Substring(0, location.LastIndexOf(Path.DirectorySeparatorChar));
            string path = dir + @"\Conf\Festivities.sin";
            string item = "";
            FileStream stream = null;
            try
            {
                stream = new FileStream(path, FileMode.Open);
                StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                // A missing file or a read error gives the lines gathered so far through the
                // catch.
                while (((item = reader.ReadLine()) != null) && !item.Trim().Equals(""))
                {
                    list.Add(item.Trim());
                }
                reader.Close();
                stream.Close();
            }
            catch
            {
                if (stream != null)
                    stream.Close();
            }
            return list;
        }

        /// <summary>
        /// Same lookup as the overload that takes a camera number, but the block opens at the first
        /// NAME line ending with nome. Day lines that come before that NAME line, even under the
        /// same "#CAMERA" header, are outside the block.
        /// </summary>
        public static TimeSlot readData(string day, string nome)
        {
            TimeSlot[] slotArray =  new TimeSlot[8];
            bool inBlock = false;
            bool blockFound = false;
            int index = 0;
            string data = "";
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            string location  =  entryAssembly.Location;
            string dir = location.Substring(0, location.LastIndexOf(Path.DirectorySeparatorChar));
            string path = dir + @"\Conf\CameraSettings.sin";
            FileStream stream = null;
            try
            {
                stream = new FileStream(path, FileMode.Open);
                StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                while (((data = reader.ReadLine()) != null) && !data.Trim().Equals(""))
                {
                    // The EndsWith test also accepts longer names that end with nome, and
                    // blockFound makes the first such block the only one read.
                    if (((data.StartsWith("NAME") && data.EndsWith(nome)) && (!inBlock && !blockFound)))
                    {
                        inBlock = true;
                        blockFound = true;
                    }
                    if (inBlock && data.EndsWith("**********"))
                    {
                        inBlock = false;
                    }
                    if (inBlock && data.StartsWith(day))
                    {
                        TimeSlot slot = new TimeSlot();
                        if (day.Equals("MON"))
                        {
                            index = 1;
                            slot.setDay(1);
                        }
                        else if (day.Equals("TUE"))
                        {
                            index = 2;
                            slot.setDay(2);
                        }
                        else if (day.Equals("WED"))
                        {
                            index = 3;
                            slot.setDay(3);
                        }
                        else if (day.Equals("THU"))
                        {
                            index = 4;
                            slot.setDay(4);
                        }
                        else if (day.Equals("FRI"))
                        {
                            index = 5;
                            slot.setDay(5);
                        }
                        else if (day.Equals("SAT"))
                        {
                            index = 6;
                            slot.setDay(6);
                        }
                        else if (day.Equals("SUN"))
                        {
                            index = 7;
                            slot.setDay(7);
                        }
                        else if (day.Equals("SPECIAL"))
                        {
                            index = 0;
                            slot.setDay(0);
                        }
                        // As in the other overload, "SUN " has length 4, not more than 3 + 1, so
                        // such a line yields a slot with no ranges.
                        if (data.Length > (day.Length + 1))
                        {
                            slot.addFascia(data.Substring(data.IndexOf("[") + 1, (data.IndexOf("-") - (data.IndexOf("[") + 1))), data.Substring(data.IndexOf("-") + 1, (data.IndexOf("]") - (data.IndexOf("-") + 1))));
                            while (data.LastIndexOf("]") != data.IndexOf("]"))
                            {
                                data = data.Substring(data.IndexOf("]") + 1);
                                slot.addFascia(data.Substring(data.IndexOf("[") + 1, (data.IndexOf("-") - (data.IndexOf("[") + 1))), data.Substring(data.IndexOf("-") + 1, (data.IndexOf("]") - (data.IndexOf("-") + 1))));
                            }
                        }
                        slot.setPoints();
                        slotArray[index] = slot;
                    }
                }
                reader.Close();
                stream.Close();
            }
            catch
            {
                if (stream != null)
                    stream.Close();
            }
            // Null is returned when the block has no line for the day or no NAME line matched.
            return slotArray[index];
        }

        /// <summary>
        /// Returns the program folder without a trailing separator.
        /// </summary>
        public static string getDir()
        {
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            string location  =  entryAssembly.Location;
            return location.Substring(0, location.LastIndexOf(Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Returns the text after the "Product Key" label in init.sin; when several lines carry the
        /// label, the last one wins, and an empty string means none did.
        /// </summary>
        public static string getInitProdKey()
        {
            string str = "";
            string str2 = "";
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            string location  =  entryAssembly.Location;
            string str4 = location.Substring(0, location.LastIndexOf(Path.DirectorySeparatorChar));
            string path = str4 + @"\Conf\init.sin";
            string str5 = "Product Key";
            try
            {
                FileStream stream = new FileStream(path, FileMode.Open);
                // init.sin is read as ASCII, while the camera settings and dates files are read as
                // UTF-8.
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                while ((str = reader.ReadLine()) != null)
                {
                    if (str.StartsWith(str5))
                    {
                        // The label length plus one skips one separator character: "Product Key=X"
                        // gives Substring(12), then "X" after trimming.
                        str2 = str.Substring(str5.Length + 1).Trim();
                    }
                }
                reader.Close();
                stream.Close();
            }
            catch
            {
                // Any exception, including a missing file or a line with nothing after the label,
                // makes the method call itself and read the file again, so it returns only once a
                // read completes.
                return getInitProdKey();
            }
            return str2;
        }

        /// <summary>
        /// Returns the text after the "Number of licenced camera" label as a string, with the same
        /// last-line-wins rule and the same retry on error as getInitProdKey.
        /// </summary>
        public static string getNumCam()
        {
            string str = "";
            string str2 = "";
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            string location  =  entryAssembly.Location;
            string str4 = location.Substring(0, location.LastIndexOf(Path.DirectorySeparatorChar));
            string path = str4 + @"\Conf\init.sin";
            string str5 = "Number of licenced camera";
            try
            {
                FileStream stream = new FileStream(path, FileMode.Open);
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                while ((str = reader.ReadLine()) != null)
                {
                    if (str.StartsWith(str5))
                    {
                        str2 = str.Substring(str5.Length + 1).Trim();
                    }
                }
                reader.Close();
                stream.Close();
            }
            catch
            {
                return getNumCam();
            }
            return str2;
        }

        /// <summary>
        /// Joins every line of init.sin, each trimmed, with no separator between them: lines "ab "
        /// and " cd" give "abcd". Errors lead to the same self-call as the other init.sin readers.
        /// </summary>
        public static string getLicence()
        {
            string str = "";
            string str2 = "";
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            string location  =  entryAssembly.Location;
            string str4 = location.Substring(0, location.LastIndexOf(Path.DirectorySeparatorChar));
            string path = str4 + @"\Conf\init.sin";
            try
            {
                FileStream stream = new FileStream(path, FileMode.Open);
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                while ((str = reader.ReadLine()) != null)
                {
                    str2 = str2 + str.Trim();
                }
                reader.Close();
                stream.Close();
            }
            catch
            {
                return getLicence();
            }
            return str2;
        }

        /// <summary>
        /// Reads the "Request send" value the same way as getInitProdKey and is true only when that
        /// value is exactly "1"; a missing label leaves an empty string and gives false.
        /// </summary>
        public static bool getRequestSend()
        {
            string str = "";
            string str2 = "";
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            string location  =  entryAssembly.Location;
            string str4 = location.Substring(0, location.LastIndexOf(Path.DirectorySeparatorChar));
            string path = str4 + @"\Conf\init.sin";
            string str5 = "Request send";
            try
            {
                FileStream stream = new FileStream(path, FileMode.Open);
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                while ((str = reader.ReadLine()) != null)
                {
                    if (str.StartsWith(str5))
                    {
                        str2 = str.Substring(str5.Length + 1).Trim();
                    }
                }
                reader.Close();
                stream.Close();
            }
            catch
            {
                // As in the other init.sin readers, an exception makes the method call itself and
                // read again.
                return getRequestSend();
            }
            return str2.Equals("1");
        }
    }
}
