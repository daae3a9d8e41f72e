/*
 * Reads one unit's automatic-reply settings from an INI file into the shared AutoReplyCtrl state,
 * the two navigation-data copies and the receiver's UTC offset, then asks AutoReplyCtrl to act on
 * them. ReadAutoReplyData walks the TTB_TIME_AIDING, FREQ_AIDING, HW_CONFIG, APPROXIMATE_POSITION,
 * TIME_AIDING and POSITION_AIDING sections in that order. After each section from FREQ_AIDING on,
 * it calls the matching AutoReplyCtrl response or request method before moving on. Flags written
 * in early sections feed decisions in later ones, and a few later keys overwrite fields that an
 * earlier key already set. A final call to UpdateAutoReplyStatus comes only after every section is
 * loaded.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Net.Sockets;
using System.Timers;
using System.Net.Mime;
using System.Windows.Forms;
using SolraRel.Configuration;
using System.Xml.Serialization;
using SolraRel.General;
using Microsoft.Win32;


namespace SolraRel.Communication
{
    public partial class CommunicationManager : IDisposable
    {
        /// <summary>
        /// Loads every automatic-reply setting for one test unit from the INI file at filepath.
        /// Each key holds a comma list with one entry per unit: index picks the entry, and when the
        /// list is shorter than index + 1 the first entry is used. For example, "1,0,1" gives "0"
        /// for index 1 and "1" for index 5. An empty or missing key sets that field's default.
        /// Sections are read in a fixed order because later steps use flags set earlier.
        /// </summary>
        public void ReadAutoReplyData(string filepath, int index)
        {
            // Reads go through this helper. Values come back with only CR and LF trimmed, so
            // spaces around entries stay.
            IniHelper helper = new IniHelper(filepath);
            // Section and Key are reassigned before every read and name the INI entry being
            // fetched. The text logged in each catch is a fixed label written next to the key, not
            // built from these variables, so renaming a key does not change its log label.
            string Section = string.Empty;
            string Key = string.Empty;
            // value holds the raw text of the current key and is overwritten by every read. sTemp
            // only carries the log line passed to WriteApp. Each block assigns value before it
            // uses it, so no block sees the previous key's text.
            string value = string.Empty, sTemp = string.Empty;

            //  TTB_TIME_AIDING
            Section = "TTB_TIME_AIDING";

            //      Auto Reply
            Key = "TTB_TIME_AIDING_ENABLE";
            // Shared split buffer. Each key reassigns it before use.
            string[] strs;
            // Each key has its own try block. When a value fails to parse, the convert call throws
            // before the assignment, so the field keeps its earlier value. The error goes to the
            // app log and the next key is still read.
            try
            {
                // Every block below repeats this shape: read and trim, take the default on empty
                // text, otherwise split on commas and take this unit's entry, falling back to the
                // first. Only the conversion of the chosen entry, and any follow-up on the stored
                // field, differ between keys.
                value = helper.IniReadValue(Section,Key).Trim(new char[] { '\r', '\n' });
                // Empty text takes the default path. Text made only of commas, such as ",,", is
                // not empty: splitting it gives three empty entries. Here an empty entry compares
                // unequal to "1" and gives false, while in the numeric blocks below an empty entry
                // makes the Convert call throw a FormatException.
                if (string.IsNullOrEmpty(value))
                {
                    AutoReplyCtrl.TTBTimeAidingParams.Enable = false;
                }
                else
                {
                    // String flags like this one match only the exact text "1". An entry such as "
                    // 1" with a leading space counts as false, while the numeric Convert calls
                    // below accept surrounding spaces.
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        // This bounds test picks the unit's own entry. With value "1,0,1" and
                        // index 2, Length 3 is greater than 2, so strs[2] = "1" is used. With
                        // index 3 the test fails and strs[0] is used. The index has to be zero or
                        // more: a negative one also passes the test, and then strs[index] throws,
                        // which this block's catch logs.
                        if (strs.Length > index)
                            AutoReplyCtrl.TTBTimeAidingParams.Enable = strs[index] == "1" ? true : false;
                        else
                            AutoReplyCtrl.TTBTimeAidingParams.Enable = strs[0] == "1" ? true : false;
                    }
                    else
                        AutoReplyCtrl.TTBTimeAidingParams.Enable = false;
                }

                // Turning TTB time aiding on also turns on the time-transfer reply.
                // TIME_AIDING_REPLY is read later and reassigns both fields, so that later key
                // decides the final value.
                if ( AutoReplyCtrl.TTBTimeAidingParams.Enable)
                {
                    // Only a true Enable touches these two fields. When Enable is false, they keep
                    // whatever an earlier call stored until the TIME_AIDING_REPLY block writes
                    // them.
                    AutoReplyCtrl.TimeTransferCtrl.Reply = true;
                    AutoReplyCtrl.AutoReplyParams.AutoReplyTimeTrans = true;
                }
            }
            catch (Exception ex)
            {
                // Each catch builds one log line from a fixed label and the exception message and
                // hands it to WriteApp. The exception is not rethrown, so control falls through to
                // the next key. Anything the failing block assigned before the throw stays
                // assigned.
                sTemp = "TTB_TIME_AIDING ENABLE: " + ex.Message;
                WriteApp(sTemp);
            }

            // Type is stored as a byte. An entry such as "3" gives Type 3. "256" or "-1" make
            // Convert.ToByte throw an OverflowException, and "A" throws a FormatException. In each
            // case Type keeps the value it had before this call.
            Key = "TTB_TIME_AIDING_TYPE";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.TTBTimeAidingParams.Type = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.TTBTimeAidingParams.Type = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.TTBTimeAidingParams.Type = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.TTBTimeAidingParams.Type = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "TTB_TIME_AIDING TYPE: " + ex.Message;
                WriteApp(sTemp);
            }

            // Accuracy is an unsigned 32-bit value, so entries from 0 to 4294967295 parse. A
            // negative entry such as "-5" overflows, and a decimal such as "2.5" is not an integer
            // and throws a FormatException. Either way the error is logged and Accuracy keeps its
            // earlier value.
            Key = "TTB_TIME_AIDING_TIME_ACC";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.TTBTimeAidingParams.Accuracy = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.TTBTimeAidingParams.Accuracy = Convert.ToUInt32(strs[index]);
                        else
                            AutoReplyCtrl.TTBTimeAidingParams.Accuracy = Convert.ToUInt32(strs[0]);
                    }
                    else
                        AutoReplyCtrl.TTBTimeAidingParams.Accuracy = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "TTB_TIME_AIDING TIME_ACC: " + ex.Message;
                WriteApp(sTemp);
            }

            // Skew uses the same unsigned 32-bit conversion as the accuracy above. With value
            // "10,20" and index 1, strs[1] = "20" gives Skew 20. With index 5 the fallback gives
            // 10.
            Key = "TTB_TIME_AIDING_TIME_SKEW";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.TTBTimeAidingParams.Skew = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.TTBTimeAidingParams.Skew = Convert.ToUInt32(strs[index]);
                        else
                            AutoReplyCtrl.TTBTimeAidingParams.Skew = Convert.ToUInt32(strs[0]);
                    }
                    else
                        AutoReplyCtrl.TTBTimeAidingParams.Skew = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "TTB_TIME_AIDING TIME_ACC: " + ex.Message;
                WriteApp(sTemp);
            }

            //  FREQ_AIDING
            Section = "FREQ_AIDING";
            //      Auto Reply
            Key = "FREQ_AIDING_REPLY";
            try
            {
                // This key sets FreqTransferCtrl.Reply, and line 190 copies it into the auto-reply
                // parameters. The copy is inside the try, so a parse failure leaves both at their
                // earlier values.
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                {
                    AutoReplyCtrl.FreqTransferCtrl.Reply = false;
                }
                else
                {
                    // The reply flag uses the exact-text test, so "1" turns it on while "01",
                    // "true" or " 1" leave it off. Whatever this gives, the copy after the if-else
                    // mirrors it into the auto-reply parameters.
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.FreqTransferCtrl.Reply = strs[index] == "1" ? true : false;
                        else
                            AutoReplyCtrl.FreqTransferCtrl.Reply = strs[0] == "1" ? true : false;
                    }
                    else
                        AutoReplyCtrl.TTBTimeAidingParams.Enable = false;
                }
                AutoReplyCtrl.AutoReplyParams.AutoReplyFreqTrans = AutoReplyCtrl.FreqTransferCtrl.Reply;
            }
            catch (Exception ex)
            {
                sTemp = "FREQ_AIDING REPLY: " + ex.Message;
                WriteApp(sTemp);
            }

            // UseFreqAiding is a signed 16-bit value. Entries from -32768 to 32767 parse, and
            // "40000" overflows and is logged, leaving the previous value in place.
            Key = "FREQ_AIDING_USE_FREQ_AIDING";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.FreqTransferCtrl.UseFreqAiding = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.FreqTransferCtrl.UseFreqAiding = Convert.ToInt16(strs[index]);
                        else
                            AutoReplyCtrl.FreqTransferCtrl.UseFreqAiding = Convert.ToInt16(strs[0]);
                    }
                    else
                        AutoReplyCtrl.FreqTransferCtrl.UseFreqAiding=0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "USE_FREQ_AIDING: " + ex.Message;
                WriteApp(sTemp);
            }

            // TimeTag is unsigned 32-bit, like the TTB accuracy and skew. "-1" overflows and
            // "12.0" fails as a non-integer, and both leave TimeTag unchanged.
            Key = "FREQ_AIDING_TIME_TAG";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.FreqTransferCtrl.TimeTag = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.FreqTransferCtrl.TimeTag = Convert.ToUInt32(strs[index]);
                        else
                            AutoReplyCtrl.FreqTransferCtrl.TimeTag = Convert.ToUInt32(strs[0]);
                    }
                    else
                        AutoReplyCtrl.FreqTransferCtrl.TimeTag = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "FREQ_AIDING TIME_TAG: " + ex.Message;
                WriteApp(sTemp);
            }

            // RefClkInfo is a byte, so only 0 to 255 parse. For value "0,4" and index 1 it becomes
            // 4, and for index 3 the fallback gives 0.
            Key = "FREQ_AIDING_REF_CLOCK_INFO";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.FreqTransferCtrl.RefClkInfo = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.FreqTransferCtrl.RefClkInfo = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.FreqTransferCtrl.RefClkInfo = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.FreqTransferCtrl.RefClkInfo = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "FREQ_AIDING REF_CLOCK_INFO: " + ex.Message;
                WriteApp(sTemp);
            }

            Key = "FREQ_AIDING_REL_FREQ_ACC";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.FreqTransferCtrl.Accuracy = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.FreqTransferCtrl.Accuracy = Convert.ToDouble(strs[index]);
                        else
                            AutoReplyCtrl.FreqTransferCtrl.Accuracy = Convert.ToDouble(strs[0]);
                    }
                    else
                        AutoReplyCtrl.FreqTransferCtrl.Accuracy = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "FREQ_AIDING REL_FREQ_ACC: " + ex.Message;
                WriteApp(sTemp);
            }

            // ScaledFreqOffset is a signed 16-bit value, so negative offsets such as "-120" parse.
            // Anything outside -32768 to 32767 overflows and is logged.
            Key = "FREQ_AIDING_SCALED_FREQ_OFFSET";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.FreqTransferCtrl.ScaledFreqOffset = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.FreqTransferCtrl.ScaledFreqOffset = Convert.ToInt16(strs[index]);
                        else
                            AutoReplyCtrl.FreqTransferCtrl.ScaledFreqOffset = Convert.ToInt16(strs[0]);
                    }
                    else
                        AutoReplyCtrl.FreqTransferCtrl.ScaledFreqOffset = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "FREQ_AIDING SCALED_FREQ_OFFSET: " + ex.Message;
                WriteApp(sTemp);
            }

            Key = "FREQ_AIDING_EXT_CLOCK_SKEW";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.FreqTransferCtrl.ExtClkSkewppm = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.FreqTransferCtrl.ExtClkSkewppm = Convert.ToDouble(strs[index]);
                        else
                            AutoReplyCtrl.FreqTransferCtrl.ExtClkSkewppm = Convert.ToDouble(strs[0]);
                    }
                    else
                        AutoReplyCtrl.FreqTransferCtrl.ExtClkSkewppm = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "FREQ_AIDING EXT_CLOCK_SKEW: " + ex.Message;
                WriteApp(sTemp);
            }

            // NomFreq is a signed 64-bit integer, so values beyond the 32-bit range such as
            // "5000000000" still parse. A decimal such as "10.5" throws a FormatException and is
            // logged.
            Key = "FREQ_AIDING_NORMIMAL_FREQ";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.FreqTransferCtrl.NomFreq = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.FreqTransferCtrl.NomFreq = Convert.ToInt64(strs[index]);
                        else
                            AutoReplyCtrl.FreqTransferCtrl.NomFreq = Convert.ToInt64(strs[0]);
                    }
                    else
                        AutoReplyCtrl.FreqTransferCtrl.NomFreq = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "FREQ_AIDING NORMIMAL_FREQ: " + ex.Message;
                WriteApp(sTemp);
            }

            // IncludeNormFreq and NomFreq are stored by separate blocks. An empty
            // INCLUDE_NORM_FREQ key sets false without touching the NomFreq value read just
            // before.
            Key = "FREQ_AIDING_INCLUDE_NORM_FREQ";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.FreqTransferCtrl.IncludeNormFreq = false;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        // Same exact-"1" rule as the other string-compared flags.
                        if (strs.Length > index)
                            AutoReplyCtrl.FreqTransferCtrl.IncludeNormFreq = strs[index] == "1" ? true : false;
                        else
                            AutoReplyCtrl.FreqTransferCtrl.IncludeNormFreq = strs[0] == "1" ? true : false;
                    }
                    else
                        AutoReplyCtrl.FreqTransferCtrl.IncludeNormFreq = false;
                }
            }
            catch (Exception ex)
            {
                sTemp = "FREQ_AIDING NORMIMAL_FREQ: " + ex.Message;
                WriteApp(sTemp);
            }

            // FreqAidingMethod is Int16, so entries such as "1" or "2" parse. Any non-integer text
            // is logged without changing the stored method.
            Key = "FREQ_AIDING_FREQ_METHOD";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.FreqTransferCtrl.FreqAidingMethod = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.FreqTransferCtrl.FreqAidingMethod = Convert.ToInt16(strs[index]);
                        else
                            AutoReplyCtrl.FreqTransferCtrl.FreqAidingMethod = Convert.ToInt16(strs[0]);
                    }
                    else
                        AutoReplyCtrl.FreqTransferCtrl.FreqAidingMethod = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "FREQ_AIDING FREQ_METHOD: " + ex.Message;
                WriteApp(sTemp);
            }

            Key = "FREQ_AIDING_DEFAULT_FREQ_GUI_INDEX";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                // DefaultFreqIndex is used right after this block to index DEFAULT_RF_FREQ.
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.FreqTransferCtrl.DefaultFreqIndex = 0;
                else
                {
                    // For example, value "2,0" with index 0 gives DefaultFreqIndex 2, so the
                    // lookup after this block reads clsGlobal.DEFAULT_RF_FREQ[2]. With index 1 it
                    // gives 0, and the lookup reads the first element.
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.FreqTransferCtrl.DefaultFreqIndex = Convert.ToInt16(strs[index]);
                        else
                            AutoReplyCtrl.FreqTransferCtrl.DefaultFreqIndex = Convert.ToInt16(strs[0]);
                    }
                    else
                        AutoReplyCtrl.FreqTransferCtrl.DefaultFreqIndex = 0; ;
                }
            }
            catch (Exception ex)
            {
                sTemp = "FREQ_AIDING DEFAULT_FREQ_GUI_INDEX: " + ex.Message;
                WriteApp(sTemp);
            }
            // This lookup uses whatever DefaultFreqIndex holds after the block above, including an
            // earlier value if the parse failed. An index out of range for DEFAULT_RF_FREQ is
            // reported and leaves _lastClockDrift as it was.
            try
            {
                _lastClockDrift = clsGlobal.DEFAULT_RF_FREQ[AutoReplyCtrl.FreqTransferCtrl.DefaultFreqIndex];
            }
            catch (Exception ex)
            {
                sTemp = "FREQ_AIDING DEFAULT_FREQ_GUI_INDEX: " + ex.Message;
                WriteApp(sTemp);
            }

            // Although the key names a GUI index, the entry is kept as a flag with the exact-text
            // test. Only "1" makes SpecifiedRefFreq true, so "2" or " 1" give false and select the
            // receiver-reported pair in the choice further down.
            Key = "FREQ_AIDING_SPECIFIED_FREQ_GUI_INDEX";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.FreqTransferCtrl.SpecifiedRefFreq = false;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.FreqTransferCtrl.SpecifiedRefFreq = (strs[index] == "1" ? true : false);
                        else
                            AutoReplyCtrl.FreqTransferCtrl.SpecifiedRefFreq = (strs[0] == "1" ? true : false);
                    }
                    else
                        AutoReplyCtrl.FreqTransferCtrl.SpecifiedRefFreq = false;
                }
            }
            catch (Exception ex)
            {
                sTemp = "FREQ_AIDING SPECIFIED_FREQ_GUI_INDEX: " + ex.Message;
                WriteApp(sTemp);
            }

            // This flag is converted to Int16 before the comparison, so "1", " 1" and "01" all
            // give true and "2" gives false. A non-number throws and leaves the flag as it was.
            // This differs from the exact-text test used for SpecifiedRefFreq just above.
            Key = "FREQ_AIDING_SLC_REPORT_FREQ_GUI_INDEX";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.FreqTransferCtrl.SLCReportFreqGuiIndex = false;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.FreqTransferCtrl.SLCReportFreqGuiIndex = (Convert.ToInt16(strs[index]) == 1);
                        else
                            AutoReplyCtrl.FreqTransferCtrl.SLCReportFreqGuiIndex = (Convert.ToInt16(strs[0]) == 1);
                    }
                    else
                        AutoReplyCtrl.FreqTransferCtrl.SLCReportFreqGuiIndex = false;
                }
            }
            catch (Exception ex)
            {
                sTemp = "FREQ_AIDING SLC_REPORT_FREQ_GUI_INDEX: " + ex.Message;
                WriteApp(sTemp);
            }

            // RefClockRequestGuiIndex and the three GUI indexes that follow are plain Int16 values
            // stored as read. Nothing in this method checks their range or uses them to look
            // anything up.
            Key = "FREQ_AIDING_REF_CLOCK_REQUEST_GUI_INDEX";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.FreqTransferCtrl.RefClockRequestGuiIndex = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.FreqTransferCtrl.RefClockRequestGuiIndex = Convert.ToInt16(strs[index]);
                        else
                            AutoReplyCtrl.FreqTransferCtrl.RefClockRequestGuiIndex = Convert.ToInt16(strs[0]);
                    }
                    else
                        AutoReplyCtrl.FreqTransferCtrl.RefClockRequestGuiIndex = 0;
                }

            }
            catch (Exception ex)
            {
                sTemp = "FREQ_AIDING REF_CLOCK_REQUEST_GUI_INDEX: " + ex.Message;
                WriteApp(sTemp);
            }

            // A single entry such as "1" applies to every unit, since index 0 reads it directly
            // and any higher index falls back to it. The value is stored as Int16 like the request
            // index above.
            Key = "FREQ_AIDING_REF_CLOCK_ONOFF_GUI_INDEX";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.FreqTransferCtrl.RefClockOnOffGuiIndex = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.FreqTransferCtrl.RefClockOnOffGuiIndex = Convert.ToInt16(strs[index]);
                        else
                            AutoReplyCtrl.FreqTransferCtrl.RefClockOnOffGuiIndex = Convert.ToInt16(strs[0]);
                    }
                    else
                        AutoReplyCtrl.FreqTransferCtrl.RefClockOnOffGuiIndex = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "FREQ_AIDING REF_CLOCK_ONOFF_GUI_INDEX: " + ex.Message;
                WriteApp(sTemp);
            }

            // ExtRefClockGuiIndex follows the same pattern. An entry like "1.0" is not an Int16
            // and throws a FormatException, leaving the previous index.
            Key = "FREQ_AIDING_EXT_REF_CLOCK_GUI_INDEX";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.FreqTransferCtrl.ExtRefClockGuiIndex = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.FreqTransferCtrl.ExtRefClockGuiIndex = Convert.ToInt16(strs[index]);
                        else
                            AutoReplyCtrl.FreqTransferCtrl.ExtRefClockGuiIndex = Convert.ToInt16(strs[0]);
                    }
                    else
                        AutoReplyCtrl.FreqTransferCtrl.ExtRefClockGuiIndex = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "FREQ_AIDING EXT_REF_CLOCK_GUI_INDEX: " + ex.Message;
                WriteApp(sTemp);
            }

            // ScaledFreqOffsetGuiIndex is separate from the ScaledFreqOffset read earlier, and
            // this block does not touch that offset value.
            Key = "FREQ_AIDING_SCALED_FREQ_OFFSET_GUI_INDEX";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.FreqTransferCtrl.ScaledFreqOffsetGuiIndex = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.FreqTransferCtrl.ScaledFreqOffsetGuiIndex = Convert.ToInt16(strs[index]);
                        else
                            AutoReplyCtrl.FreqTransferCtrl.ScaledFreqOffsetGuiIndex = Convert.ToInt16(strs[0]);
                    }
                    else
                        AutoReplyCtrl.FreqTransferCtrl.ScaledFreqOffsetGuiIndex = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "FREQ_AIDING SCALED_FREQ_OFFSET_GUI_INDEX: " + ex.Message;
                WriteApp(sTemp);
            }

            // The four double keys from here on fill two pairs: a user-specified accuracy and
            // offset, and a receiver-reported accuracy and offset. All four are stored first and
            // only then is one pair chosen. Each block just saves its value and has no effect on
            // FreqOffset or Accuracy until that choice runs.
            Key = "FREQ_AIDING_FREQ_ACC_USER_GUI";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.FreqTransferCtrl.FreqAccUserSpecifiedGui = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.FreqTransferCtrl.FreqAccUserSpecifiedGui = Convert.ToDouble(strs[index]);
                        else
                            AutoReplyCtrl.FreqTransferCtrl.FreqAccUserSpecifiedGui = Convert.ToDouble(strs[0]);
                    }
                    else
                        AutoReplyCtrl.FreqTransferCtrl.FreqAccUserSpecifiedGui = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "FREQ_ACC_USER_GUI: " + ex.Message;
                WriteApp(sTemp);
            }

            // Offset parsing uses the current culture like the other frequency doubles. "-0.02"
            // becomes -0.02, and text that fails to parse leaves the previous user offset, which
            // the choice below may then copy.
            Key = "FREQ_AIDING_FREQ_OFFSET_USER_GUI";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.FreqTransferCtrl.FreqOffsetUserSpecifiedGui = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.FreqTransferCtrl.FreqOffsetUserSpecifiedGui = Convert.ToDouble(strs[index]);
                        else
                            AutoReplyCtrl.FreqTransferCtrl.FreqOffsetUserSpecifiedGui = Convert.ToDouble(strs[0]);
                    }
                    else
                        AutoReplyCtrl.FreqTransferCtrl.FreqOffsetUserSpecifiedGui = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "FREQ_OFFSET_USER_GUI: " + ex.Message;
                WriteApp(sTemp);
            }

            // The receiver-reported accuracy is the value Accuracy takes when SpecifiedRefFreq is
            // false. An empty key sets it to 0, which then becomes the final Accuracy in that
            // case.
            Key = "FREQ_AIDING_FREQ_ACC_RX_GUI";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.FreqTransferCtrl.FreqAccFromRxGui = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.FreqTransferCtrl.FreqAccFromRxGui = Convert.ToDouble(strs[index]);
                        else
                            AutoReplyCtrl.FreqTransferCtrl.FreqAccFromRxGui = Convert.ToDouble(strs[0]);
                    }
                    else
                        AutoReplyCtrl.FreqTransferCtrl.FreqAccFromRxGui = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "FREQ_ACC_RX_GUI: " + ex.Message;
                WriteApp(sTemp);
            }

            // This is the last of the four pair values. After this block, all inputs to the choice
            // of FreqOffset and Accuracy are in place.
            Key = "FREQ_AIDING_FREQ_OFFSET_RX_GUI";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.FreqTransferCtrl.FreqOffsetFromRxGui = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.FreqTransferCtrl.FreqOffsetFromRxGui = Convert.ToDouble(strs[index]);
                        else
                            AutoReplyCtrl.FreqTransferCtrl.FreqOffsetFromRxGui = Convert.ToDouble(strs[0]);
                    }
                    else
                        AutoReplyCtrl.FreqTransferCtrl.FreqOffsetFromRxGui = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "FREQ_OFFSET_RX_GUI: " + ex.Message;
                WriteApp(sTemp);
            }

            // Runs only after both the user-specified pair and the receiver-reported pair are
            // read. It overwrites the Accuracy value loaded from FREQ_AIDING_REL_FREQ_ACC, so that
            // key has no effect on the final Accuracy.
            if (AutoReplyCtrl.FreqTransferCtrl.SpecifiedRefFreq)
            {
                // For example, with SpecifiedRefFreq true, FREQ_OFFSET_USER_GUI "0.25" and
                // FREQ_ACC_USER_GUI "0.1", FreqOffset becomes 0.25 and Accuracy becomes 0.1,
                // whatever the receiver-reported pair holds.
                AutoReplyCtrl.FreqTransferCtrl.FreqOffset = AutoReplyCtrl.FreqTransferCtrl.FreqOffsetUserSpecifiedGui;
                AutoReplyCtrl.FreqTransferCtrl.Accuracy = AutoReplyCtrl.FreqTransferCtrl.FreqAccUserSpecifiedGui;
            }
            else
            {
                // This branch also runs when the SPECIFIED_FREQ_GUI_INDEX key is empty, since that
                // sets SpecifiedRefFreq false. If a receiver-reported key failed to parse, its
                // earlier value is still copied here.
                AutoReplyCtrl.FreqTransferCtrl.FreqOffset = AutoReplyCtrl.FreqTransferCtrl.FreqOffsetFromRxGui;
                AutoReplyCtrl.FreqTransferCtrl.Accuracy = AutoReplyCtrl.FreqTransferCtrl.FreqAccFromRxGui;
            }

            // Parsed as Int32 and compared with 1, so "1" gives true and "0" or "2" give false.
            // "1.0" throws a FormatException that leaves the flag unchanged.
            Key = "FREQ_AIDING_USE_TTB_FREQ";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.AutoReplyParams.UseTTB_ForFreqAid = false;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.AutoReplyParams.UseTTB_ForFreqAid = Convert.ToInt32(strs[index]) == 1;
                        else
                            AutoReplyCtrl.AutoReplyParams.UseTTB_ForFreqAid = Convert.ToInt32(strs[0]) == 1;
                    }
                    else
                        AutoReplyCtrl.AutoReplyParams.UseTTB_ForFreqAid = false;
                }
            }
            catch (Exception ex)
            {
                sTemp = "USE_TTB_FREQ: " + ex.Message;
                WriteApp(sTemp);
            }

            // UseExt_ForFreqAid uses the same Int32-equals-1 rule. It is set independently of
            // UseTTB_ForFreqAid, so both can be true at once for one unit.
            Key = "FREQ_AIDING_USE_EXT_FREQ";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.AutoReplyParams.UseExt_ForFreqAid = false;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.AutoReplyParams.UseExt_ForFreqAid = Convert.ToInt32(strs[index]) == 1;
                        else
                            AutoReplyCtrl.AutoReplyParams.UseExt_ForFreqAid = Convert.ToInt32(strs[0]) == 1;
                    }
                    else
                        AutoReplyCtrl.AutoReplyParams.UseExt_ForFreqAid = false;
                }
            }
            catch (Exception ex)
            {
                sTemp = "USE_EXT_FREQ: " + ex.Message;
                WriteApp(sTemp);
            }

            // FreqAidingIgnoreXO follows the same Int32-equals-1 rule and is the last FREQ_AIDING
            // key. An empty key sets it false.
            Key = "FREQ_AIDING_IGNORE_XO";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.AutoReplyParams.FreqAidingIgnoreXO = false;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.AutoReplyParams.FreqAidingIgnoreXO = Convert.ToInt32(strs[index]) == 1;
                        else
                            AutoReplyCtrl.AutoReplyParams.FreqAidingIgnoreXO = Convert.ToInt32(strs[0]) == 1;
                    }
                    else
                        AutoReplyCtrl.AutoReplyParams.FreqAidingIgnoreXO = false;
                }
            }
            catch (Exception ex)
            {
                sTemp = "IGNORE_XO: " + ex.Message;
                WriteApp(sTemp);
            }

            // Builds the frequency-transfer response from every FREQ_AIDING field above, so it has
            // to come after the last of them.
            AutoReplyCtrl.AutoReplyFreqTransferResp();

            // HW_CONFIG
            Section = "HW_CONFIG";
            // HW_CONFIG_REPLY is parsed as Int32 and compared with 1, so "1" enables the reply and
            // "2" does not.
            Key = "HW_CONFIG_REPLY";
            // Local flag only. It drives HWCfgCtrl.Reply and the TTB choice for the
            // hardware-config reply.
            bool bHwCfg = false;
            try
            {
                // A malformed HW_CONFIG_REPLY entry is logged and the later sections are still
                // read.
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                {
                    bHwCfg = false;
                }
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            bHwCfg = Convert.ToInt32(strs[index]) == 1;
                        else
                            bHwCfg = Convert.ToInt32(strs[0]) == 1;
                    }
                    else
                        bHwCfg = false;
                }

                // When bHwCfg is false, only Reply is cleared. UseTTB_ForHwCfg keeps whatever it
                // held from an earlier call, since it is written only in the true branch.
                if (bHwCfg)
                {
                    AutoReplyCtrl.HWCfgCtrl.Reply = true;
                    // Depends on TTB_TIME_AIDING_ENABLE and FREQ_AIDING_USE_TTB_FREQ, which were
                    // read above. Moving this section earlier would make it see stale values.
                    if (AutoReplyCtrl.TTBTimeAidingParams.Enable || AutoReplyCtrl.AutoReplyParams.UseTTB_ForFreqAid)
                    {
                        AutoReplyCtrl.AutoReplyParams.UseTTB_ForHwCfg = true;
                    }
                    else
                    {
                        AutoReplyCtrl.AutoReplyParams.UseTTB_ForHwCfg = false;
                    }
                }
                else
                {
                    AutoReplyCtrl.HWCfgCtrl.Reply = false;
                }
                // The copy is inside the try, so if the parse throws, neither HWCfgCtrl.Reply nor
                // AutoReplyHWCfg changes, and both keep the values from before this call.
                AutoReplyCtrl.AutoReplyParams.AutoReplyHWCfg = AutoReplyCtrl.HWCfgCtrl.Reply;
            }
            catch (Exception ex)
            {
                sTemp = "HW_CONFIG REPLY: " + ex.Message;
                WriteApp(sTemp);
            }

            // PRECISE_TIME_ENABLED is a byte. Only the value 1 leads to the time-aid source step
            // below, so "0" and "2" store the number and leave UseTTB_ForTimeAid untouched.
            Key = "HW_CONFIG_PRECISE_TIME_ENABLED";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.HWCfgCtrl.PreciseTimeEnabled = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.HWCfgCtrl.PreciseTimeEnabled = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.HWCfgCtrl.PreciseTimeEnabled = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.HWCfgCtrl.PreciseTimeEnabled = 0;
                }

                // A value of 1 makes TTB the time-aid source only when TTB time aiding is enabled.
                // TIME_AIDING_SOURCE, read later, sets UseTTB_ForTimeAid in every branch, so the
                // final value comes from there.
                if (AutoReplyCtrl.HWCfgCtrl.PreciseTimeEnabled == 1)
                {
                    // For example, with PRECISE_TIME_ENABLED 1 and TTB_TIME_AIDING_ENABLE 0,
                    // UseTTB_ForTimeAid becomes false here, even if an earlier call had set it
                    // true.
                    if (AutoReplyCtrl.TTBTimeAidingParams.Enable)
                        AutoReplyCtrl.AutoReplyParams.UseTTB_ForTimeAid = true;
                    else
                        AutoReplyCtrl.AutoReplyParams.UseTTB_ForTimeAid = false;
                }
            }
            catch (Exception ex)
            {
                sTemp = "PRECISE_TIME_ENABLED: " + ex.Message;
                WriteApp(sTemp);
            }

            // PreciseTimeDirection is stored as a byte, with no range check beyond the 0 to 255
            // the conversion enforces. This method does not read it again.
            Key = "HW_CONFIG_PRECISE_TIME_DIRECTION";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.HWCfgCtrl.PreciseTimeDirection = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.HWCfgCtrl.PreciseTimeDirection = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.HWCfgCtrl.PreciseTimeDirection = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.HWCfgCtrl.PreciseTimeDirection = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "PRECISE_TIME_DIRECTION: " + ex.Message;
                WriteApp(sTemp);
            }

            // FreqAidEnabled is a byte taken as read. Unlike the precise and coarse time keys, it
            // sets no derived flag here.
            Key = "HW_CONFIG_FREQ_AIDED_ENABLED";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.HWCfgCtrl.FreqAidEnabled = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.HWCfgCtrl.FreqAidEnabled = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.HWCfgCtrl.FreqAidEnabled = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.HWCfgCtrl.FreqAidEnabled = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "FREQ_AIDED_ENABLED: " + ex.Message;
                WriteApp(sTemp);
            }

            // FreqAidMethod is a separate byte from the FREQ_AIDING_FREQ_METHOD value, which
            // filled FreqTransferCtrl.FreqAidingMethod as Int16. Neither block reads the other.
            Key = "HW_CONFIG_FREQ_AIDED_METHOD";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.HWCfgCtrl.FreqAidMethod = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.HWCfgCtrl.FreqAidMethod = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.HWCfgCtrl.FreqAidMethod = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.HWCfgCtrl.FreqAidMethod = 0;
                }

            }
            catch (Exception ex)
            {
                sTemp = "FREQ_AIDED_METHOD: " + ex.Message;
                WriteApp(sTemp);
            }

            // RTCAvailabe stores the byte as read. For value "1,0" and index 1 it becomes 0, and
            // for index 2 it falls back to 1.
            Key = "HW_CONFIG_RTC_AVAILABLE";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.HWCfgCtrl.RTCAvailabe = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.HWCfgCtrl.RTCAvailabe = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.HWCfgCtrl.RTCAvailabe = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.HWCfgCtrl.RTCAvailabe = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "RTC_AVAILABLE: " + ex.Message;
                WriteApp(sTemp);
            }

            // RTCSource is stored the same way, and no choice in this method depends on it.
            Key = "HW_CONFIG_RTC_SOURCE";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.HWCfgCtrl.RTCSource = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.HWCfgCtrl.RTCSource = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.HWCfgCtrl.RTCSource = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.HWCfgCtrl.RTCSource = 0;
                }

            }
            catch (Exception ex)
            {
                sTemp = "RTC_SOURCE: " + ex.Message;
                WriteApp(sTemp);
            }

            // CoarseTimeEnabled is a byte. As with precise time, only the value 1 leads to the
            // step below.
            Key = "HW_CONFIG_COARSE_TIME_ENABLE";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.HWCfgCtrl.CoarseTimeEnabled = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.HWCfgCtrl.CoarseTimeEnabled = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.HWCfgCtrl.CoarseTimeEnabled = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.HWCfgCtrl.CoarseTimeEnabled = 0;
                }

                // Same rule as the precise-time case. TIME_AIDING_SOURCE still decides the final
                // UseTTB_ForTimeAid.
                if (AutoReplyCtrl.HWCfgCtrl.CoarseTimeEnabled == 1)
                {
                    // When both PRECISE_TIME_ENABLED and COARSE_TIME_ENABLE are 1, this assignment
                    // runs second. Both depend only on TTBTimeAidingParams.Enable, so they write
                    // the same value.
                    if (AutoReplyCtrl.TTBTimeAidingParams.Enable)
                        AutoReplyCtrl.AutoReplyParams.UseTTB_ForTimeAid = true;
                    else
                        AutoReplyCtrl.AutoReplyParams.UseTTB_ForTimeAid = false;
                }
            }
            catch (Exception ex)
            {
                sTemp = "COARSE_TIME_ENABLE: " + ex.Message;
                WriteApp(sTemp);
            }

            // The key HW_CONFIG_EF_CLOCK_ENABLED fills RefClkEnabled, a byte that sets no other
            // flag here.
            Key = "HW_CONFIG_EF_CLOCK_ENABLED";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.HWCfgCtrl.RefClkEnabled = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.HWCfgCtrl.RefClkEnabled = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.HWCfgCtrl.RefClkEnabled = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.HWCfgCtrl.RefClkEnabled = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "REF_CLOCK_ENABLED: " + ex.Message;
                WriteApp(sTemp);
            }

            // NorminalFreqHz is a signed 64-bit integer, read separately from
            // FREQ_AIDING_NORMIMAL_FREQ. The two fields are not compared or copied in this method.
            Key = "HW_CONFIG_NORMINAL_FREQ_HZ";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.HWCfgCtrl.NorminalFreqHz = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.HWCfgCtrl.NorminalFreqHz = Convert.ToInt64(strs[index]);
                        else
                            AutoReplyCtrl.HWCfgCtrl.NorminalFreqHz = Convert.ToInt64(strs[0]);
                    }
                    else
                        AutoReplyCtrl.HWCfgCtrl.NorminalFreqHz = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "NORMINAL_FREQ_HZ: " + ex.Message;
                WriteApp(sTemp);
            }

            // NetworkEnhanceType is a byte and the last HW_CONFIG key read before the
            // hardware-config response call.
            Key = "HW_CONFIG_ENHANCED_NETWORK";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.HWCfgCtrl.NetworkEnhanceType = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.HWCfgCtrl.NetworkEnhanceType = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.HWCfgCtrl.NetworkEnhanceType = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.HWCfgCtrl.NetworkEnhanceType = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "ENHANCED_NETWORK: " + ex.Message;
                WriteApp(sTemp);
            }

            // Sent after every HW_CONFIG field is loaded, so the response reflects the whole
            // section.
            AutoReplyCtrl.AutoReplyHWCfgResp();

            // APPROXIMATE_POSITION
            Section = "APPROXIMATE_POSITION";
            // Reply is a byte compared with 1. "1" and " 1" enable it, "255" is a valid byte that
            // gives false, and "256" overflows and leaves Reply as it was.
            Key = "APPROXIMATE_POSITION_REPLY";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.ApproxPositionCtrl.Reply = false;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.ApproxPositionCtrl.Reply = Convert.ToByte(strs[index]) == 1;
                        else
                            AutoReplyCtrl.ApproxPositionCtrl.Reply = Convert.ToByte(strs[0]) == 1;
                    }
                    else
                        AutoReplyCtrl.ApproxPositionCtrl.Reply = false;
                }
            }
            catch (Exception ex)
            {
                sTemp = "APPROXIMATE_POSITION REPLY: " + ex.Message;
                WriteApp(sTemp);
            }
            // This sits outside the try, so it copies whatever Reply holds, including an earlier
            // value if parsing failed.
            AutoReplyCtrl.AutoReplyParams.AutoReplyApproxPos = AutoReplyCtrl.ApproxPositionCtrl.Reply;

            // Reject follows the same byte-equals-1 rule. Reply and Reject are stored
            // independently, and nothing here stops both from being true.
            Key = "APPROXIMATE_POSITION_REJECT";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.ApproxPositionCtrl.Reject = false;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.ApproxPositionCtrl.Reject = Convert.ToByte(strs[index]) == 1;
                        else
                            AutoReplyCtrl.ApproxPositionCtrl.Reject = Convert.ToByte(strs[0]) == 1;
                    }
                    else
                        AutoReplyCtrl.ApproxPositionCtrl.Reject = false;
                }
            }
            catch (Exception ex)
            {
                sTemp = "APPROXIMATE_POSITION REJECT: " + ex.Message;
                WriteApp(sTemp);
            }

            // Lat uses CultureInfo.InvariantCulture, so "37.5" is read as 37.5 on every machine,
            // whatever its regional settings. The value is not range-checked, so "200" is stored
            // as 200.
            Key = "APPROXIMATE_POSITION_LAT";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.ApproxPositionCtrl.Lat = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.ApproxPositionCtrl.Lat = Convert.ToDouble(strs[index], CultureInfo.InvariantCulture);
                        else
                            AutoReplyCtrl.ApproxPositionCtrl.Lat = Convert.ToDouble(strs[0], CultureInfo.InvariantCulture);
                    }
                    else
                        AutoReplyCtrl.ApproxPositionCtrl.Lat = 0;
                }
                // The reference latitude goes to both nav-data copies. If parsing throws, neither
                // copy is updated.
                m_NavData.RefLat = AutoReplyCtrl.ApproxPositionCtrl.Lat;
                RxCtrl.RxNavData.RefLat = AutoReplyCtrl.ApproxPositionCtrl.Lat;
            }
            catch (Exception ex)
            {
                sTemp = "APPROXIMATE_POSITION LAT: " + ex.Message;
                WriteApp(sTemp);
            }

            Key = "APPROXIMATE_POSITION_LON";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.ApproxPositionCtrl.Lon = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.ApproxPositionCtrl.Lon = Convert.ToDouble(strs[index], CultureInfo.InvariantCulture);
                        else
                            AutoReplyCtrl.ApproxPositionCtrl.Lon = Convert.ToDouble(strs[0], CultureInfo.InvariantCulture);
                    }
                    else
                        AutoReplyCtrl.ApproxPositionCtrl.Lon = 0;
                }
                // An empty key writes 0 into both nav-data copies as well as into
                // ApproxPositionCtrl, because the copies sit after the if-else inside the try.
                m_NavData.RefLon = AutoReplyCtrl.ApproxPositionCtrl.Lon;
                RxCtrl.RxNavData.RefLon = AutoReplyCtrl.ApproxPositionCtrl.Lon;
            }
            catch (Exception ex)
            {
                sTemp = "APPROXIMATE_POSITION LON: " + ex.Message;
                WriteApp(sTemp);
            }

            Key = "APPROXIMATE_POSITION_ALT";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                // 0.0f widens to a double with the same value zero.
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.ApproxPositionCtrl.Alt = 0.0f;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.ApproxPositionCtrl.Alt = Convert.ToDouble(strs[index], CultureInfo.InvariantCulture);
                        else
                            AutoReplyCtrl.ApproxPositionCtrl.Alt = Convert.ToDouble(strs[0], CultureInfo.InvariantCulture);
                    }
                    else
                        AutoReplyCtrl.ApproxPositionCtrl.Alt = 0.0f;
                }
                // Alt completes the reference point in both nav-data copies. With value "12.5,30"
                // and index 1, all three places get 30.
                m_NavData.RefAlt = AutoReplyCtrl.ApproxPositionCtrl.Alt;
                RxCtrl.RxNavData.RefAlt = AutoReplyCtrl.ApproxPositionCtrl.Alt;
            }
            catch (Exception ex)
            {
                sTemp = "APPROXIMATE_POSITION ALT: " + ex.Message;
                WriteApp(sTemp);
            }

            // Unlike Lat, Lon and Alt, the error estimates stay only in ApproxPositionCtrl. No
            // nav-data copy is written for them.
            Key = "APPROXIMATE_POSITION_EST_HOR_ERR";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.ApproxPositionCtrl.EstHorrErr = 0.0f;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.ApproxPositionCtrl.EstHorrErr = Convert.ToDouble(strs[index], CultureInfo.InvariantCulture);
                        else
                            AutoReplyCtrl.ApproxPositionCtrl.EstHorrErr = Convert.ToDouble(strs[0], CultureInfo.InvariantCulture);
                    }
                    else
                        AutoReplyCtrl.ApproxPositionCtrl.EstHorrErr = 0.0f;
                }
            }
            catch (Exception ex)
            {
                sTemp = "APPROXIMATE_POSITION EST_HOR_ERR: " + ex.Message;
                WriteApp(sTemp);
            }

            // EstVertiErr is parsed with the invariant culture like EstHorrErr. A value of "abc"
            // is logged and leaves the earlier estimate.
            Key = "APPROXIMATE_POSITION_EST_VER_ERR";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.ApproxPositionCtrl.EstVertiErr = 0.0f;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.ApproxPositionCtrl.EstVertiErr = Convert.ToDouble(strs[index], CultureInfo.InvariantCulture);
                        else
                            AutoReplyCtrl.ApproxPositionCtrl.EstVertiErr = Convert.ToDouble(strs[0], CultureInfo.InvariantCulture);
                    }
                    else
                        AutoReplyCtrl.ApproxPositionCtrl.EstVertiErr = 0.0f;
                }
            }
            catch (Exception ex)
            {
                sTemp = "APPROXIMATE_POSITION EST_VER_ERR: " + ex.Message;
                WriteApp(sTemp);
            }

            // The key APPROXIMATE_POSITION_LAT_SKEW fills DistanceSkew, and the next key fills
            // HeadingSkew. Both are doubles parsed with the invariant culture, and both default to
            // zero.
            Key = "APPROXIMATE_POSITION_LAT_SKEW";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.ApproxPositionCtrl.DistanceSkew = 0.0f;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.ApproxPositionCtrl.DistanceSkew = Convert.ToDouble(strs[index], CultureInfo.InvariantCulture);
                        else
                            AutoReplyCtrl.ApproxPositionCtrl.DistanceSkew = Convert.ToDouble(strs[0], CultureInfo.InvariantCulture);
                    }
                    else
                        AutoReplyCtrl.ApproxPositionCtrl.DistanceSkew = 0.0f;
                }
            }
            catch (Exception ex)
            {
                sTemp = "APPROXIMATE_POSITION LAT_SKEW: " + ex.Message;
                WriteApp(sTemp);
            }

            // This is the last numeric key of the section. An empty entry sets HeadingSkew to 0.
            Key = "APPROXIMATE_POSITION_LON_SKEW";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.ApproxPositionCtrl.HeadingSkew = 0.0f;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.ApproxPositionCtrl.HeadingSkew = Convert.ToDouble(strs[index], CultureInfo.InvariantCulture);
                        else
                            AutoReplyCtrl.ApproxPositionCtrl.HeadingSkew = Convert.ToDouble(strs[0], CultureInfo.InvariantCulture);
                    }
                    else
                        AutoReplyCtrl.ApproxPositionCtrl.HeadingSkew = 0.0f;
                }
            }
            catch (Exception ex)
            {
                sTemp = "APPROXIMATE_POSITION LON_SKEW: " + ex.Message;
                WriteApp(sTemp);
            }

            // This key has no catch. Any exception thrown while reading or indexing here, for
            // example from a negative index, leaves the method and skips the remaining sections
            // and the final status update.
            Key = "APPROXIMATE_POSITION_LOC_NAME";
            // There is no try here. Names are taken as raw text, and a name containing a comma is
            // split across units.
            value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
            if (string.IsNullOrEmpty(value))
            {
                // "Defaults" is the name used when the key is empty.
                m_NavData.RefLocationName = "Defaults";
                RxCtrl.RxNavData.RefLocationName = "Defaults";
            }
            else
            {
                strs = value.Split(new char[] { ',' });
                if (strs.Length > 0)
                {
                    if (strs.Length > index)
                    {
                        // For example, value "Lab,Roof" with index 1 gives "Roof" for both copies,
                        // and with index 4 the fallback gives "Lab". Spaces after commas are kept,
                        // so "Lab, Roof" gives " Roof".
                        m_NavData.RefLocationName = strs[index];
                        RxCtrl.RxNavData.RefLocationName = strs[index];
                    }
                    else
                    {
                        m_NavData.RefLocationName = strs[0];
                        RxCtrl.RxNavData.RefLocationName = strs[0];
                    }
                }
                else
                {
                    m_NavData.RefLocationName = "Defaults";
                    RxCtrl.RxNavData.RefLocationName = "Defaults";
                }
            }
            // Needs the position fields and the reference location name, so it comes after all of
            // them.
            AutoReplyCtrl.AutoReplyApproxPositionResp();

            // TIME_AIDING 
            Section = "TIME_AIDING";
            Key = "TIME_AIDING_REPLY";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.TimeTransferCtrl.Reply = false;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        // Reply is a byte compared with 1. "1" enables it, and "0" clears it even
                        // if TTB time aiding set it true earlier. Only a parse failure keeps that
                        // earlier value.
                        if (strs.Length > index)
                            AutoReplyCtrl.TimeTransferCtrl.Reply = Convert.ToByte(strs[index]) == 1;
                        else
                            AutoReplyCtrl.TimeTransferCtrl.Reply = Convert.ToByte(strs[0]) == 1;
                    }
                    else
                        AutoReplyCtrl.TimeTransferCtrl.Reply = false;
                }
                // This overrides the reply flag set earlier from TTB_TIME_AIDING_ENABLE.
                AutoReplyCtrl.AutoReplyParams.AutoReplyTimeTrans = AutoReplyCtrl.TimeTransferCtrl.Reply;
            }
            catch (Exception ex)
            {
                sTemp = "TIME_AIDING REPLY: " + ex.Message;
                WriteApp(sTemp);
            }

            // Reject uses the same byte-equals-1 rule. The time-aiding source choice further down
            // also assigns Reject in each of its branches.
            Key = "TIME_AIDING_REJECT";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.TimeTransferCtrl.Reject = false;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.TimeTransferCtrl.Reject = Convert.ToByte(strs[index]) == 1;
                        else
                            AutoReplyCtrl.TimeTransferCtrl.Reject = Convert.ToByte(strs[0]) == 1;
                    }
                    else
                        AutoReplyCtrl.TimeTransferCtrl.Reject = false;
                }
            }
            catch (Exception ex)
            {
                sTemp = "TIME_AIDING REJECT: " + ex.Message;
                WriteApp(sTemp);
            }

            // TTType is stored as a byte with the usual 0 to 255 range. No branch in this method
            // depends on it.
            Key = "TIME_AIDING_TIME_AIDING_TYPE";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.TimeTransferCtrl.TTType = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.TimeTransferCtrl.TTType = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.TimeTransferCtrl.TTType = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.TimeTransferCtrl.TTType = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "TIME_AIDING_TYPE: " + ex.Message;
                WriteApp(sTemp);
            }

            // TimeTransferCtrl.Accuracy is a double parsed with the current culture, unlike the
            // TTB time accuracy at the top, which is an unsigned integer. An entry with a
            // fractional part, written with the culture's decimal separator, parses here but would
            // throw there.
            Key = "TIME_AIDING_TIME_ACC";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.TimeTransferCtrl.Accuracy = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.TimeTransferCtrl.Accuracy = Convert.ToDouble(strs[index]);
                        else
                            AutoReplyCtrl.TimeTransferCtrl.Accuracy = Convert.ToDouble(strs[0]);
                    }
                    else
                        AutoReplyCtrl.TimeTransferCtrl.Accuracy = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "TIME_ACC: " + ex.Message;
                WriteApp(sTemp);
            }

            // This skew is also a double, while TTB_TIME_AIDING_TIME_SKEW was read as UInt32 into
            // a different object. The two are not combined in this method.
            Key = "TIME_AIDING_SKEW";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.TimeTransferCtrl.Skew = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.TimeTransferCtrl.Skew = Convert.ToDouble(strs[index]);
                        else
                            AutoReplyCtrl.TimeTransferCtrl.Skew = Convert.ToDouble(strs[0]);
                    }
                    else
                        AutoReplyCtrl.TimeTransferCtrl.Skew = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "SKEW: " + ex.Message;
                WriteApp(sTemp);
            }

            // RxCtrl.UTCOffset is set from a byte, so only 0 to 255 parse. "-1" overflows, is
            // logged, and leaves the receiver's previous offset. An empty key sets the offset to
            // 0.
            Key = "TIME_AIDING_UTC_OFFSET";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    RxCtrl.UTCOffset = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            RxCtrl.UTCOffset = Convert.ToByte(strs[index]);
                        else
                            RxCtrl.UTCOffset = Convert.ToByte(strs[0]);
                    }
                    else
                        RxCtrl.UTCOffset = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "UTC Offset: " + ex.Message;
                WriteApp(sTemp);
            }

            Key = "TIME_AIDING_TIME_AIDING_SOURCE";
            // Starts at 0, so an empty, missing or unparsable source ends up in the reject branch
            // below.
            int iTimeAidingSrc = 0;
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    iTimeAidingSrc = 0;

                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        // For example, value "2,1" with index 1 gives source 1, the DOS branch
                        // below. With index 0 it gives 2, the TTB branch.
                        if (strs.Length > index)
                            iTimeAidingSrc = Convert.ToInt32(strs[index]);
                        else
                            iTimeAidingSrc = Convert.ToInt32(strs[0]);
                    }
                    else
                        iTimeAidingSrc = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "TIME_AIDING_SOURCE: " + ex.Message;
                WriteApp(sTemp);
            }

            // Source codes are 1 for DOS, 2 for TTB and 3 for EAP. Exactly one source flag is set
            // for a known code. Any other code clears all three flags and sets Reject, which
            // overrides TIME_AIDING_REJECT read above.
            if (iTimeAidingSrc == 1) // 1-DOS
            {
                // Choosing DOS also clears Reject, so a TIME_AIDING_REJECT of 1 does not survive
                // this branch. The same holds for the TTB and EAP branches.
                AutoReplyCtrl.AutoReplyParams.UseTTB_ForTimeAid = false;
                AutoReplyCtrl.AutoReplyParams.UseDOS_ForTimeAid = true;
                AutoReplyCtrl.AutoReplyParams.UseEAP_ForTimeAid = false;
                AutoReplyCtrl.TimeTransferCtrl.Reject = false;
            }
            else if (iTimeAidingSrc == 2) //2-TTB
            {
                // The TTB branch sets UseTTB_ForTimeAid true whether or not TTB_TIME_AIDING_ENABLE
                // was on. After the hardware-config steps, only this branch sets it true.
                AutoReplyCtrl.AutoReplyParams.UseTTB_ForTimeAid = true;
                AutoReplyCtrl.AutoReplyParams.UseDOS_ForTimeAid = false;
                AutoReplyCtrl.AutoReplyParams.UseEAP_ForTimeAid = false;
                AutoReplyCtrl.TimeTransferCtrl.Reject = false;
            }
            else if (iTimeAidingSrc == 3) //3-EAP
            {
                AutoReplyCtrl.AutoReplyParams.UseTTB_ForTimeAid = false;
                AutoReplyCtrl.AutoReplyParams.UseDOS_ForTimeAid = false;
                AutoReplyCtrl.AutoReplyParams.UseEAP_ForTimeAid = true;
                AutoReplyCtrl.TimeTransferCtrl.Reject = false;
            }
            else
            {
                AutoReplyCtrl.AutoReplyParams.UseTTB_ForTimeAid = false;
                AutoReplyCtrl.AutoReplyParams.UseDOS_ForTimeAid = false;
                AutoReplyCtrl.AutoReplyParams.UseEAP_ForTimeAid = false;
                AutoReplyCtrl.TimeTransferCtrl.Reject = true;
            }

            Key = "TIME_TYPE";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.TimeTransferCtrl.UseGLOTime = false;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        // The text is upper-cased and compared with "TRUE", so "true", "True" and
                        // "TRUE" enable GLONASS time. "1" gives false, unlike the numeric flags in
                        // this method.
                        if (strs.Length > index)
                            AutoReplyCtrl.TimeTransferCtrl.UseGLOTime = strs[index].ToUpper() == "TRUE";
                        else
                            AutoReplyCtrl.TimeTransferCtrl.UseGLOTime = strs[0].ToUpper() == "TRUE";
                    }
                    else
                        AutoReplyCtrl.TimeTransferCtrl.UseGLOTime = false;
                }
            }
            catch (Exception ex)
            {
                sTemp = "TIME_TYPE: " + ex.Message;
                WriteApp(sTemp);
            }
            // Builds the time-transfer response after the source flags and GLONASS time choice are
            // final.
            AutoReplyCtrl.AutoReplyTimeTransferResp();


            // POSITION_AIDING
            Section = "POSITION_AIDING";
            Key = "POSITION_AIDING_REPLY";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.AutoReplyParams.AutoPosReq = false;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        // AutoPosReq uses the exact-text test, so only "1" enables it, and "01" or
                        // " 1" give false.
                        if (strs.Length > index)
                            AutoReplyCtrl.AutoReplyParams.AutoPosReq = strs[index] == "1" ? true : false;
                        else
                            AutoReplyCtrl.AutoReplyParams.AutoPosReq = strs[0] == "1" ? true : false;
                    }
                    else
                        AutoReplyCtrl.AutoReplyParams.AutoPosReq = false;
                }


            }
            catch (Exception ex)
            {
                sTemp = "POSITION_AIDING REPLY: " + ex.Message;
                WriteApp(sTemp);
            }

            // The POSITION_AIDING numeric keys from here to the location method are bytes stored
            // as read. Values from 0 to 255 parse, and anything else is logged and leaves the
            // earlier value. For value "1,10" and index 1, NumFixes becomes 10.
            Key = "POSITION_AIDING_NUM_FIXED";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.PositionRequestCtrl.NumFixes = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.PositionRequestCtrl.NumFixes = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.PositionRequestCtrl.NumFixes = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.PositionRequestCtrl.NumFixes = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "NUM_FIXED: " + ex.Message;
                WriteApp(sTemp);
            }

            // TimeBtwFixes is a byte, so a time above 255 such as "300" overflows and is logged
            // rather than stored.
            Key = "POSITION_AIDING_TIME_BETWEEN_FIXES";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.PositionRequestCtrl.TimeBtwFixes = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.PositionRequestCtrl.TimeBtwFixes = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.PositionRequestCtrl.TimeBtwFixes = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.PositionRequestCtrl.TimeBtwFixes = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "TIME_BETWEEN_FIXES: " + ex.Message;
                WriteApp(sTemp);
            }

            // HorrErrMax is a byte. A decimal such as "50.5" is not an integer and throws a
            // FormatException.
            Key = "POSITION_AIDING_HOR_ERR_MAX";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.PositionRequestCtrl.HorrErrMax = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.PositionRequestCtrl.HorrErrMax = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.PositionRequestCtrl.HorrErrMax = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.PositionRequestCtrl.HorrErrMax = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "HOR_ERR_MAX: " + ex.Message;
                WriteApp(sTemp);
            }

            // VertErrMax follows the same byte rule, and an empty key sets 0.
            Key = "POSITION_AIDING_VERT_ERR_MAX";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.PositionRequestCtrl.VertErrMax = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.PositionRequestCtrl.VertErrMax = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.PositionRequestCtrl.VertErrMax = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.PositionRequestCtrl.VertErrMax = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "VERT_ERR_MAX: " + ex.Message;
                WriteApp(sTemp);
            }

            // RespTimeMax is a byte. For a single entry "30", every unit gets 30.
            Key = "POSITION_AIDING_RESP_TIME_MAX";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.PositionRequestCtrl.RespTimeMax = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.PositionRequestCtrl.RespTimeMax = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.PositionRequestCtrl.RespTimeMax = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.PositionRequestCtrl.RespTimeMax = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "RESP_TIME_MAX: " + ex.Message;
                WriteApp(sTemp);
            }

            // TimeAccPriority is stored as a byte without being mapped to any flag here.
            Key = "POSITION_AIDING_TIME_ACC_PRIORITY";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.PositionRequestCtrl.TimeAccPriority = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.PositionRequestCtrl.TimeAccPriority = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.PositionRequestCtrl.TimeAccPriority = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.PositionRequestCtrl.TimeAccPriority = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "TIME_ACC_PRIORITY: " + ex.Message;
                WriteApp(sTemp);
            }

            // LocMethod is the last of the plain byte keys before the source keys, which also set
            // flags.
            Key = "POSITION_AIDING_LOC_METHOD";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.PositionRequestCtrl.LocMethod = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.PositionRequestCtrl.LocMethod = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.PositionRequestCtrl.LocMethod = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.PositionRequestCtrl.LocMethod = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "LOC_METHOD: " + ex.Message;
                WriteApp(sTemp);
            }
            
            // EphSource is stored before the switch. Even an unknown code such as 9 stays in
            // PositionRequestCtrl while the three ephemeris flags are cleared.
            Key = "POSITION_AIDING_EPH_SOURCE";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.PositionRequestCtrl.EphSource = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.PositionRequestCtrl.EphSource = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.PositionRequestCtrl.EphSource = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.PositionRequestCtrl.EphSource = 0;
                }
                // The mapping is 0 none, 1 file, 2 TTB, 3 EAP, with at most one flag set. Unknown
                // codes clear all three. The switch is inside the try, so a parse failure leaves
                // the flags from an earlier load unchanged.
                switch (AutoReplyCtrl.PositionRequestCtrl.EphSource)
                {
                    case 0: //none
                        AutoReplyCtrl.AutoReplyParams.AutoAid_Eph_fromFile = false;
                        AutoReplyCtrl.AutoReplyParams.AutoAid_Eph_fromTTB = false;
                        AutoReplyCtrl.AutoReplyParams.AutoAid_ExtEph_fromFile = false;
                        break;
                    case 1: //file
                        AutoReplyCtrl.AutoReplyParams.AutoAid_Eph_fromFile = true;
                        AutoReplyCtrl.AutoReplyParams.AutoAid_Eph_fromTTB = false;
                        AutoReplyCtrl.AutoReplyParams.AutoAid_ExtEph_fromFile = false;
                        break;
                    // For example, value "0,2" with index 1 gives EphSource 2 and reaches this
                    // case, which sets only AutoAid_Eph_fromTTB.
                    case 2: //TTB
                        AutoReplyCtrl.AutoReplyParams.AutoAid_Eph_fromFile = false;
                        AutoReplyCtrl.AutoReplyParams.AutoAid_Eph_fromTTB = true;
                        AutoReplyCtrl.AutoReplyParams.AutoAid_ExtEph_fromFile = false;
                        break;
                    case 3: // EAP
                        AutoReplyCtrl.AutoReplyParams.AutoAid_Eph_fromFile = false;
                        AutoReplyCtrl.AutoReplyParams.AutoAid_Eph_fromTTB = false;
                        AutoReplyCtrl.AutoReplyParams.AutoAid_ExtEph_fromFile = true;
                        break;
                    default:
                        AutoReplyCtrl.AutoReplyParams.AutoAid_Eph_fromFile = false;
                        AutoReplyCtrl.AutoReplyParams.AutoAid_Eph_fromTTB = false;
                        AutoReplyCtrl.AutoReplyParams.AutoAid_ExtEph_fromFile = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                sTemp = "EPH_SOURCE: " + ex.Message;
                WriteApp(sTemp);
            }

            Key = "POSITION_AIDING_EPH_FILEPATH";
            // The path is taken as raw text with no try. A path containing a comma would be split
            // into per-unit entries.
            value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
            if (string.IsNullOrEmpty(value))
                AutoReplyCtrl.EphFilePath = "";
            else
            {
                strs = value.Split(new char[] { ',' });
                if (strs.Length > 0)
                {
                    // The chosen entry is stored unparsed, with spaces after commas kept. An empty
                    // key clears EphFilePath and replaces any earlier path.
                    if (strs.Length > index)
                        AutoReplyCtrl.EphFilePath = strs[index];
                    else
                        AutoReplyCtrl.EphFilePath = strs[0];
                }
                else
                    AutoReplyCtrl.EphFilePath = "";
            }

            // EphReply is a byte stored as read. Unlike EphSource, it sets no derived flag in this
            // method.
            Key = "POSITION_AIDING_EPH_REPLY";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.PositionRequestCtrl.EphReply = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.PositionRequestCtrl.EphReply = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.PositionRequestCtrl.EphReply = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.PositionRequestCtrl.EphReply = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "EPH_REPLY: " + ex.Message;
                WriteApp(sTemp);
            }

            Key = "POSITION_AIDING_ACQ_ASSIST_SOURCE";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.PositionRequestCtrl.AcqAssistSource = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.PositionRequestCtrl.AcqAssistSource = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.PositionRequestCtrl.AcqAssistSource = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.PositionRequestCtrl.AcqAssistSource = 0;
                }
                // This mapping differs from the ephemeris one: here 1 is TTB and 2 is file.
                // Unknown codes clear both flags.
                switch (AutoReplyCtrl.PositionRequestCtrl.AcqAssistSource)
                {
                    case 0: //none
                        AutoReplyCtrl.AutoReplyParams.AutoAid_AcqData_fromFile = false;
                        AutoReplyCtrl.AutoReplyParams.AutoAid_AcqData_fromTTB = false;
                        break;
                    // For example, ACQ_ASSIST_SOURCE "1" sets only AutoAid_AcqData_fromTTB, while
                    // the same code under EPH_SOURCE selects the file.
                    case 1: //TTB
                        AutoReplyCtrl.AutoReplyParams.AutoAid_AcqData_fromFile = false;
                        AutoReplyCtrl.AutoReplyParams.AutoAid_AcqData_fromTTB = true;
                        break;
                    case 2: //file
                        AutoReplyCtrl.AutoReplyParams.AutoAid_AcqData_fromFile = true;
                        AutoReplyCtrl.AutoReplyParams.AutoAid_AcqData_fromTTB = false;
                        break;
                    default:
                        AutoReplyCtrl.AutoReplyParams.AutoAid_AcqData_fromFile = false;
                        AutoReplyCtrl.AutoReplyParams.AutoAid_AcqData_fromTTB = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                sTemp = "ACQ_ASSIST_SOURCE: " + ex.Message;
                WriteApp(sTemp);
            }

            // AcqAssistReply is a byte stored as read, like EphReply.
            Key = "POSITION_AIDING_ACQ_ASSIST_REPLY";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.PositionRequestCtrl.AcqAssistReply = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.PositionRequestCtrl.AcqAssistReply = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.PositionRequestCtrl.AcqAssistReply = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.PositionRequestCtrl.AcqAssistReply = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "ACQ_ASSIST_REPLY: " + ex.Message;
                WriteApp(sTemp);
            }

            Key = "POSITION_AIDING_ACQ_ASSIST_FILEPATH";
            // Same raw-text handling as the ephemeris path. There is no try, and a comma splits
            // the path.
            value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
            if (string.IsNullOrEmpty(value))
                AutoReplyCtrl.AcqDataFilePath = "";
            else
            {
                strs = value.Split(new char[] { ',' });
                if (strs.Length > 0)
                {
                    // The chosen entry is stored as is. An empty key clears AcqDataFilePath rather
                    // than keeping the earlier path.
                    if (strs.Length > index)
                        AutoReplyCtrl.AcqDataFilePath = strs[index];
                    else
                        AutoReplyCtrl.AcqDataFilePath = strs[0];
                }
                else
                    AutoReplyCtrl.AcqDataFilePath = "";
            }

            // AlmSource is stored first and then mapped. A code such as 2 stays in
            // PositionRequestCtrl while AutoAid_Alm ends up false.
            Key = "POSITION_AIDING_ALM_SOURCE";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.PositionRequestCtrl.AlmSource = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.PositionRequestCtrl.AlmSource = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.PositionRequestCtrl.AlmSource = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.PositionRequestCtrl.AlmSource = 0;
                }
                // Only 1 turns almanac aiding on. Every other code turns it off.
                switch (AutoReplyCtrl.PositionRequestCtrl.AlmSource)
                {
                    case 0: //none
                        AutoReplyCtrl.AutoReplyParams.AutoAid_Alm = false;
                        break;
                    case 1: //file
                        AutoReplyCtrl.AutoReplyParams.AutoAid_Alm = true;
                        break;
                    default:
                        AutoReplyCtrl.AutoReplyParams.AutoAid_Alm = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                sTemp = "ALM_SOURCE: " + ex.Message;
                WriteApp(sTemp);
            }

            // AlmReply is a byte stored without affecting AutoAid_Alm, which depends only on
            // AlmSource.
            Key = "POSITION_AIDING_ALM_REPLY";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.PositionRequestCtrl.AlmReply = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.PositionRequestCtrl.AlmReply = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.PositionRequestCtrl.AlmReply = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.PositionRequestCtrl.AlmReply = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "ALM_REPLY: " + ex.Message;
                WriteApp(sTemp);
            }

            // This follows the same pattern as the almanac source: NavBitSource keeps the raw
            // byte, and the flag is derived from it.
            Key = "POSITION_AIDING_NAVBIT_SOURCE";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.PositionRequestCtrl.NavBitSource = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.PositionRequestCtrl.NavBitSource = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.PositionRequestCtrl.NavBitSource = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.PositionRequestCtrl.NavBitSource = 0;
                }
                // Only 1 turns navigation-bit aiding on. Every other code turns it off.
                switch (AutoReplyCtrl.PositionRequestCtrl.NavBitSource)
                {
                    case 0: //none
                        AutoReplyCtrl.AutoReplyParams.AutoAid_NavBit = false;
                        break;
                    case 1: //file
                        AutoReplyCtrl.AutoReplyParams.AutoAid_NavBit = true;
                        break;
                    default:
                        AutoReplyCtrl.AutoReplyParams.AutoAid_NavBit = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                sTemp = "NAVBIT_SOURCE: " + ex.Message;
                WriteApp(sTemp);
            }

            // NavBitReply is the last key read. It is a byte stored as read, and the position
            // request that follows runs after it.
            Key = "POSITION_AIDING_NAVBIT_REPLY";
            try
            {
                value = helper.IniReadValue(Section, Key).Trim(new char[] { '\r', '\n' });
                if (string.IsNullOrEmpty(value))
                    AutoReplyCtrl.PositionRequestCtrl.NavBitReply = 0;
                else
                {
                    strs = value.Split(new char[] { ',' });
                    if (strs.Length > 0)
                    {
                        if (strs.Length > index)
                            AutoReplyCtrl.PositionRequestCtrl.NavBitReply = Convert.ToByte(strs[index]);
                        else
                            AutoReplyCtrl.PositionRequestCtrl.NavBitReply = Convert.ToByte(strs[0]);
                    }
                    else
                        AutoReplyCtrl.PositionRequestCtrl.NavBitReply = 0;
                }
            }
            catch (Exception ex)
            {
                sTemp = "NAVBIT_REPLY: " + ex.Message;
                WriteApp(sTemp);
            }

            // Runs after all POSITION_AIDING fields are loaded, so the position request uses this
            // unit's values.
            AutoReplyCtrl.AutoSendPositionRequestMsg();

            // Runs last, so the reported status reflects every section loaded above.
            AutoReplyCtrl.UpdateAutoReplyStatus();

        }

    }
}
