/*
 * Turns the statistics gathered for a point-to-point accuracy run into fixed "label = value" lines
 * on a report stream, and copies most of the numbers into a dictionary of doubles keyed by the
 * same labels. Each writer reads Stats objects from reportDataHash using string keys built from
 * "Msg 41" plus a suffix. Some writers also read the P2PData record stored under
 * P2PReport.Keys.P2PData. When hasVals[0] is nonzero, or hasMsg41 is false, a writer prints the
 * same labels with "-" so the layout of the report does not change. After use, entries in
 * reportDataHash are cleared or handed to cleanUpP2P, so any writer that reads a key has to run
 * before the one that releases it. Two helpers work out the ERA and eCALL figures as a mean bias
 * plus twice the sample standard deviation.
 */
namespace SolraRel.Reporting
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using SolraRel.Analysis;
    using SolraRel.Utilities;

    /// <summary>
    /// Class for the Report functionality
    /// </summary>
    public partial class Report : IDisposable 
    {
        /// <summary>
        /// Write max cno data to webifle
        /// </summary>
        /// <param name="fw">report stream to write to</param>
        /// <param name="hasMsg41">if has message 41.</param>
        /// <param name="isSSV">if device has SSV capability</param>
        /// <param name="dataSample">for accumulating sql data</param>
        private void writeMaxCNO(StreamWriter fw, bool hasMsg41, bool isSSV,
            ref Dictionary < string, double > dataSample)
        {
            // Per-constellation CN0 means come from the shared P2PData record. The overall maximum
            // and average come from the separate "Max CNO" and "Avg CNO" Stats entries.
            P2PReport.P2PData rData = (P2PReport.P2PData)reportDataHash[P2PReport.Keys.P2PData];

            // These values stay 0 unless hasMsg41 is true. The dash branch never reads them, and
            // nothing is added to dataSample on that path.
            double maxCNO = 0d;
            double avgCNO = 0d;
            double avgGpsCno = 0d;
            double avgGloCno = 0d;
            double avgBdsCno = 0d;
            double avgGalCno = 0d;

            // hasMsg41 gates the whole block. When it is false, no Stats entry is read, so none of
            // them needs to exist in reportDataHash.
            if (hasMsg41)
            {
                Stats cnoSamp = (Stats)reportDataHash["Max CNO"];
                Stats cnoAvg = (Stats)reportDataHash["Avg CNO"];
                
                // maxCNO is the mean of the per-sample maxima collected under "Max CNO", which is
                // why the label says "Avg Max". For example, maxima of 44, 46 and 45 dBHz print as
                // 45.0.
                maxCNO = cnoSamp.Stats_Mean(-9999);
                avgCNO = cnoAvg.Stats_Mean(-9999);
                avgGpsCno = rData.AvgGPSCNoStats.Stats_Mean(-9999);
                avgGloCno = rData.AvgGLOCNoStats.Stats_Mean(-9999);
                avgBdsCno = rData.AvgBDSCNoStats.Stats_Mean(-9999);
                avgGalCno = rData.AvgGALCNoStats.Stats_Mean(-9999);
                
                double maxCNO_GPS = rData.MaxCNo_GPS.Stats_Mean(-9999);
                double maxCNO_GLO = rData.MaxCNo_GLO.Stats_Mean(-9999);
                double maxCNO_BDS = rData.MaxCNo_BDS.Stats_Mean(-9999);
                double maxCNO_GAL = rData.MaxCNo_GAL.Stats_Mean(-9999);

                fw.WriteLine("Avg Max CN0|dBHz = {0:F1}", maxCNO);
                // Dictionary.Add throws ArgumentException on an existing key, so this method can
                // fill a given dataSample dictionary only once.
                dataSample.Add("Avg Max CN0|dBHz", maxCNO);

                // A constellation line shows a number only when the device is SSV and the mean is
                // positive. A mean of 0 or below prints "-", exactly as a non-SSV device does.
                if (isSSV && maxCNO_GPS > 0)
                    fw.WriteLine("Avg Max CN0_GPS|dBHz(SSV only) = {0:F1}", maxCNO_GPS);
                else
                    fw.WriteLine("Avg Max CN0_GPS|dBHz(SSV only) = -");

                if (isSSV && maxCNO_GLO > 0)
                    fw.WriteLine("Avg Max CN0_GLO|dBHz(SSV only) = {0:F1}", maxCNO_GLO);
                else
                    fw.WriteLine("Avg Max CN0_GLO|dBHz(SSV only) = -");

                if (isSSV && maxCNO_BDS > 0)
                    fw.WriteLine("Avg Max CN0_BDS|dBHz(SSV only) = {0:F1}", maxCNO_BDS);
                else
                    fw.WriteLine("Avg Max CN0_BDS|dBHz(SSV only) = -");

                if (isSSV && maxCNO_GAL > 0)
                    fw.WriteLine("Avg Max CN0_GAL|dBHz(SSV only) = {0:F1}", maxCNO_GAL);
                else
                    fw.WriteLine("Avg Max CN0_GAL|dBHz(SSV only) = -");

                fw.WriteLine("Avg CN0|dBHz = {0:F1}", avgCNO);

                if (isSSV && avgGpsCno > 0)
                    fw.WriteLine("Avg CN0_GPS|dBHz(SSV only) = {0:F1}", avgGpsCno);
                else
                    fw.WriteLine("Avg CN0_GPS|dBHz(SSV only) = -");
                if (isSSV && avgGloCno > 0)
                    fw.WriteLine("Avg CN0_GLO|dBHz(SSV only) = {0:F1}", avgGloCno);
                else
                    fw.WriteLine("Avg CN0_GLO|dBHz(SSV only) = -");
                if (isSSV && avgBdsCno > 0)
                    fw.WriteLine("Avg CN0_BDS|dBHz(SSV only) = {0:F1}", avgBdsCno);
                else
                    fw.WriteLine("Avg CN0_BDS|dBHz(SSV only) = -");
                if (isSSV && avgGalCno > 0)
                    fw.WriteLine("Avg CN0_GAL|dBHz(SSV only) = {0:F1}", avgGalCno);
                else
                    fw.WriteLine("Avg CN0_GAL|dBHz(SSV only) = -");

                // These per-constellation values are stored unfiltered. A non-SSV device or a
                // non-positive mean is still kept as its number in dataSample, even though the
                // file line shows "-".
                dataSample.Add("Avg Max CN0_GPS|dBHz(SSV only)", maxCNO_GPS);
                dataSample.Add("Avg Max CN0_GLO|dBHz(SSV only)", maxCNO_GLO);
                dataSample.Add("Avg Max CN0_BDS|dBHz(SSV only)", maxCNO_BDS);
                dataSample.Add("Avg Max CN0_GAL|dBHz(SSV only)", maxCNO_GAL);
                dataSample.Add("Avg CN0_GPS|dBHz(SSV only)", avgGpsCno);
                dataSample.Add("Avg CN0_GLO|dBHz(SSV only)", avgGloCno);
                dataSample.Add("Avg CN0_BDS|dBHz(SSV only)", avgBdsCno);
                dataSample.Add("Avg CN0_GAL|dBHz(SSV only)", avgGalCno);

                // Clear acts on the objects still held in reportDataHash, so a later reader of
                // "Max CNO" or "Avg CNO" gets the cleared Stats. Setting the locals to null only
                // drops the local references.
                cnoSamp.Clear(); cnoSamp = null;
                cnoAvg.Clear(); cnoAvg = null;
                cleanUpP2P("Max CNO", "Stats");
            }
            else
            {
                // The ten labels appear in the same order as in the populated branch, so the
                // report keeps a fixed shape whether or not MID 41 data exists.
                fw.WriteLine("Avg Max CN0|dBHz = -");
                fw.WriteLine("Avg Max CN0_GPS|dBHz(SSV only) = -");
                fw.WriteLine("Avg Max CN0_GLO|dBHz(SSV only) = -");
                fw.WriteLine("Avg Max CN0_BDS|dBHz(SSV only) = -");
                fw.WriteLine("Avg Max CN0_GAL|dBHz(SSV only) = -");
                fw.WriteLine("Avg CN0|dBHz = -");
                fw.WriteLine("Avg CN0_GPS|dBHz(SSV only) = -");
                fw.WriteLine("Avg CN0_GLO|dBHz(SSV only) = -");
                fw.WriteLine("Avg CN0_BDS|dBHz(SSV only) = -");
                fw.WriteLine("Avg CN0_GAL|dBHz(SSV only) = -");

            }
            
        }

        /// <summary>
        /// Write sample(tracking) related data to webifle
        /// </summary>
        /// <param name="fw">report stream to write to</param>
        /// <param name="hasVals">valid data in hashtable</param>
        /// <param name="isSSV">if device has SSV capability</param>
        /// <param name="navFreq">current navigation sampling frequency</param>
        /// <param name="dataSample">for accumulating sql data</param>
        private void writeSamplesAndTracks(StreamWriter fw, int[] hasVals, bool isSSV, 
            double navFreq, ref Dictionary < string, double > dataSample)
        {
            // rData supplies, for each constellation, the count of solutions that used that
            // system. These counts form the numerators of the per-system availability figures.
            P2PReport.P2PData rData = (P2PReport.P2PData)reportDataHash[P2PReport.Keys.P2PData];

            Stats msg41Err = null;
            Stats msg41ErrGnssOnly = null;
            Stats msg41ErrGnssPlusDr = null;
            Stats msg41ErrDrOnly = null;

            string hashKey = string.Empty;
            string tagName = string.Empty;

            // A value of 0 in hasVals[0] selects the populated branch. In that branch, all four
            // "Msg 41 HR Error" Stats and the "Start T" and "End T" entries are used without
            // checks.
            if (hasVals[0] == 0)
            {
                tagName = "Msg 41";
                hashKey = tagName + " HR Error";
                msg41Err = (Stats)reportDataHash[hashKey];

                // get Gnss Only nav samples
                hashKey = tagName + " HR Error GNSS Only";
                msg41ErrGnssOnly = (Stats)reportDataHash[hashKey];

                // get Gnss + DR nav samples
                hashKey = tagName + " HR Error GNSS+DR";
                msg41ErrGnssPlusDr = (Stats)reportDataHash[hashKey];

                // get Dr nav samples
                hashKey = tagName + " HR Error DR Only";
                msg41ErrDrOnly = (Stats)reportDataHash[hashKey];


                // These casts unbox the stored objects, so the entries must hold boxed doubles. A
                // boxed int or float would throw InvalidCastException here.
                double refStart = (double)reportDataHash["Start T"];
                double refEnd = (double)reportDataHash["End T"];
                // Samples is read from the same overall HR Error object that writeError later
                // clears. A call order that runs writeHorizontalErr first would hand this line a
                // cleared object.
                int numNavSamples = msg41Err.Samples;
                
                // minSeqNum counts the reference points in the inclusive time window. With Start T
                // 1000, End T 1099 and a precision of 1, it is 99 / 1 + 1 = 100.
                double minSeqNum = (refEnd - refStart) / HelperFunctions.RefPointPrecision + 1;
                // The expected number of nav outputs is the nav rate times the reference-point
                // count, rounded up: 2 × 100 gives 200 and 0.5 × 100 gives 50. Because the divisor
                // below is a double, a zero total yields Infinity or NaN instead of throwing.
                double totalNavCount = Math.Ceiling(navFreq * minSeqNum);
                // With 190 nav samples against 200 expected, this gives 95%. The int count is
                // promoted to double before dividing, so nothing is truncated.
                double trackingAvailablity = numNavSamples / totalNavCount * 100;
                // More samples than expected, such as 205 against 200, would read 102.5%, so the
                // value is capped at 100. For any positive total, the second test adds nothing to
                // the first.
                if (trackingAvailablity > 100 && numNavSamples - totalNavCount > 0)
                    trackingAvailablity = 100;

                // Each system's availability is its count of solutions using that system over the
                // same expected total. A system used in 150 of 200 expected outputs shows 75%.
                double trackingAvailablityGLO = rData.numSolutionUseGLO / totalNavCount * 100;
                double trackingAvailablityBDS = rData.numSolutionUseBDS / totalNavCount * 100;
                double trackingAvailablityGAL = rData.numSolutionUseGAL / totalNavCount * 100;
                double trackingAvailablityGPS = rData.numSolutionUseGPS / totalNavCount * 100;

                // The file line prints the rounded reference-point count followed by the raw start
                // and end values. dataSample stores only the rounded count.
                fw.WriteLine("TOW Samples = {0:F1}({1:F1},{2:F1})", 
                    Math.Ceiling(minSeqNum), refStart, refEnd);
                fw.WriteLine("Nav Samples = {0}", numNavSamples);
                fw.WriteLine("Nav Samples DR Only= {0}", msg41ErrDrOnly.Samples);
                fw.WriteLine("Nav Samples GNSS+DR= {0}", msg41ErrGnssPlusDr.Samples);
                fw.WriteLine("Nav Samples GNSS Only = {0}", msg41ErrGnssOnly.Samples);
                fw.WriteLine("Tracking Availability %= {0:F1}", trackingAvailablity);

                dataSample.Add("TOW Samples", Math.Ceiling(minSeqNum));
                dataSample.Add("Nav Samples", numNavSamples);
                dataSample.Add("Nav Samples DR Only", msg41ErrDrOnly.Samples);
                dataSample.Add("Nav Samples GNSS+DR", msg41ErrGnssPlusDr.Samples);
                dataSample.Add("Nav Samples GNSS Only", msg41ErrGnssOnly.Samples);
                dataSample.Add("Tracking Availability %", trackingAvailablity);




                // Capping is decided per system. The outer test only checks whether any system
                // exceeds 100%, and each inner test caps just the system whose own count is above
                // the expected total.
                if ((trackingAvailablityGPS > 100) || (trackingAvailablityGLO > 100) || (trackingAvailablityBDS > 100) || (trackingAvailablityGAL > 100))
                {
                    if (rData.numSolutionUseGPS - totalNavCount > 0)
                        trackingAvailablityGPS = 100;
                    if (rData.numSolutionUseGLO - totalNavCount > 0)
                        trackingAvailablityGLO = 100;
                    if (rData.numSolutionUseBDS - totalNavCount > 0)
                        trackingAvailablityBDS = 100;
                    if (rData.numSolutionUseGAL - totalNavCount > 0)
                        trackingAvailablityGAL = 100;
                }


                // GPS availability is always printed as a number. The other three systems print
                // "-" on a non-SSV device.
                fw.WriteLine("Tracking Availability GPS %= {0:F1}", trackingAvailablityGPS);
                dataSample.Add("Tracking Availability GPS %", trackingAvailablityGPS);
                if (isSSV)
                {
                    fw.WriteLine("Tracking Availability GLONASS(SSV only) %= {0:F1}", trackingAvailablityGLO);
                    fw.WriteLine("Tracking Availability BDS(SSV only) %= {0:F1}", trackingAvailablityBDS);
                    fw.WriteLine("Tracking Availability GAL(SSV only) %= {0:F1}", trackingAvailablityGAL);
                    
                }
                else
                {
                    fw.WriteLine("Tracking Availability GLONASS(SSV only) %= -");
                    fw.WriteLine("Tracking Availability BDS(SSV only) %= -");
                    fw.WriteLine("Tracking Availability GAL(SSV only) %= -");
                }
                // These three values are stored even when isSSV is false. Their keys leave out the
                // trailing "%" that the file labels carry, so readers of dataSample must use these
                // exact keys.
                dataSample.Add("Tracking Availability GLONASS(SSV only)", trackingAvailablityGLO);
                dataSample.Add("Tracking Availability BDS(SSV only)", trackingAvailablityBDS);
                dataSample.Add("Tracking Availability GAL(SSV only)", trackingAvailablityGAL);
            }
            else
            {
                // The fallback keeps the same ten labels and adds nothing to dataSample.
                fw.WriteLine("TOW Samples = 0");
                fw.WriteLine("Nav Samples = 0");
                fw.WriteLine("Nav Samples DR Only= 0");
                fw.WriteLine("Nav Samples GNSS+DR= 0");
                fw.WriteLine("Nav Samples GNSS Only = 0");
                fw.WriteLine("Tracking Availability %= -");
                fw.WriteLine("Tracking Availability GPS %= -");
                fw.WriteLine("Tracking Availability GLONASS(SSV only) %= -");
                fw.WriteLine("Tracking Availability BDS(SSV only) %= -");
                fw.WriteLine("Tracking Availability GAL(SSV only) %= -");
            }
        }

        /// <summary>
        /// Write dilution & SV count data to webifle
        /// </summary>
        /// <param name="fw">report stream to write to</param>
        /// <param name="hasVals">valid data in hashtable</param>
        /// <param name="isSSV">if device has SSV capability</param>
        /// <param name="dataSample">for accumulating sql data</param>

        private void writeHDOPandSV(StreamWriter fw, int[] hasVals, bool isSSV,
            ref Dictionary<string, double> dataSample)
        {
            // rData provides the per-system in-solution counts and the optional in-view Stats for
            // GLONASS, BDS and Galileo.
            P2PReport.P2PData rData = (P2PReport.P2PData)reportDataHash[P2PReport.Keys.P2PData];

            string hashKey = string.Empty;
            string tagName = string.Empty;

            Stats msg41SvNum = null;
            Stats msg41HDOP = null;
            double avgHDOP = 0d;
            double avgGpsSvMesg41 = 0d;
            double avgGpsSvInView = 0d;
            double avgGloSvInView = 0d;
            double avgBdsSvInView = 0d;
            double avgGalSvInView = 0d;
            

            // In this branch, "Msg 41 SV Number", "Msg 41 HDOP", "SV Number GPS" and "SV Number
            // UsedInSol" are used whatever isSSV is, so each must hold a Stats. "SV Number SBAS"
            // is used only for SSV devices.
            if (hasVals[0] == 0)
            {
                tagName = "Msg 41";
                hashKey = tagName + " SV Number";
                msg41SvNum = (Stats)reportDataHash[hashKey];
                hashKey = tagName + " HDOP";
                msg41HDOP = (Stats)reportDataHash[hashKey];

                avgHDOP = msg41HDOP.Stats_Mean(-9999);
                avgGpsSvMesg41 = msg41SvNum.Stats_Mean(-9999);
                Stats msg67Sats = (Stats)reportDataHash["SV Number GPS"];
                Stats svUsedSats = (Stats)reportDataHash["SV Number UsedInSol"];
                Stats svSbasSats = (Stats)reportDataHash["SV Number SBAS"];

                // avgSatMsg67 and the svNumSamples_* means are the satellites used in the solution
                // for each system. Below, each is paired with the matching in-view mean.
                double avgSatMsg67 = msg67Sats.Stats_Mean(-9999);
                double avgSatSvInView = rData.svNumSamples_Glonass.Stats_Mean(-9999);
                double avgSatBdsSvInView = rData.svNumSamples_BDS.Stats_Mean(-9999);
                double avgSatGalSvInView = rData.svNumSamples_GAL.Stats_Mean(-9999);
                double avgSatUsedInSol = svUsedSats.Stats_Mean(-9999);

                // The in-view sources are optional. GPS needs the "SV In View GPS" key, and the
                // other systems need a non-null Stats on rData. A missing source leaves the value
                // at 0, which prints as 0.0 rather than "-".
                string hashkeyGpsSvInView = "SV In View GPS";
                if (reportDataHash.ContainsKey(hashkeyGpsSvInView))
                {
                    Stats gpsSisSats = (Stats)reportDataHash[hashkeyGpsSvInView];
                    avgGpsSvInView = gpsSisSats.Stats_Mean(-9999);
                }

                if (rData.GLO_avgSVInvewStats != null)
                {
                    avgGloSvInView = rData.GLO_avgSVInvewStats.Stats_Mean(-9999);
                }

                if (rData.BDS_avgSVInViewStats != null)
                {
                    avgBdsSvInView = rData.BDS_avgSVInViewStats.Stats_Mean(-9999);
                }

                if (rData.GAL_avgSVInViewStats != null)
                {
                    avgGalSvInView = rData.GAL_avgSVInViewStats.Stats_Mean(-9999);
                }

                // HDOP and the MID 41 SV count are written for every device but are not added to
                // dataSample.
                fw.WriteLine("Avg HDOP = {0:F1}", avgHDOP);
                fw.WriteLine("Avg SV Number(MID 41) = {0:F1}", avgGpsSvMesg41);

                if (isSSV)
                {

                    // Each "In Solution|View" line carries two numbers split by "|": the
                    // in-solution mean first, then the in-view mean. For example, 7.2 used and
                    // 10.5 visible GPS satellites print as 7.2|10.5.
                    fw.WriteLine("Avg SV Used In Solution(MID 67) = {0:F1}", avgSatUsedInSol);
                    fw.WriteLine("Avg GPS SV In Solution|View (MID 67) = {0:F1}|{1:F1}", avgSatMsg67, avgGpsSvInView);
                    fw.WriteLine("Avg GLO SV In Solution|View (MID 67) = {0:F1}|{1:F1}", avgSatSvInView, avgGloSvInView);
                    fw.WriteLine("Avg BDS SV In Solution|View (MID 67) = {0:F1}|{1:F1}", avgSatBdsSvInView, avgBdsSvInView);
                    fw.WriteLine("Avg GAL SV In Solution|View (MID 67) = {0:F1}|{1:F1}", avgSatGalSvInView, avgGalSvInView);
                    fw.WriteLine("Avg SBAS SV In Solution(MID 67) = {0:F1}", svSbasSats.Stats_Mean(-9999));

                    // Only the in-solution half of each pair is stored, under the combined label.
                    // The in-view means do not reach dataSample, and the SBAS key gains "|View"
                    // although its file label lacks it.
                    dataSample.Add("Avg SV Used In Solution(MID 67)", avgSatUsedInSol); 
                    dataSample.Add("Avg GPS SV In Solution|View (MID 67)", avgSatMsg67);
                    dataSample.Add("Avg GLO SV In Solution|View (MID 67)", avgSatSvInView);
                    dataSample.Add("Avg BDS SV In Solution|View (MID 67)", avgSatBdsSvInView);
                    dataSample.Add("Avg GAL SV In Solution|View (MID 67)", avgSatGalSvInView);
                    dataSample.Add("Avg SBAS SV In Solution|View (MID 67)", svSbasSats.Stats_Mean(-9999));

                    // The three MID 67 entries are passed to cleanUpP2P only on the SSV path.
                    cleanUpP2P("SV Number GPS", "Stats");
                    cleanUpP2P("SV Number SBAS", "Stats");
                    cleanUpP2P("SV Number UsedInSol", "Stats");

                }
                else
                {

                    fw.WriteLine("Avg SV Used In Solution(MID 67) = -");
                    fw.WriteLine("Avg GPS SV In Solution|View (MID 67) = -");
                    fw.WriteLine("Avg GLO SV In Solution|View (MID 67) = -");
                    fw.WriteLine("Avg BDS SV In Solution|View (MID 67) = -");
                    fw.WriteLine("Avg GAL SV In Solution|View (MID 67) = -");
                    fw.WriteLine("Avg SBAS SV In Solution(MID 67) = -");

                }

                // hashKey is rebuilt from tagName so that the two Msg 41 entries read at the top
                // are the ones handed to cleanUpP2P, for SSV and non-SSV devices alike.
                msg67Sats = null;

                hashKey = tagName + " SV Number";
                cleanUpP2P(hashKey, "Stats");

                hashKey = tagName + " HDOP";
                cleanUpP2P(hashKey, "Stats");

            }
            else
            {
                // Eight dash lines mirror the populated labels, and nothing goes into dataSample.
                fw.WriteLine("Avg HDOP = -");
                fw.WriteLine("Avg SV Number(MID 41) = -");
                fw.WriteLine("Avg SV Used In Solution(MID 67) = -");
                fw.WriteLine("Avg GPS SV In Solution|View (MID 67) = -");
                fw.WriteLine("Avg GLO SV In Solution|View (MID 67) = -");
                fw.WriteLine("Avg BDS SV In Solution|View (MID 67) = -");
                fw.WriteLine("Avg GAL SV In Solution|View (MID 67) = -");
                fw.WriteLine("Avg SBAS SV In Solution(MID 67) = -");
            }

            msg41SvNum = null; msg41HDOP = null;
            
        }

        /// <summary>
        /// Write P2P error for each set of errors to web file
        /// </summary>
        /// <param name="fw">report stream to write to</param>
        /// <param name="msgTag">Message 'name'/key under which to store data in the datahash in reportDataHash</param>
        /// <param name="key">key under which to store data in the datahash </param>
        /// <param name="dataSample">for accumulating sql data</param>

        private void writeError(StreamWriter fw, string msgTag, string key,
            ref Dictionary<string, double> dataSample)
        {
            // The lookup key is msgTag and key joined with no separator, so key brings its own
            // leading space: "Msg 41" + " HR Error" gives "Msg 41 HR Error". A missing entry is
            // not an error; it only produces dash lines.
            if (reportDataHash.ContainsKey(msgTag + key))
            {
                Stats stt = (Stats)reportDataHash[msgTag + key];
                // Each label starts with key exactly as passed, leading space included. The
                // percentiles and the maximum are evaluated again for dataSample rather than kept
                // in locals.
                fw.WriteLine("{0} 50% CEP|m = {1:F1}", key, stt.GetPercentile(50, -9999));
                fw.WriteLine("{0} 68% CEP|m = {1:F1}", key, stt.GetPercentile(68, -9999));
                fw.WriteLine("{0} 90% CEP|m = {1:F1}", key, stt.GetPercentile(90, -9999));
                fw.WriteLine("{0} 95% CEP|m = {1:F1}", key, stt.GetPercentile(95, -9999));
                fw.WriteLine("{0} Max|m = {1:F1}", key, stt.Stats_Max(-9999));

                // dataSample keys are built from key, so calling writeError twice with the same
                // key on one dictionary makes Add throw.
                dataSample.Add(key + " 50% CEP|m", stt.GetPercentile(50, -9999));
                dataSample.Add(key + " 68% CEP|m", stt.GetPercentile(68, -9999));
                dataSample.Add(key + " 90% CEP|m", stt.GetPercentile(90, -9999));
                dataSample.Add(key + " 95% CEP|m", stt.GetPercentile(95, -9999));
                dataSample.Add(key + " Max|m", stt.Stats_Max(-9999));
                // Clear acts on the object still stored in reportDataHash under msgTag + key. A
                // later reader of that entry, or a later cleanUpP2P call on it, gets the cleared
                // object.
                stt.Clear(); stt = null;

            }
            else
            {
                fw.WriteLine("{0} 50% CEP|m = -", key);
                fw.WriteLine("{0} 68% CEP|m = -", key);
                fw.WriteLine("{0} 90% CEP|m = -", key);
                fw.WriteLine("{0} 95% CEP|m = -", key);
                fw.WriteLine("{0} Max|m = -", key);
            }
        }

        /// <summary>
        /// calculate the GOST Horizontal Error based on the lat and long error stats
        /// </summary>
        /// <param name="latErrorSamples">the Latitude error samples</param>
        /// <param name="longErrorSamples">the Longitude error samples</param>
        /// <param name="gostHrError">the result GOST Horizontal Error</param>
        private void calGOSTHorError(Stats latErrorSamples, Stats longErrorSamples, ref double gostHrError)
        {
            try
            {
                // get mean degrees of lat and long error
                double aveLatError = latErrorSamples.Stats_Mean();
                // The means are in degrees and form the bias part of the result. Any exception
                // from these calls lands in the catch blocks below and yields 0.
                double aveLongError = longErrorSamples.Stats_Mean();

                // convert the arc degree error to meter error
                double latDiff = 0d;
                double lonDiff = 0d;
                PositionErrorCalc pec = new PositionErrorCalc();
                // gostErrDegToM fills both values through ref parameters. The initial zeros only
                // satisfy definite assignment.
                pec.gostErrDegToM(aveLatError, aveLongError, ref latDiff, ref lonDiff);

                // get unbias error
                double ubErr = Math.Sqrt(Math.Pow(latDiff, 2) + Math.Pow(lonDiff, 2));

                // calculate the Standard deviation of the lat and long error
                Stats latP2pSqr = new Stats();
                Stats lonP2pSqr = new Stats();

                // Squared deviations from the mean are collected in a fresh Stats so that GetSum
                // can total them. The input Stats objects are only read.
                foreach (double item in latErrorSamples.DataList)
                {
                    double latSample = (double)item;
                    double sampleError = Math.Pow(latSample - aveLatError, 2);
                    latP2pSqr.InsertSample(sampleError);
                }

                foreach (double item in longErrorSamples.DataList)
                {
                    double lonSample = (double)item;
                    double sampleError = Math.Pow(lonSample - aveLongError, 2);
                    lonP2pSqr.InsertSample(sampleError);
                }

                double latP2pSum = latP2pSqr.GetSum();
                double lonP2pSum = lonP2pSqr.GetSum();
                
                // get the sample size - 1
                double latSampleSize = latP2pSqr.DataList.Count - 1; 
                double lonSampleSize = lonP2pSqr.DataList.Count - 1; 

                // calculate the standard deviation
                double latStrdDeviation = Math.Sqrt(latP2pSum / latSampleSize);
                double lonStrdDeviation = Math.Sqrt(lonP2pSum / lonSampleSize);

                // convert the arc degree strdErr to meter error
                double latDiffStrdErr = 0d;
                double lonDiffStrdErr = 0d;
                // The latitude and longitude deviations are converted to metres separately, then
                // combined as a vector length in the same way as the bias.
                pec.gostErrDegToM(latStrdDeviation, lonStrdDeviation, ref latDiffStrdErr, ref lonDiffStrdErr);
                double strdErr = Math.Sqrt(latDiffStrdErr * latDiffStrdErr + lonDiffStrdErr * lonDiffStrdErr);

                // calculate the GOST Horizontal Error
                gostHrError = ubErr + 2 * strdErr;
            }
            catch (ArithmeticException)
            {
                // Every failure path writes 0, so the caller's reused variable is overwritten on
                // each call; a null Stats argument ends in the general handler. The compiler
                // requires these specific catch clauses to come before catch (Exception).
                gostHrError = 0;
            }
            catch (ArgumentOutOfRangeException)
            {
                gostHrError = 0;
            }
            catch (Exception)
            {
                gostHrError = 0;
            }

        }

        /// <summary>
        /// Write horizontal error
        /// </summary>
        /// <param name="fw">report stream to write to</param>
        /// <param name="hasVals">valid data in hashtable</param>
        /// <param name="dataSample">for accumulating sql data</param> 
        private void writeHorizontalErr(StreamWriter fw, int[] hasVals,
            ref Dictionary<string, double> dataSample)
        {
            string hashKey = string.Empty;
            string tagName = string.Empty;
            string tagName1 = string.Empty;

            Stats latErrorSamples = null;
            Stats longErrorSamples = null;
            Stats latErrorEcallSamples = null;
            Stats longErrorEcallSamples = null;

            double gostHrError = 0d;

            // Populated output runs in this order: overall HR error, then the ERA and eCALL
            // figures, then the DR Only, GNSS+DR and GNSS Only sets. The dash branch emits the
            // same sequence of lines.
            if (hasVals[0] == 0)
            {
                tagName = "Msg 41";

                writeError(fw, tagName, " HR Error", ref dataSample);

                // ERA uses the " Lat Error" and " Long Error" Stats, while eCALL uses the " Ecall"
                // variants. A null entry makes calGOSTHorError report 0 rather than throwing here.
                tagName1 = tagName + " Lat Error";
                latErrorSamples = (Stats)reportDataHash[tagName1];
                tagName1 = tagName + " Long Error";
                longErrorSamples = (Stats)reportDataHash[tagName1];
                
                calGOSTHorError(latErrorSamples, longErrorSamples, ref gostHrError);
                // The ERA and eCALL figures use two decimals and go to the file only, not to
                // dataSample.
                fw.WriteLine("(ERA) Horizontal Error|m = {0:F2}", gostHrError);

                tagName1 = tagName + " Lat Error Ecall";
                latErrorEcallSamples = (Stats)reportDataHash[tagName1];
                tagName1 = tagName + " Long Error Ecall";
                longErrorEcallSamples = (Stats)reportDataHash[tagName1];
                
                // gostHrError is reused, but calGOSTHorError assigns it on every path, so the
                // eCALL line cannot show the leftover ERA value.
                calGOSTHorError(latErrorEcallSamples, longErrorEcallSamples, ref gostHrError);
                fw.WriteLine("(eCALL) Horizontal Error|m = {0:F2}", gostHrError);

                writeError(fw, tagName, " HR Error DR Only", ref dataSample);
                writeError(fw, tagName, " HR Error GNSS+DR", ref dataSample);
                writeError(fw, tagName, " HR Error GNSS Only", ref dataSample);

                // This key reaches cleanUpP2P after writeError has already cleared the same entry.
                // The subset entries and the latitude/longitude entries are not passed here.
                hashKey = tagName + " HR Error";
                cleanUpP2P(hashKey, "Stats");

            }
            else
            {
                fw.WriteLine("HR Error 50% CEP|m = -");
                fw.WriteLine("HR Error 68% CEP|m = -");
                fw.WriteLine("HR Error 90% CEP|m = -");
                fw.WriteLine("HR Error 95% CEP|m = -");
                fw.WriteLine("HR Error Max|m = -");
                fw.WriteLine("(ERA) Horizontal Error|m = -");
                fw.WriteLine("(eCALL) Horizontal Error|m = -");
                fw.WriteLine("HR Error DR Only 50% CEP|m = -");
                fw.WriteLine("HR Error DR Only 68% CEP|m = -");
                fw.WriteLine("HR Error DR Only 90% CEP|m = -");
                fw.WriteLine("HR Error DR Only 95% CEP|m = -");
                fw.WriteLine("HR Error DR Only Max|m = -");
                fw.WriteLine("HR Error GNSS+DR 50% CEP|m = -");
                fw.WriteLine("HR Error GNSS+DR 68% CEP|m = -");
                fw.WriteLine("HR Error GNSS+DR 90% CEP|m = -");
                fw.WriteLine("HR Error GNSS+DR 95% CEP|m = -");
                fw.WriteLine("HR Error GNSS+DR Max|m = -");
                fw.WriteLine("HR Error GNSS Only 50% CEP|m = -");
                fw.WriteLine("HR Error GNSS Only 68% CEP|m = -");
                fw.WriteLine("HR Error GNSS Only 90% CEP|m = -");
                fw.WriteLine("HR Error GNSS Only 95% CEP|m = -");
                fw.WriteLine("HR Error GNSS Only Max|m = -");
            }
        }

        /// <summary>
        /// Write 3D error
        /// </summary>
        /// <param name="fw">report stream to write to</param>
        /// <param name="hasVals">valid data in hashtable</param>
        /// <param name="dataSample">for accumulating sql data</param> 
        private void write3DErr(StreamWriter fw, int[] hasVals,
            ref Dictionary<string, double> dataSample)
        {
            string hashKey = string.Empty;
            string tagName = string.Empty;
            string fieldName = string.Empty;

            // The four writeError calls cover the overall 3D error and its three subsets. A
            // missing subset alone gives dash lines inside writeError, while the branch below
            // covers invalid MID 41 data for all four.
            if (hasVals[0] == 0)
            {

                tagName = "Msg 41";

                writeError(fw, tagName, " 3D Error", ref dataSample);
                writeError(fw, tagName, " 3D Error DR Only", ref dataSample);
                writeError(fw, tagName, " 3D Error GNSS+DR", ref dataSample);
                writeError(fw, tagName, " 3D Error GNSS Only", ref dataSample);


                // Only the overall 3D entry is passed to cleanUpP2P. The subset entries stay in
                // reportDataHash after writeError has cleared them.
                hashKey = tagName + " 3D Error";
                cleanUpP2P(hashKey, "Stats");
            }
            else
            {
                // MID 41 Header flags are invalid
                fw.WriteLine("3D Error 50% CEP|m = -");
                fw.WriteLine("3D Error 68% CEP|m = -");
                fw.WriteLine("3D Error 90% CEP|m = -");
                fw.WriteLine("3D Error 95% CEP|m = -");
                fw.WriteLine("3D Error Max|m = -");

                fw.WriteLine("3D Error DR Only 50% CEP|m = -");
                fw.WriteLine("3D Error DR Only 68% CEP|m = -");
                fw.WriteLine("3D Error DR Only 90% CEP|m = -");
                fw.WriteLine("3D Error DR Only 95% CEP|m = -");
                fw.WriteLine("3D Error DR Only Max|m = -");
                fw.WriteLine("3D Error GNSS+DR 50% CEP|m = -");
                fw.WriteLine("3D Error GNSS+DR 68% CEP|m = -");
                fw.WriteLine("3D Error GNSS+DR 90% CEP|m = -");
                fw.WriteLine("3D Error GNSS+DR 95% CEP|m = -");
                fw.WriteLine("3D Error GNSS+DR Max|m = -");
                fw.WriteLine("3D Error GNSS Only 50% CEP|m = -");
                fw.WriteLine("3D Error GNSS Only 68% CEP|m = -");
                fw.WriteLine("3D Error GNSS Only 90% CEP|m = -");
                fw.WriteLine("3D Error GNSS Only 95% CEP|m = -");
                fw.WriteLine("3D Error GNSS Only Max|m = -");
            }
        }

        /// <summary>
        /// calculate the ERA Altitude Error
        /// </summary>
        /// <param name="altErrorSamples">the altitude error samples</param>
        /// <returns>the result ERA Altitude Error</returns>
        private double calERAAltitudeErr(Stats altErrorSamples)
        {
            // The result starts at 0 and is replaced only on success, so any exception, including
            // a null argument, returns 0.
            double eraAltError = 0d;
            try
            {
                // calculate the Standard deviation of the altitude error
                Stats altP2pSqr = new Stats();
                double aveAltError = 0d;
                // No unit conversion happens here, unlike the horizontal case; the samples are
                // used in whatever unit they were stored in.
                aveAltError = altErrorSamples.Stats_Mean();
                foreach (double item in altErrorSamples.DataList)
                {
                    double latSample = (double)item;
                    double sampleError = Math.Pow(latSample - aveAltError, 2);
                    altP2pSqr.InsertSample(sampleError);
                }

                double altP2pSum = altP2pSqr.GetSum();

                // get the sample size - 1
                double altSampleSize = altP2pSqr.DataList.Count - 1; 

                // calculate the standard deviation
                double strdDeviation = Math.Sqrt(altP2pSum / altSampleSize);

                // Calculate Altitude Error in GOST
                eraAltError = Math.Abs(aveAltError) + 2 * strdDeviation;
            }
            catch (ArithmeticException)
            {
            }
            catch (ArgumentOutOfRangeException)
            {
            }
            catch (Exception)
            {
            }
            return eraAltError;
        }

        /// <summary>
        /// Write Altitude error
        /// </summary>
        /// <param name="fw">report stream to write to</param>
        /// <param name="hasVals">valid data in hashtable</param>
        /// <param name="dataSample">for accumulating sql data</param>
        private void writeAltitudeErr(StreamWriter fw, int[] hasVals,
            ref Dictionary<string, double> dataSample)
        {
            string hashKey = string.Empty;
            string tagName = string.Empty;
            string fieldName = string.Empty;
            Stats msg41Err = null;
            Stats msg41ErrDev = null;

            double msg41ErrPercentile50 = 0.0;
            double msg41ErrPercentile68 = 0.0;
            double msg41ErrPercentile95 = 0.0;
            double msg41ErrMax = 0.0;
            double msg41ErrMin = 0.0;
            double msg41ErrMean = 0.0;
            double msg41ERA = 0.0;
            double msg41eCALL = 0.0;


            if (hasVals[0] == 0)
            {
                tagName = "Msg 41";
                hashKey = tagName + " Altitude Error";
                msg41Err = (Stats)reportDataHash[hashKey];

                hashKey = tagName + " Altitude Deviation Error";
                msg41ErrDev = (Stats)reportDataHash[hashKey];

                // ERA is derived from the " Altitude Deviation Error" Stats and eCALL from "
                // Altitude Error", both with the same bias-plus-two-deviations formula.
                msg41ERA = calERAAltitudeErr(msg41ErrDev);
                msg41eCALL = calERAAltitudeErr(msg41Err);

                // The percentiles and the maximum come from " Altitude Error" only. This section
                // has no 90% line, unlike the horizontal and 3D sections.
                msg41ErrPercentile50 = msg41Err.GetPercentile(50, -9999);
                msg41ErrPercentile68 = msg41Err.GetPercentile(68, -9999);
                msg41ErrPercentile95 = msg41Err.GetPercentile(95, -9999);
                msg41ErrMax = msg41Err.Stats_Max(-9999);
                msg41ErrMin = msg41Err.Stats_Min(-9999);
                msg41ErrMean = msg41Err.Stats_Mean(-9999);

                fw.WriteLine("Altitude Error 50% CEP|m = {0:F1}", msg41ErrPercentile50);
                fw.WriteLine("Altitude Error 68% CEP|m = {0:F1}", msg41ErrPercentile68);
                fw.WriteLine("Altitude Error 95% CEP|m = {0:F1}", msg41ErrPercentile95);
                fw.WriteLine("(ERA) Altitude Error|m = {0:F2}", msg41ERA);
                fw.WriteLine("(eCALL) Altitude Error|m = {0:F2}", msg41eCALL);
                fw.WriteLine("Altitude Error Max|m = {0:F1}", msg41ErrMax);

                dataSample.Add("Altitude Error 50% CEP|m", msg41ErrPercentile50);
                dataSample.Add("Altitude Error 68% CEP|m", msg41ErrPercentile68);
                dataSample.Add("Altitude Error 95% CEP|m", msg41ErrPercentile95);
                dataSample.Add("(ERA) Altitude Error|m", msg41ERA);
                dataSample.Add("(eCALL) Altitude Error|m", msg41eCALL);
                dataSample.Add("Altitude Error Max|m", msg41ErrMax);

                // hashKey still holds the last key assigned, "Msg 41 Altitude Deviation Error", so
                // that is the entry passed to cleanUpP2P. The " Altitude Error" entry is not
                // passed.
                cleanUpP2P(hashKey, "Stats");
            }
            else
            {
                // MID 41 Header flags are invalid
                fw.WriteLine("Altitude Error 50% CEP|m = -");
                fw.WriteLine("Altitude Error 68% CEP|m = -");
                fw.WriteLine("Altitude Error 95% CEP|m = -");
                fw.WriteLine("(ERA) Altitude Error|m = -");
                fw.WriteLine("(eCALL) Altitude Error|m = -");
                fw.WriteLine("Altitude Error Max|m = -");
            }
            msg41Err = null;
            msg41ErrDev = null;

        }

        /// <summary>
        /// Write crossTrack error
        /// </summary>
        /// <param name="fw">report stream to write to</param>
        /// <param name="hasVals">valid data in hashtable</param>
        /// <param name="dataSample">for accumulating sql data</param>
        private void writeXTrackErr(StreamWriter fw, int[] hasVals,
            ref Dictionary<string, double> dataSample)
        {
            string hashKey = string.Empty;
            string tagName = string.Empty;
            string fieldName = string.Empty;
            Stats msg41Stats = null;

            double percentile50 = 0.0;
            double percentile68 = 0.0;
            double percentile95 = 0.0;
            double msg41ErrMax = 0.0;

            if (hasVals[0] == 0)
            {
                // Calc stats
                tagName = "Msg 41";

                hashKey = tagName + " Stats xTrack";
                // The cross-track Stats sit under "Msg 41 Stats xTrack", a different naming
                // pattern from the along-track key "Msg 41 Along Track".
                msg41Stats = (Stats)reportDataHash[hashKey];

                // Only the 50, 68 and 95 percentiles and the maximum are reported; there is no 90%
                // figure for track errors.
                percentile50 = msg41Stats.GetPercentile(50, -9999);
                percentile68 = msg41Stats.GetPercentile(68, -9999);
                percentile95 = msg41Stats.GetPercentile(95, -9999);
                msg41ErrMax = msg41Stats.Stats_Max(-9999);

                double msg41ErrMin = msg41Stats.Stats_Min(-9999);
                double msg41ErrMean = msg41Stats.Stats_Mean(-9999);

                // The percentile labels have a space before "|m", but the Max label does not. The
                // dataSample keys copy each label exactly, so consumers must match that spacing.
                fw.WriteLine("Cross Track Error 50% |m = {0:F1}", percentile50);
                fw.WriteLine("Cross Track Error 68% |m = {0:F1}", percentile68);
                fw.WriteLine("Cross Track Error 95% |m = {0:F1}", percentile95);
                fw.WriteLine("Cross Track Error Max|m = {0:F1}", msg41ErrMax);

                dataSample.Add("Cross Track Error 50% |m", percentile50);
                dataSample.Add("Cross Track Error 68% |m", percentile68);
                dataSample.Add("Cross Track Error 95% |m", percentile95);
                dataSample.Add("Cross Track Error Max|m", msg41ErrMax);

                hashKey = tagName + " Stats xTrack";
                // The entry is passed to cleanUpP2P without a Clear call first, unlike the entries
                // handled by writeError.
                cleanUpP2P(hashKey, "Stats");
            }
            else
            {
                // MID 41 Header flags are invalid
                fw.WriteLine("Cross Track Error 50% |m = -");
                fw.WriteLine("Cross Track Error 68% |m = -");
                fw.WriteLine("Cross Track Error 95% |m = -");
                fw.WriteLine("Cross Track Error Max|m = -");
            }
            msg41Stats = null;
        }

        /// <summary>
        /// Write alongTrack error
        /// </summary>
        /// <param name="fw">report stream to write to</param>
        /// <param name="hasVals">valid data in hashtable</param>
        /// <param name="dataSample">for accumulating sql data</param>
        private void writeAlongTrackErr(StreamWriter fw, int[] hasVals,
            ref Dictionary<string, double> dataSample)
        {
            string hashKey = string.Empty;
            string tagName = string.Empty;
            string fieldName = string.Empty;
            Stats msg41Stats = null;

            double percentile50 = 0.0;
            double percentile68 = 0.0;
            double percentile95 = 0.0;
            double msg41ErrMax = 0.0;

            if (hasVals[0] == 0)
            {
                tagName = "Msg 41";
                hashKey = tagName + " Along Track";
                msg41Stats = (Stats)reportDataHash[hashKey];

                percentile50 = msg41Stats.GetPercentile(50, -9999);
                percentile68 = msg41Stats.GetPercentile(68, -9999);
                percentile95 = msg41Stats.GetPercentile(95, -9999);
                msg41ErrMax = msg41Stats.Stats_Max(-9999);

                double msg41ErrMin = msg41Stats.Stats_Min(-9999);
                double msg41ErrMean = msg41Stats.Stats_Mean(-9999);

                // Here the Max label also has a space before "|m", unlike the cross-track Max
                // label, and its dataSample key matches the label.
                fw.WriteLine("Along Track Error 50% |m = {0:F1}", percentile50);
                fw.WriteLine("Along Track Error 68% |m = {0:F1}", percentile68);
                fw.WriteLine("Along Track Error 95% |m = {0:F1}", percentile95);
                fw.WriteLine("Along Track Error Max |m = {0:F1}", msg41ErrMax);

                dataSample.Add("Along Track Error 50% |m", percentile50);
                dataSample.Add("Along Track Error 68% |m", percentile68);
                dataSample.Add("Along Track Error 95% |m", percentile95);
                dataSample.Add("Along Track Error Max |m", msg41ErrMax);

                hashKey = tagName + " Along Track";
                // The along-track entry goes to cleanUpP2P once its four figures are written and
                // stored.
                cleanUpP2P(hashKey, "Stats");
            }
            else
            {
                // MID 41 Header flags are invalid
                fw.WriteLine("Along Track Error 50% |m = -");
                fw.WriteLine("Along Track Error 68% |m = -");
                fw.WriteLine("Along Track Error 95% |m = -");
                fw.WriteLine("Along Track Error Max |m = -");
            }

            
        }


    }
}
