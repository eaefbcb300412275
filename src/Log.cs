using System;
using System.IO;
using System.Globalization;
using System.Reflection;


namespace Video
{
    /// <summary>
    /// Process-wide logger reached through Instance; the constructor is private.
    /// </summary>
    public sealed class Log
    {
        #region Singleton del Log
        private static object objSynformultithread = new object();//solo per non far fare l'esecuzione contemporaneamente a due oggetti

        /// <summary>
        /// volatile so a thread passing the unlocked null check sees a fully built instance.
        /// </summary>
        private static volatile Log instSingleton;
        private Log()
        {
        }

        public void LogMyError(string logMessage, string dir)
        {
            Assembly asm = Assembly.GetEntryAssembly();
            // Directory of the running executable, everything before the last separator of its
            // path.
            string exeDir = asm.Location.Substring(0, asm.Location.LastIndexOf(Path.DirectorySeparatorChar));

            string stile;
            TextWriter w;
            // Today's date in en-US short form with slashes turned into underscores, since '/'
            // cannot appear in a file name.
            stile = DateTime.Today.ToString("d", CultureInfo.CreateSpecificCulture("en-US"));
            stile = stile.Replace('/', '_');

            string nomefile = dir + "\\Logs\\WelneLixLog" + stile + ".sin";

            if (!Directory.Exists(dir + "\\Logs"))
            {
                Directory.CreateDirectory(dir + "\\Logs");
            }
            try
            {
                using (w = new StreamWriter(nomefile, true))
                {
                    w.WriteLine("{0} {1} {2} {3} ", "\r\nLog Entry : ", DateTime.Now.ToString("dddd dd/MM/yyyy HH:mm:ss"), " - > ", logMessage);
                }
            }
            catch
            {
                // On a failure under another directory the same message is retried once under the
                // executable directory; a failure there drops it.
                if (!dir.Equals(exeDir))
                    LogMyError(logMessage, exeDir);
            }
        }

        public static Log Instance
        {
            get
            {
                // Double-checked locking: the outer check skips the lock once the instance exists,
                // the inner one stops two threads each creating one.
                if (instSingleton == null)
                {
                    lock (objSynformultithread)
                    {
                        if (instSingleton == null)
                            instSingleton = new Log();
                    }
                }

                return instSingleton;
            }


        }
        #endregion



    }
}
