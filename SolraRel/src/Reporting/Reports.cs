/*
 * Holds the accumulated results of an analysis run for reporting. ReportElements is a bag of plain
 * counters, label strings and Stats collectors that is filled elsewhere, emptied for reuse by
 * Clear, and released by Dispose. Header1DataClass and PerEnvReport each pair a Hashtable of
 * nested entries with one ReportElements of their own, and PerEnvReport adds product-family and
 * reset-type labels. All three classes follow the same disposal pattern: an isDisposed flag, a
 * public Dispose that suppresses finalization, and a finalizer that passes true to Dispose(bool).
 */
using System;
using System.Collections;
using System.Windows.Forms;
using CommonClassLibrary;
using SolraRel.Analysis;


namespace SolraRel.Reporting
{
    /// <summary>
    /// One set of report figures: integer counters, a double count, label strings, two fixed-size
    /// flag arrays and many Stats collectors, all created eagerly so callers can add samples
    /// without null checks until Dispose runs.
    /// </summary>
    public class ReportElements : IDisposable
    {


        public Stats NetworkFailures = new Stats();
        public double TotalEECount = 0;

        public int NumberOfSamples = 0;
        public int NumberOfMisses = 0;

        public int NumberOf3SVOrLessFix = 0;
        public int NumberOfTTFFMisses = 0;
        public int NumberOfTTFFOutOfLimits = 0;

        public int NumberOf2DMisses = 0;
        public int NumberOf2DOutOfLimits = 0;

        public int NumberOfCNoMisses = 0;

        public int Duration = 0;
        public Stats NumE911Resets = new Stats();
        public Stats NotReceivedAiding = new Stats();
        public Stats LatErrors = new Stats();
        public Stats LonErrors = new Stats();
        public Stats TTFFSamples = new Stats();
        public Stats Position2DErrorSamples = new Stats();
        public Stats Position3DErrorSamples = new Stats();
        public Stats VerticalErrorSamples = new Stats();
        public Stats BodyPosSamples = new Stats();
        public Stats CNOSamples = new Stats();
        public Stats CNOSamples_GPS = new Stats();
        public Stats CNOSamples_Glonass = new Stats();
        public Stats CNOSamples_BDS = new Stats();
        public Stats CNOSamples_GAL = new Stats();
        public Stats SVInFixSamples = new Stats();
        public Stats SVInFixSamples_GPS = new Stats();
        public Stats SVInFixSamples_Glonass = new Stats();

        public Stats NumberOfGPSInFix = new Stats();
        public Stats NumberOfGLOInFix = new Stats();
        public Stats NumberOfBDSInFix = new Stats();
        public Stats NumberOfGALInFix = new Stats();
        public Stats NumberOfSBASInFix = new Stats();
        public Stats NumberOfSVsInFix = new Stats();

        /// <summary>
        /// Untyped table that Clear empties; neither Clear nor Dispose disposes the values it
        /// holds.
        /// </summary>
        public Hashtable ElementHash = new Hashtable();
        public string ClockFreq = string.Empty;

        public Stats EphStatusSamples = new Stats();
        /// <summary>
        /// Both flag arrays have exactly 43 slots and are zeroed in place by Clear rather than
        /// reallocated, so the same array instances survive a reset.
        /// </summary>
        public int[] EphFlagSamples = new int[43];
        public int[] EphFlagSamples_Glonass = new int[43];

        /// <summary>
        /// Clear puts RxName and Protocol back to "Unknown" and ClockFreq back to empty.
        /// </summary>
        public string RxName = "Unknown";
        public string Protocol = "Unknown";

        public Stats TTFFWithBDS = new Stats();
        public Stats TTFFWithGAL = new Stats();

        public Stats AvrBDSCNoWithBDS = new Stats();
        public Stats AvrGALCNoWithGAL = new Stats();

        public string TechUsage = "Unknown";

        public Stats PowerUsageVAUX = new Stats();
        public Stats PowerUsageVMAIN = new Stats();
        public Stats PowerUsageVIO = new Stats();

        public Stats TM4GPSResponseTime = new Stats();
        public Stats TM4GLOOrBDSResponseTime = new Stats();

        /// <summary>
        /// Starts null and is never assigned or reset anywhere in this class.
        /// </summary>
        public P2LReport.P2LContext P2LReportContext;

        /// <summary>
        /// Stops Dispose(bool) from releasing the collectors more than once.
        /// </summary>
        private bool isDisposed;

        public ReportElements()
        {

        }

        /// <summary>
        /// Resets the object for reuse: each Stats collector shown here is emptied through
        /// ClearAllData but kept as the same instance, counters go to zero and labels go back to
        /// their defaults. TechUsage and P2LReportContext are left as they are. Dispose sets many
        /// collectors to null, so Clear must not be called after Dispose or it throws
        /// NullReferenceException.
        /// </summary>
        public void Clear()
        {
            NetworkFailures.ClearAllData();
            NumE911Resets.ClearAllData();
            NotReceivedAiding.ClearAllData();
            LatErrors.ClearAllData();
            LonErrors.ClearAllData();
            TTFFSamples.ClearAllData();
            Position2DErrorSamples.ClearAllData();
            Position3DErrorSamples.ClearAllData();
            VerticalErrorSamples.ClearAllData();
            BodyPosSamples.ClearAllData();
            CNOSamples.ClearAllData();
            CNOSamples_GPS.ClearAllData();
            CNOSamples_Glonass.ClearAllData();
            CNOSamples_BDS.ClearAllData();
            CNOSamples_GAL.ClearAllData();
            NumberOfGALInFix.ClearAllData();
            TTFFWithBDS.ClearAllData();
            TTFFWithGAL.ClearAllData();
            AvrBDSCNoWithBDS.ClearAllData();
            AvrGALCNoWithGAL.ClearAllData();
            TM4GPSResponseTime.ClearAllData();
            TM4GLOOrBDSResponseTime.ClearAllData();
            SVInFixSamples.ClearAllData();
            SVInFixSamples_GPS.ClearAllData();
            SVInFixSamples_Glonass.ClearAllData();

            EphStatusSamples.ClearAllData();
            
            NumberOfGPSInFix.ClearAllData();
            NumberOfGLOInFix.ClearAllData();
            NumberOfBDSInFix.ClearAllData();
            NumberOfSBASInFix.ClearAllData();
            NumberOfSVsInFix.ClearAllData();

            PowerUsageVAUX.ClearAllData();
            PowerUsageVMAIN.ClearAllData();
            PowerUsageVIO.ClearAllData();

            ElementHash.Clear();

            // Array.Clear zeroes every slot from index 0 to Length, so all 43 entries become 0.
            Array.Clear(EphFlagSamples, 0, EphFlagSamples.Length);
            Array.Clear(EphFlagSamples_Glonass, 0, EphFlagSamples_Glonass.Length);
            NumberOfSamples = 0;
            TotalEECount = 0;

            NumberOfMisses = 0;
            NumberOf3SVOrLessFix = 0;
            NumberOfTTFFMisses = 0;
            NumberOfTTFFOutOfLimits = 0;
            NumberOf2DMisses = 0;
            NumberOf2DOutOfLimits = 0;
            NumberOfCNoMisses = 0;
            Duration = 0;

            ClockFreq = string.Empty;
            RxName = "Unknown";
            Protocol = "Unknown";
        }

        /// <summary>
        /// Explicit release; SuppressFinalize stops the finalizer from running Dispose(bool) a
        /// second time after this call.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing true, each listed collector is disposed and then set to null. The two TM4
        /// response-time collectors are disposed but keep their references. Once isDisposed is set,
        /// later calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                if (disposing)
                {
                    TTFFSamples.Dispose(); TTFFSamples = null;
                    Position2DErrorSamples.Dispose(); Position2DErrorSamples = null;
                    Position3DErrorSamples.Dispose(); Position3DErrorSamples = null;
                    VerticalErrorSamples.Dispose(); VerticalErrorSamples = null;
                    BodyPosSamples.Dispose(); BodyPosSamples = null;
                    CNOSamples.Dispose(); CNOSamples = null;
                    NetworkFailures.Dispose(); NetworkFailures = null;
                    NumE911Resets.Dispose(); NumE911Resets = null;
                    NotReceivedAiding.Dispose(); NotReceivedAiding = null;
                    LatErrors.Dispose(); LatErrors = null;
                    LonErrors.Dispose(); LonErrors = null;
                    
                    CNOSamples_GPS.Dispose(); CNOSamples_GPS = null;
                    CNOSamples_Glonass.Dispose(); CNOSamples_Glonass = null;
                    SVInFixSamples.Dispose(); SVInFixSamples = null;
                    SVInFixSamples_GPS.Dispose(); SVInFixSamples_GPS = null;
                    SVInFixSamples_Glonass.Dispose(); SVInFixSamples_Glonass = null;
                    NumberOfGPSInFix.Dispose(); NumberOfGPSInFix = null;
                    NumberOfGLOInFix.Dispose(); NumberOfGLOInFix = null;
                    NumberOfSBASInFix.Dispose(); NumberOfSBASInFix = null;
                    NumberOfSVsInFix.Dispose(); NumberOfSVsInFix = null;
                    TM4GPSResponseTime.Dispose();
                    TM4GLOOrBDSResponseTime.Dispose();
                }
            }
            // Set outside both checks, so any call, whatever the argument, marks the object as
            // disposed.
            isDisposed = true;
        }

        /// <summary>
        /// Passes true, so finalization runs the same collector cleanup as an explicit Dispose.
        /// </summary>
        ~ReportElements()
        {
            Dispose(true);
        }
    }

    /// <summary>
    /// Pairs a table of nested entries with one ReportElements that holds the figures collected at
    /// this level.
    /// </summary>
    public class Header1DataClass : IDisposable
    {
        private bool isDisposed;

        public Hashtable Header2DataHash = new Hashtable();
        public ReportElements ReportDataSamples = new ReportElements();

        public Header1DataClass()
        {

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                if (disposing)
                {
                    // Hashtable.Clear only removes the entries; the values are not disposed before
                    // the table is set to null.
                    Header2DataHash.Clear(); Header2DataHash = null;
                    ReportDataSamples.Dispose(); ReportDataSamples = null;
                }
            }
            isDisposed = true;
        }

        ~Header1DataClass()
        {
            Dispose(true);
        }
    }


    /// <summary>
    /// Report for one environment: per-site entries in PerSiteData, figures for the whole
    /// environment in PerEnvSamples, and two labels.
    /// </summary>
    public class PerEnvReport : IDisposable
    {
        public Hashtable PerSiteData = new Hashtable();
        public ReportElements PerEnvSamples = new ReportElements();

        /// <summary>
        /// ProductFamily and ResetType start empty and are not changed by disposal.
        /// </summary>
        public string ProductFamily = string.Empty;

        public string ResetType = string.Empty;

        private bool isDisposed;

        public PerEnvReport()
        {

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                if (disposing)
                {
                    // Site entries are removed without being disposed; only PerEnvSamples is
                    // disposed here.
                    PerSiteData.Clear(); PerSiteData = null;
                    PerEnvSamples.Dispose(); PerEnvSamples = null;
                }
            }
            isDisposed = true;
        }

        ~PerEnvReport()
        {
            Dispose(true);
        }
    }
}
