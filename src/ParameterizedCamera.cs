/*
 * Holds one camera's settings as strings, each looked up once at construction under the camera
 * name through ParametersReader, along with the main directory. After that the properties only
 * read or replace the stored values and never go back to the parameters.
 */
using System;

namespace Video
{
    public class ParameterizedCamera
    {
        private String m_name;
        private String m_ip;
        private String m_framerate;
        private String m_resolution;
        private String m_compression;
        private String m_storageTime;
        private String m_password;
        private String m_username;
        private String m_dir;

        public ParameterizedCamera(String nome)
        {
            m_name = nome;
            // The lookups pass the name property, which returns m_name, so the assignment above
            // must come first; if it moved below them, every lookup would get null instead of the
            // camera name.
            m_ip = ParametersReader.getPar(name, "IP");
            m_framerate = ParametersReader.getPar(name, "RFR");
            m_resolution = ParametersReader.getPar(name, "RR");
            m_compression = ParametersReader.getPar(name, "QoR");
            m_storageTime = ParametersReader.getPar(name, "ST");
            m_password = ParametersReader.getPar(name, "pass");
            m_username = ParametersReader.getPar(name, "user");
            // The directory is not keyed by the camera name, unlike the values above; it is read
            // through ParametersReader each time a camera is constructed.
            m_dir = ParametersReader.getMainDir();
        }

        public String name
        {
            get { return m_name; }
            set { m_name = value; }

        }

        public String ip
        {
            get { return m_ip; }
            set { m_ip = value; }

        }

        public String framerate
        {
            get { return m_framerate; }
            set { m_framerate = value; }

        }

        public String resolution
        {
            get { return m_resolution; }
            set { m_resolution = value; }

        }

        public String compression
        {
            get { return m_compression; }
            set { m_compression = value; }
        }

        public String storageTime
        {
            get { return m_storageTime; }
            set { m_storageTime = value; }

        }

        public String password
        {
            get { return m_password; }
            set { m_password = value; }

        }

        public String username
        {
            get { return m_username; }
            set { m_username = value; }

        }

        public String dir
        {
            get { return m_dir; }
            set { m_dir = value; }

        }

    }
}
