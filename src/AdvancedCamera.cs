using System;

namespace Video
{
    /// <summary>
    /// A camera read from CameraSettings.sin: its name, its folder and its address.
    /// </summary>
    public class AdvancedCamera
    {
        private String nome;
        private String dir;
        private String ip;

        public AdvancedCamera(String nome, String dir)
        {
            this.nome = nome;
            this.dir = dir;
        }

        public void setIp(String ip)
        {
            this.ip = ip;
        }
    }
}
