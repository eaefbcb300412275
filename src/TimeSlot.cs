using System;
using System.Collections.Generic;

namespace Video
{
    /// <summary>
    /// Holds one day's time slots and turns them into a list of point values.
    /// </summary>
    public class TimeSlot
    {
        /* TimeSlot points sono punti nel tempo che rappresentano gli intervalli della giornata presi di 5 in 5 minuti
         * ovvero un punto vale 5 minuti, noi dalla super lista prendiamo 288 bit che rappresentano le 24 ore, ovvero
         * 24 (ore) * 60 (minuti in un ora) / 5 (un punto vale 5 minuti) = 288, ovvero i 288 bit delle 24 ore
         * per andarci a prendere un bit possiamo utilizzare questa formula
         * x = MinTot / 2 dove x è il punto richiesto e MinTot sono i minuti totali della giornata 
         * (esempio x = ([4] * 60 + [5]) /2) il 4 sono le ore e il 5 sono i minuti (esempio 04:05)*/

        private const int FESTA=0;
        /// <summary>
        /// Day number set by callers; FESTA (0) is the value reserved for holidays.
        /// </summary>
        private int day;
        List<Times> fasce = new List<Times>(); //sono le fasce orarie presi dalla stringa, che contengono un ora di inizio o di fine
        List<int> points = new List<int>(); //sono le fasce orarie presi dalla super-lista, ovvero oprese da robe tipo 8:05 8:10 8:15 8:20 quindi (le fasce prese a un intervallo di 5 minuti)

        public TimeSlot()
        {}

        public void addFascia(String i, String f)
        {
            Times t = new Times(i, f);
            fasce.Add(t);
        }

        public List<Times> getFasce()
        {
             return fasce;
        }

        public void setPoints()
        {
            //gestisco le fasce
            for (int i = 0; i < fasce.Count; i++)
            {
                string ini = fasce[i].getInizio();
                string fin = fasce[i].getFine();

                

                string minuti;

                //inizializzo le variabili che mi serviranno per calcolare i punti
                minuti = ini.Substring(3, 2);
                // Each time string must be "HH:MM" or longer: hours at index 0-1, minutes at index
                // 3-4, or Substring or Convert throws.
                int iniOre = Convert.ToInt16(ini.Substring(0, 2));
                int iniMinuti = Convert.ToInt16(minuti);
                int finOre = Convert.ToInt16(fin.Substring(0, 2));
                minuti = fin.Substring(3, 2);
                int finMinuti = Convert.ToInt16(minuti);

                // Total minutes halved; for 04:05, (4 * 60 + 5) / 2 = 122 with integer division.
                int totIni = (iniOre * 60 + iniMinuti)/2;
                int totFin = (finOre * 60 + finMinuti)/2;

                // Steps of 5 over half-minutes; from 08:00 to 09:00 this gives 240, 245, ..., 265,
                // six points. A slot whose end is not after its start adds nothing.
                for (int j = totIni; j<totFin; j+=5)
                {
                    // Points accumulate: calling setPoints twice adds every slot's points again.
                    points.Add(j);
                }

            }
        }

        public List<int> getPoints()
        {
            return points;
        }

        public void setDay(int d)
        {
            day = d;
        }

        public int getDay()
        {
            return day;
        }
    }
}
