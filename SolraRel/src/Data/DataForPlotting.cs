using System.Collections.Generic;
using SolraRel.MessageHandling;

namespace SolraRel.Communication
{
    /// <summary>
    /// The satellites seen so far, each given a fixed slot (index) the first time it is seen. The
    /// slot indexes the per-satellite tables of DataForPlotting.
    /// </summary>
    public class TrackSVRec
    {
        public const int MAX_SVT = 100;

        public int[] SVIDs = new int[MAX_SVT];
        public int[] SVFreq = new int[MAX_SVT];
        private int _count = 0;

        public int Count
        {
            get { return _count; }
        }

        /// <summary>
        /// Slot of prn, taking the next free slot for a PRN not seen before; -1 once every slot
        /// is taken.
        /// </summary>
        public int getIdx(int prn)
        {
            for (int i = 0; i < _count; i++)
            {
                if (SVIDs[i] == prn)
                {
                    return i;
                }
            }
            if (_count >= MAX_SVT)
            {
                return -1;
            }
            SVIDs[_count] = prn;
            SVFreq[_count] = 0;
            return _count++;
        }

        public void Clear()
        {
            _count = 0;
            for (int i = 0; i < MAX_SVT; i++)
            {
                SVIDs[i] = 0;
                SVFreq[i] = 0;
            }
        }
    }

    /// <summary>
    /// What the plots draw for one message type: the sample times, each tracked satellite's C/N0
    /// at every sample time, a ring of 2000 elevation/azimuth points per satellite for the sky
    /// plot, the average C/N0 per sky cell, the AGC values and the navigation track.
    /// </summary>
    public class DataForPlotting
    {
        public const int MAX_POINTS = 2000;

        public TrackSVRec SVTrkr = new TrackSVRec();

        // sample times (TOW in seconds) of the tracking-versus-time plots.
        public List<double> tows = new List<double>();
        // cnos[slot][sample]: C/N0 of the satellite in that slot at tows[sample]; 0 where not seen.
        public List<double>[] cnos = new List<double>[TrackSVRec.MAX_SVT];

        // sky plot rings: idx_P[slot] is the next point to write.
        public int[] idx_P = new int[TrackSVRec.MAX_SVT];
        public float[,] elevation = new float[TrackSVRec.MAX_SVT, MAX_POINTS];
        public float[,] azimuth = new float[TrackSVRec.MAX_SVT, MAX_POINTS];

        // Avg_CNo[ring, sector]: ring 0 is elevation 0-10 degrees up to ring 8 at 80-90, sector 0
        // is azimuth 0-45 degrees, clockwise from north.
        public double[,] Avg_CNo = new double[9, 8];
        private double[,] _sumCNo = new double[9, 8];
        private int[,] _numCNo = new int[9, 8];

        public List<double> gpsAGCs = new List<double>();
        public List<double> gloAGCs = new List<double>();

        // navigation track
        public List<double> DataList_tow = new List<double>();
        public List<double> DataList_lat = new List<double>();
        public List<double> DataList_lon = new List<double>();
        public List<double> DataList_alt = new List<double>();
        public List<NavTechnology> DataList_navTech = new List<NavTechnology>();

        public DataForPlotting()
        {
            for (int i = 0; i < TrackSVRec.MAX_SVT; i++)
            {
                cnos[i] = new List<double>();
            }
        }

        public int GetNumSamplesTrackVsTimePlot()
        {
            return tows.Count;
        }

        public int GetNumTrackedSVs()
        {
            return SVTrkr.Count;
        }

        /// <summary>
        /// Starts a new sample time; the C/N0 values inserted next belong to it.
        /// </summary>
        public void InsertTOW(double tow)
        {
            tows.Add(tow);
        }

        /// <summary>
        /// Records prn's C/N0 at the latest sample time. Sample times the satellite missed are
        /// filled with 0, and a second value at the same sample time replaces the first.
        /// </summary>
        public void InsertCNo(int prn, double cno)
        {
            int idx = SVTrkr.getIdx(prn);
            if (idx < 0 || tows.Count == 0)
            {
                return;
            }
            List<double> list = cnos[idx];
            while (list.Count < tows.Count - 1)
            {
                list.Add(0);
            }
            if (list.Count == tows.Count)
            {
                list[list.Count - 1] = cno;
            }
            else
            {
                list.Add(cno);
            }
        }

        /// <summary>
        /// Adds one C/N0 reading to the average of the sky cell at elevation/azimuth (degrees).
        /// Readings of 0 or below, and elevations outside 0..90, are left out.
        /// </summary>
        public void UpdateAvgCNoTable(float elevation, float azimuth, float cno)
        {
            if (cno <= 0 || elevation < 0 || elevation > 90)
            {
                return;
            }
            int ring = (int)(elevation / 10);
            if (ring > 8)
            {
                ring = 8;
            }
            double az = azimuth % 360;
            if (az < 0)
            {
                az += 360;
            }
            int sector = (int)(az / 45) % 8;
            _sumCNo[ring, sector] += cno;
            _numCNo[ring, sector]++;
            Avg_CNo[ring, sector] = _sumCNo[ring, sector] / _numCNo[ring, sector];
        }

        public void InsertAGCs(double gpsAGC, double gloAGC)
        {
            gpsAGCs.Add(gpsAGC);
            gloAGCs.Add(gloAGC);
        }

        public void InsertTow_nvplot(double tow)
        {
            DataList_tow.Add(tow);
        }

        public void InsertLat(double lat)
        {
            DataList_lat.Add(lat);
        }

        public void InsertLon(double lon)
        {
            DataList_lon.Add(lon);
        }

        public void InsertAlt(double alt)
        {
            DataList_alt.Add(alt);
        }

        public void InsertNavTech(NavTechnology navTech)
        {
            DataList_navTech.Add(navTech);
        }

        public void Clear()
        {
            SVTrkr.Clear();
            tows.Clear();
            for (int i = 0; i < TrackSVRec.MAX_SVT; i++)
            {
                cnos[i].Clear();
                idx_P[i] = 0;
            }
            System.Array.Clear(elevation, 0, elevation.Length);
            System.Array.Clear(azimuth, 0, azimuth.Length);
            System.Array.Clear(Avg_CNo, 0, Avg_CNo.Length);
            System.Array.Clear(_sumCNo, 0, _sumCNo.Length);
            System.Array.Clear(_numCNo, 0, _numCNo.Length);
            gpsAGCs.Clear();
            gloAGCs.Clear();
            DataList_tow.Clear();
            DataList_lat.Clear();
            DataList_lon.Clear();
            DataList_alt.Clear();
            DataList_navTech.Clear();
        }
    }
}
