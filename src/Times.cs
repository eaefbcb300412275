/*
 * Stores a start and an end time string unchanged, without checks; TimeSlot later parses both as
 * HH:mm.
 */
using System;

namespace Video
{
    public class Times
    {
        private String inizio;
        private String fine;

        public Times(String i, String f)
        {
            inizio = i;
            fine = f;
        }

        public String getInizio()
        {
            return inizio;
        }

        public String getFine()
        {
            return fine;
        }


    }

}
