/*
 * Holds a daily time window as four strings (start hour, start minute, end hour, end minute),
 * tests whether a minute-of-day value falls inside it, and renders it as a bracketed label.
 */
using Video;
using System;

namespace Video
{
    public class Fascia
    {
        private string daH;
        private string aH;
        private string daM;
        private string aM; 

        public Fascia(string daH,string daM, string aH, string aM)
        {
            
            this.setDaH(daH);
            this.setDaM(daM);
            this.setAH(aH);
            this.setAM(aM);
        }

        public string getAH()
        {
            return aH;
        }
        public void setAH(string aH)
        {
            this.aH = aH;
        }

        public string getAM()
        {
            return aM;
        }
        public void setAM(string aM)
        {
            this.aM = aM;
        }

        public string getDaH()
        {
            return daH;
        }
        public void setDaH(string daH)
        {
            this.daH = daH;
        }

        public string getDaM()
        {
            return daM;
        }
        public void setDaM(string daM)
        {
            this.daM = daM;
        }

        public Boolean isThere(int value)
        {
            // Both ends become minutes since midnight: 08:30 to 12:00 gives 510 and 720, so value
            // 720 matches and 721 does not because the bounds are inclusive; a non-numeric part
            // throws FormatException.
            int da = Convert.ToInt16(getDaH()) * 60 +Convert.ToInt16(getDaM());
            int a = Convert.ToInt16(getAH()) * 60 + Convert.ToInt16(getAM());
            if (value >= da && value <= a)
            {
                return true;
            }
            return false;

        }

        public string getFascia()
        {
            // Parts are joined as stored without padding, so hour "8" and minute "5" print as 8:5.
            string s = "[" + daH + ":" + daM + "-" + aH + ":" + aM + "]";
            return s;
        }


    }



}
