namespace Video
{
    /// <summary>
    /// Process-wide access to the program's folder, reached through Instance like Log.
    /// </summary>
    public sealed class Report
    {
        private static object objSynformultithread = new object();

        private static volatile Report instSingleton;

        private Report()
        {
        }

        /// <summary>
        /// The program folder, the same one that ParametersReader reads its Conf\ files from.
        /// </summary>
        public string getDir()
        {
            return ParametersReader.getDir();
        }

        public static Report Instance
        {
            get
            {
                if (instSingleton == null)
                {
                    lock (objSynformultithread)
                    {
                        if (instSingleton == null)
                            instSingleton = new Report();
                    }
                }

                return instSingleton;
            }
        }
    }
}
