/*
 * Keeps the program's text files: camera blocks in CameraSettings.sin under the executable's Conf
 * folder, holidays and the init.sin flag in Conf under the directory from Report, and dated error
 * and log lines under Logs. Each edit reads the file line by line into one string, changes or
 * drops lines, closes the reader and then overwrites the whole file with the result. Reading stops
 * at the end of the file or at the first empty or all-space line, so nothing after such a line is
 * written back. A camera block starts with a "#CAMERA n" line, has MON to SUN and SPECIAL lines,
 * and ends with a line of ten asterisks.
 */
using System;
using System.Text;
using System.IO;
using System.Globalization;
using System.Reflection;


namespace Video
{
    public class WriteFile
    {

        /// <summary>
        /// Only write uses this path, and writeConfig reaches it through write; the static methods
        /// build their own paths.
        /// </summary>
        private String nomefile; //nome del file, passato per paramentro (QUASI -SEMPRE- Parameters.sin, il file da cui leggere i parametri dei codec)

        public WriteFile(String nome)
        {
            nomefile = nome;

        }

        /// <summary>
        /// Each call opens and closes its own writer; with append false the file is truncated
        /// first, and WriteLine adds a line break after stringa.
        /// </summary>
        public void write(string stringa, bool append)
        {
            StreamWriter sw = new StreamWriter(nomefile, append);
            sw.WriteLine(stringa);
            sw.Close();
        }

        // metodo che scrive nel file di configurazione le informazioni sulla camera appena aggiunta
        //FORMATO DATI : ip porta user pass rr sr rfr qor storageTime
        public static void addCamera(int i, String dati, String nome)
        {
            // temp collects the new file text; trovato marks that a matching block was found at
            // all, trovato2 that the loop is still inside it and skipping its old lines.
            String temp = "";
            bool trovato = false;
            bool trovato2 = false;
            String num = Convert.ToString(i);

            Assembly asm = Assembly.GetEntryAssembly();
            String dir = asm.Location.Substring(0, asm.Location.LastIndexOf(Path.DirectorySeparatorChar));
            string nomef = dir + "\\Conf\\CameraSettings.sin";

            if (!Directory.Exists(dir + "\\Conf"))
            {
                Directory.CreateDirectory(dir + "\\Conf");
            }
            FileStream fs = null;
            try
            {
                if (!File.Exists(nomef))
                {
                    fs = File.Create(nomef);
                }
                else
                {
                    fs = new FileStream(nomef, FileMode.Open);
                }
                StreamReader sr = new StreamReader(fs, System.Text.Encoding.UTF8);

                String stringa;

                // The loop ends at the end of the file or at the first empty or all-space line; a
                // file that File.Create has just made is empty, so nothing is read.
                while ((stringa = sr.ReadLine()) != null && (!stringa.Trim().Equals("")))
                {
                    // Matching on " " plus the number keeps camera 2 from matching "#CAMERA 12",
                    // which ends in " 12" and not " 2".
                    if (stringa.StartsWith("#CAMERA") && stringa.EndsWith(" " + num))
                    {
                        trovato = true;
                        trovato2 = true;
                        // dati goes in place of the header, and the old lines after it are dropped
                        // until the MON line, which is kept along with the rest of the block.
                        temp = temp + dati + "\n";
                    }
                    else if (trovato2 && stringa.StartsWith("MON"))
                        trovato2 = false;


                    if (!trovato2)
                        temp = temp + stringa + "\n";

                }

                sr.Close();
                fs.Close();

                // With no block for this number, dati is added at the end with empty day lines and
                // the asterisk line, making a new block.
                if (!trovato)
                {
                    temp = temp + dati + "\nMON \nTUE \nWED \nTHU \nFRI \nSAT \nSUN \nSPECIAL \n**********";
                }

                StreamWriter sw = new StreamWriter(nomef, false);
                sw.WriteLine(temp);
                sw.Close();
            }
            catch
            {
                // On an error the camera is not saved; the stream is closed so that later reads
                // and writes can open the file.
                if (fs != null)
                    fs.Close();
            }

        }

        public static void removeCamera(int i)
        {
            // The single space marks that nothing has been collected yet, so the first kept line
            // replaces it instead of following a line break.
            String temp = " ";
            bool trovato = false;
            bool trovato2 = false;
            String num = Convert.ToString(i);

            Assembly asm = Assembly.GetEntryAssembly();
            String dir = asm.Location.Substring(0, asm.Location.LastIndexOf(Path.DirectorySeparatorChar));
            string nomef = dir + "\\Conf\\CameraSettings.sin";

            FileStream fs = null;
            try
            {
                // FileMode.Open throws when the file is missing; the catch then leaves without
                // writing anything.
                fs = new FileStream(nomef, FileMode.Open);
                StreamReader sr = new StreamReader(fs, System.Text.Encoding.UTF8);
                String stringa;

                while ((stringa = sr.ReadLine()) != null && (!stringa.Trim().Equals("")))
                {
                    if (stringa.StartsWith("#CAMERA") && stringa.EndsWith(" " + num))
                    {
                        trovato = true;
                        trovato2 = true;

                    }

                    // Lines of the removed block, from its header to its asterisk line inclusive,
                    // are skipped; the asterisk line only ends the skipping.
                    if (!trovato2)
                    {
                        if (trovato)
                        {
                            // Every header after the removed block is renumbered from i upward, so
                            // numbers stay consecutive: removing 2 from cameras 1, 2, 3 turns
                            // "#CAMERA 3" into "#CAMERA 2".
                            if (stringa.StartsWith("#CAMERA"))
                            {
                                stringa = "#CAMERA " + (i);
                                i++;
                            }
                        }

                        if (!temp.Equals(" ") && !stringa.Equals(" "))
                        {
                            temp = temp + "\n" + stringa;
                        }
                        else
                        {
                            temp = stringa;
                        }
                    }
                    else if (trovato2 && stringa.EndsWith("**********"))
                        trovato2 = false;



                }

                sr.Close();
                fs.Close();


                StreamWriter sw = new StreamWriter(nomef, false);
                sw.WriteLine(temp);
                sw.Close();

            }
            catch
            {
                // A missing file has no camera to remove; on an error the stream is closed and
                // nothing is retried.
                if (fs != null)
                    fs.Close();
            }

        }

        /// <summary>
        /// The block is found by a line that starts with "NAME" and ends with nome; inside it the
        /// MON line is replaced by dati and the TUE to SPECIAL lines are dropped, so dati is
        /// expected to hold every day line.
        /// </summary>
        public static void writeFasce(string nome, string dati)
        {
            string temp = "";
            bool trovato = false;
            bool trovato2 = false;

            Assembly asm = Assembly.GetEntryAssembly();
            String dir = asm.Location.Substring(0, asm.Location.LastIndexOf(Path.DirectorySeparatorChar));
            string nomef = dir + "\\Conf\\CameraSettings.sin";

            FileStream fs = null;
            try
            {
                // Unlike the number overload, a missing file is not created here; the open throws
                // and nothing is written.
                fs = new FileStream(nomef,FileMode.Open);
                StreamReader sr = new StreamReader(fs, System.Text.Encoding.UTF8);
                string stringa;

                while ((stringa = sr.ReadLine()) != null && (!stringa.Trim().Equals("")))
                {
                    if (stringa.StartsWith("NAME") && stringa.EndsWith(nome))
                    {
                        trovato = true;
                        trovato2 = true;
                        temp = temp + stringa + "\n";

                    }
                    else if (!trovato2)
                    {
                        temp = temp + stringa +"\n";
                    }
                    else if(trovato2)
                    {
                        // The asterisk line ends the block but is still kept, because it starts
                        // with none of the day names.
                        if (stringa.EndsWith("**********"))
                            trovato2 = false;

                        if (stringa.StartsWith("MON"))
                        {
                            temp = temp + dati + "\n";
                        }
                        else if (!stringa.StartsWith("TUE") && !stringa.StartsWith("WED") && !stringa.StartsWith("THU") && !stringa.StartsWith("FRI") && !stringa.StartsWith("SAT") && !stringa.StartsWith("SUN") && !stringa.StartsWith("SPECIAL"))
                            temp = temp + stringa + "\n";
                    }

                }

                sr.Close();
                fs.Close();
                if (!trovato)
                {
                    // When no block matches, the file is left as it is.
                    return;
                }

                StreamWriter sw = new StreamWriter(nomef, false);
                sw.WriteLine(temp);
                sw.Close();
            }
            catch
            {
                if (fs != null)
                    fs.Close();
            }

        }

        /// <summary>
        /// Same as the name overload but the block is found by its "#CAMERA" number.
        /// </summary>
        public static void writeFasce(int i, string dati)
        {
            String temp = "";
            bool trovato = false;
            bool trovato2 = false;
            String num = Convert.ToString(i);

            Assembly asm = Assembly.GetEntryAssembly();
            String dir = asm.Location.Substring(0, asm.Location.LastIndexOf(Path.DirectorySeparatorChar));
            string nomef = dir + "\\Conf\\CameraSettings.sin";
            FileStream fs = null;
            try
            {
                // A missing file is created empty; no block can then match, so the method returns
                // and leaves the new empty file.
                if (!File.Exists(nomef))
                {
                    fs = File.Create(nomef);
                }
                else
                {
                    fs = new FileStream(nomef, FileMode.Open);
                }
                StreamReader sr = new StreamReader(fs, System.Text.Encoding.UTF8);

                String stringa;

                // Lines before the matching header, the header itself and the lines after the
                // block are copied unchanged.
                while ((stringa = sr.ReadLine()) != null && (!stringa.Trim().Equals("")))
                {
                    if (stringa.StartsWith("#CAMERA") && stringa.EndsWith(" " + num))
                    {
                        trovato = true;
                        trovato2 = true;
                        temp = temp + stringa + "\n";

                    }
                    else if (!trovato2)
                    {
                        temp = temp + stringa + "\n";
                    }
                    else if (trovato2)
                    {
                        if (stringa.EndsWith("**********"))
                            trovato2 = false;

                        if (stringa.StartsWith("MON"))
                        {
                            temp = temp + dati + "\n";
                        }
                        else if (!stringa.StartsWith("TUE") && !stringa.StartsWith("WED") && !stringa.StartsWith("THU") && !stringa.StartsWith("FRI") && !stringa.StartsWith("SAT") && !stringa.StartsWith("SUN") && !stringa.StartsWith("SPECIAL"))
                            temp = temp + stringa + "\n";
                    }

                }

                sr.Close();
                fs.Close();
                if (!trovato)
                {
                    return;
                }

                StreamWriter sw = new StreamWriter(nomef, false);
                sw.WriteLine(temp);
                sw.Close();
            }
            catch
            {
                if (fs != null)
                    fs.Close();
            }

        }

        //scrittura di una parameter (e bon)
        public void writeConfig(String stringa, String par)
        {
            // The lines are read from CameraSettings.sin, but the result is written to nomefile
            // through write, which may be a different file.
            Assembly asm = Assembly.GetEntryAssembly();
            String dir = asm.Location.Substring(0, asm.Location.LastIndexOf(Path.DirectorySeparatorChar));
            string nomef = dir + "\\Conf\\CameraSettings.sin";
            FileStream fs = null;
            try
            {
                if (!File.Exists(nomef))
                {
                    fs = File.Create(nomef);
                }
                else
                {
                    fs = new FileStream(nomef, FileMode.Open);
                }
                StreamReader sr = new StreamReader(fs, System.Text.Encoding.UTF8);

                string temp;
                string appoggio = "";

                while ((temp = sr.ReadLine()) != null && (!temp.Trim().Equals("")))
                {
                    // Every line that begins with par is replaced, not only the first, and the
                    // match is on the prefix alone.
                    if (temp.StartsWith(par))
                    {
                        temp = stringa;
                    }

                    appoggio = appoggio + temp + "\n";

                }

                // Written once the reader has closed the file, which may be nomefile itself.
                sr.Close();
                fs.Close();
                // appoggio already ends with a line break and write adds another, leaving an empty
                // last line, which is where the next read stops.
                write(appoggio, false);
            }
            catch
            {
                if (fs != null)
                    fs.Close();
            }
        }

        //scrittura del file degli errori
        public static void writeError(string err)
        {
            Assembly asm = Assembly.GetEntryAssembly();
            String dir = asm.Location.Substring(0, asm.Location.LastIndexOf(Path.DirectorySeparatorChar));
            // The slashes of the en-US short date are turned into underscores so that the date can
            // be used in the file name, giving one error file a day.
            String temp = DateTime.Today.ToString("d", CultureInfo.CreateSpecificCulture("en-US"));

            temp = temp.Replace('/', '_');

            string nomef = dir + "\\Logs\\Error"+temp+".sin";

            if (!Directory.Exists(dir + "\\Logs"))
            {
                Directory.CreateDirectory(dir + "\\Logs");
            }

            try
            {
                // The stream is opened and closed only to make sure the file exists before the
                // appending writer opens it.
                FileStream fs;
                if (!File.Exists(nomef))
                {
                    fs = File.Create(nomef);
                }
                else
                {
                    fs = new FileStream(nomef, FileMode.Open);
                }

                fs.Close();

                StreamWriter sw = new StreamWriter(nomef,true);
                sw.WriteLine(err);

                sw.Close();
            }
            catch
            {
                // On failure the line is dropped.
            }
        }

        public static void aggiungiFestivita(string giorno)
        {
            // The folder comes from Report rather than the executable path used by the camera
            // methods.
            Report rep = Report.Instance;
            string dir = rep.getDir();

            //nome file
            string nomef = dir + "\\Conf\\Festivities.sin";

            try
            {
                FileStream fs;
                if (!File.Exists(nomef))
                {
                    // If the Conf folder does not exist, File.Create throws and the catch drops
                    // the day.
                    fs = File.Create(nomef);
                }
                else
                {
                    fs = new FileStream(nomef, FileMode.Open);

                }
                fs.Close();
                // Days are appended with no duplicate check, so adding the same day twice leaves
                // two lines.
                StreamWriter sw = new StreamWriter(nomef, true);
                sw.WriteLine(giorno);
                //write result

                sw.Close();

            }
            catch
            {
                // On failure the day is not saved.
            }

        }

        public static void rimuoviFestivita(string giorno)
        {
            Report rep = Report.Instance;
            string dir = rep.getDir();

            //nome file
            string nomef = dir + "\\Conf\\Festivities.sin";

            FileStream fs = null;
            try
            {
                if (!File.Exists(nomef))
                {
                    fs = File.Create(nomef);
                }
                else
                {
                    fs = new FileStream(nomef, FileMode.Open);

                }

                StreamReader sr = new StreamReader(fs, System.Text.Encoding.UTF8);

                String temp;
                String appoggio = "";

                while ((temp = sr.ReadLine()) != null && (!temp.Trim().Equals("")))
                {
                    // Every line that begins with giorno is removed, so all copies of a repeated
                    // day go at once.
                    if (!temp.StartsWith(giorno))
                    {
                        appoggio = appoggio + temp + "\n";
                    }

                }
                sr.Close();
                fs.Close();

                StreamWriter sw = new StreamWriter(nomef, false);
                // Write rather than WriteLine, so no extra line break is added after the kept
                // lines.
                sw.Write(appoggio);
                //write result

                sw.Close();

            }
            catch
            {
                if (fs != null)
                    fs.Close();
            }

        }

        #region scritture di possibili log
        /// <summary>
        /// Writes to Error_ plus the date, a different file from writeError's Error plus the date.
        /// </summary>
        public static void Log(String logMessage)
        {
            Assembly asm = Assembly.GetEntryAssembly();
            String dir = asm.Location.Substring(0, asm.Location.LastIndexOf(Path.DirectorySeparatorChar));

            String temp;
            TextWriter w;
            temp = DateTime.Today.ToString("d", CultureInfo.CreateSpecificCulture("en-US"));
            temp = temp.Replace('/', '_');

            string nomef = dir + "\\Logs\\Error_" + temp +".sin";

            if (!Directory.Exists(dir + "\\Logs"))
            {
                Directory.CreateDirectory(dir + "\\Logs");
            }

            try
            {
                w = File.AppendText(nomef);
                // Each entry gives the weekday and the long date in the current culture, with no
                // time of day.
                w.WriteLine("{0} {1} {2} {3} {4}", "\r\nLog Entry : ", DateTime.Now.ToString("dddd"), DateTime.Now.ToLongDateString(), " - > ", logMessage);

                w.Flush();                
                w.Close();
            }
            catch
            {
                // On failure the line is dropped.
            }
        }


        #endregion

        /// <summary>
        /// Sets the line starting with "Request send" in init.sin to "Request send 1"; if there is
        /// no such line, the file is rewritten with its lines unchanged.
        /// </summary>
        public static void RequestSend()
        {
            Report rep = Report.Instance;
            string dir = rep.getDir();

            //nome file
            string nomef = dir + "\\Conf\\init.sin";

            try
            {
                FileStream fs;
                if (!File.Exists(nomef))
                {
                    fs = File.Create(nomef);
                }
                else
                {
                    fs = new FileStream(nomef, FileMode.Open);

                }

                // The file is read as ASCII, unlike the UTF-8 reads of the other settings files.
                StreamReader sr = new StreamReader(fs, System.Text.Encoding.ASCII);

                String temp;
                String appoggio="";

                while ((temp = sr.ReadLine()) != null && (!temp.Trim().Equals("")))
                {
                    if (temp.StartsWith("Request send"))
                    {
                        temp = "Request send 1";
                    }

                    appoggio = appoggio + temp + "\n";

                }
                sr.Close();
                fs.Close();

                StreamWriter sw = new StreamWriter(nomef, false);
                sw.WriteLine(appoggio);
                //write result

                sw.Close();

            } 

            catch
            {
                // On any failure the whole read and rewrite is attempted again by calling this
                // method, with no count of attempts.
                RequestSend();
            }
            
        }


     }


}
