/*
 * Pairs a camera with a recording's start and end time and exposes them through getters; CompareTo
 * orders instances by start time alone, so sorting a collection of them arranges recordings
 * chronologically.
 */
using Video;
using System;

namespace Video
{
    public class CameraDateRecords : IComparable
    {
        private ParameterizedCamera camera;
        private DateTime startTime;
        private DateTime endTime;

        public CameraDateRecords(ParameterizedCamera camera, DateTime start, DateTime end)
        {
            this.camera = camera;
            this.startTime = start;
            this.endTime = end;

        }

        public override string ToString()
        {
            return this.camera.name + "-" + this.startTime + " - > " + this.endTime;
        }

        /// <summary>
        /// End time and camera are ignored, so two records starting at the same moment compare as
        /// equal; an argument of another type makes the cast throw.
        /// </summary>
        public int CompareTo(object objx)
        {
            CameraDateRecords tmp = (CameraDateRecords)objx;
            return (DateTime.Compare(this.startTime, tmp.startTime));
        }

        public string getNome()
        {
            return this.camera.name;
        }

        public ParameterizedCamera getCam()
        {
            return this.camera;
        }

        public DateTime getStart()
        {
            return this.startTime;
        }

        public DateTime getEnd()
        {
            return this.endTime;
        }
    }



}
