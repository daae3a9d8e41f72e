/*
 * Loads auto-reply settings for CommunicationManager from an INI file into the shared
 * AutoReplyCtrl object, one section at a time. After each aiding section it asks AutoReplyCtrl to
 * build that section's response or send the position request, and at the end it refreshes the
 * auto-reply status. A few values are stored outside AutoReplyCtrl: the approximate coordinates go
 * to RxCtrl.RxNavData, the location name to m_NavData, the UTC offset to RxCtrl, and an entry of
 * clsGlobal.DEFAULT_RF_FREQ to _lastClockDrift. Flags read in early sections feed decisions in
 * later ones, so the regions have to stay in this order.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Net.Sockets;
using System.Messaging;
using System.Management;

using Common;
using SolraRel.Communication;

using Msg;
using SolraRel.General;
using SolraRel.Configuration;

namespace SolraRel.Communication
{
    public partial class CommunicationManager : IDisposable
    {
       
        /// <summary>
        /// Reads each aiding section from the INI file at filepath into AutoReplyCtrl and prepares
        /// that section's response right after reading it. Each key is parsed on its own: a value
        /// that fails to parse is logged through WriteApp and skipped, and its field keeps its
        /// previous value. Sections later in the file can overwrite flags set by earlier ones, so
        /// section order matters.
        /// </summary>
        public void ReadAutoReplyData(String filepath)
        {
            // One IniHelper serves every lookup in the method. All values go through IniReadValue
            // with the current section and key, except TIME_AIDING_TIME_TYPE, which uses
            // IniReadBoolValue.
            IniHelper ini = new IniHelper(filepath);

            // section and key are reassigned before each lookup and are not reset between regions,
            // so every read uses the most recent section name. message only carries the text
            // handed to WriteApp.
            String section, key, message;

            // This region has to run first. Its Enable flag is read again in HW_CONFIG, where it
            // decides UseTTB_ForHwCfg and UseTTB_ForTimeAid.
            section = "TTB_TIME_AIDING";

            #region Read TTB_TIME_AIDING
            // Convert.ToByte accepts leading and trailing white space and a plus sign, so " 1 "
            // and "+1" enable time aiding here, while "1.0" throws a FormatException and is
            // logged. For example, "0" sets Enable to false and leaves both reply flags below as
            // they were.
            key = "TTB_TIME_AIDING_ENABLE";
            try
            {
                // Only a value of 1 enables time aiding. Any other byte disables it, and
                // non-numeric text or values above 255 throw and are logged.
                AutoReplyCtrl.TTBTimeAidingParams.Enable = (Convert.ToByte(ini.IniReadValue(section, key)) == 1);
                // Enabling TTB time aiding also turns on the time-transfer reply. Disabling it
                // leaves both flags as they were, and the TIME_AIDING section below can override
                // them.
                if (AutoReplyCtrl.TTBTimeAidingParams.Enable)
                {
                    // Both the controller's Reply and its AutoReplyParams copy are set together,
                    // so the time-transfer reply is on in both places whenever TTB time aiding is
                    // enabled, at least until TIME_AIDING_REPLY is read.
                    AutoReplyCtrl.TimeTransferCtrl.Reply = true;
                    AutoReplyCtrl.AutoReplyParams.AutoReplyTimeTrans = true;
                }
                
            }
            catch (Exception e)
            {
                // The message starts with the section and key name and adds the exception text.
                // Reading then goes on with the next key.
                message = "TTB_TIME_AIDING ENABLE: " + e.Message;
                WriteApp(message);
            }


            // The type is stored as a raw byte. Convert.ToByte limits it to 0 through 255, and
            // nothing else checks it here.
            key = "TTB_TIME_AIDING_TYPE";
            try
            {
                AutoReplyCtrl.TTBTimeAidingParams.Type = Convert.ToByte(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "TTB_TIME_AIDING TYPE: " + e.Message;
                WriteApp(message);
            }

            // Accuracy and Skew are unsigned 32-bit values, so they accept 0 through 4294967295.
            // Negative text such as "-5", or any decimal such as "2.5", throws and is logged, and
            // the previous value stays.
            key = "TTB_TIME_AIDING_TIME_ACC";
            try
            {
                AutoReplyCtrl.TTBTimeAidingParams.Accuracy = Convert.ToUInt32(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "TTB_TIME_AIDING TIME_ACC: " + e.Message;
                WriteApp(message);
            }

            key = "TTB_TIME_AIDING_TIME_SKEW";
            try
            {
                AutoReplyCtrl.TTBTimeAidingParams.Skew = Convert.ToUInt32(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "TTB_TIME_AIDING TIME_SKEW: " + e.Message;
                WriteApp(message);
            }
            #endregion


            #region Read FREQ_AIDING_RESPONSE

            // Every key from here to the AutoReplyFreqTransferResp call is read from the
            // FREQ_AIDING section.
            section = "FREQ_AIDING";
            key = "FREQ_AIDING_REPLY";
            // Unlike TTB_TIME_AIDING_ENABLE, which only ever turns the time reply on, a "0" here
            // turns the frequency reply off in both fields.
            try
            {
                // The reply flag is mirrored into AutoReplyParams right away, so the two stay
                // equal after a successful parse.
                AutoReplyCtrl.FreqTransferCtrl.Reply = (Convert.ToByte(ini.IniReadValue(section, key)) == 1);
                AutoReplyCtrl.AutoReplyParams.AutoReplyFreqTrans = AutoReplyCtrl.FreqTransferCtrl.Reply;
            }
            catch (Exception e)
            {
                message = "FREQ_AIDING REPLY: " + e.Message;
                WriteApp(message);
            }

            // UseFreqAiding stays a 16-bit number rather than a flag, so any value from -32768
            // through 32767 is stored as given.
            key = "FREQ_AIDING_USE_FREQ_AIDING";
            try
            {
                AutoReplyCtrl.FreqTransferCtrl.UseFreqAiding = Convert.ToInt16(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "USE_FREQ_AIDING: " + e.Message;
                WriteApp(message);
            }

            // The time tag is an unsigned 32-bit integer, so negative or fractional text is logged
            // and skipped.
            key = "FREQ_AIDING_TIME_TAG";
            try
            {
                AutoReplyCtrl.FreqTransferCtrl.TimeTag = Convert.ToUInt32(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "FREQ_AIDING TIME_TAG: " + e.Message;
                WriteApp(message);
            }

            // The reference clock info is a single byte, limited to 0 through 255.
            key = "FREQ_AIDING_REF_CLOCK_INFO";
            try
            {
                AutoReplyCtrl.FreqTransferCtrl.RefClkInfo = Convert.ToByte(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "FREQ_AIDING REF_CLOCK_INFO: " + e.Message;
                WriteApp(message);
            }

            key = "FREQ_AIDING_REL_FREQ_ACC";
            try
            {
                AutoReplyCtrl.FreqTransferCtrl.Accuracy = Convert.ToDouble(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "FREQ_AIDING REL_FREQ_ACC: " + e.Message;
                WriteApp(message);
            }

            // The scaled offset is a 16-bit signed integer. A value outside -32768 through 32767
            // throws an OverflowException, and the earlier offset stays.
            key = "FREQ_AIDING_SCALED_FREQ_OFFSET";
            try
            {
                AutoReplyCtrl.FreqTransferCtrl.ScaledFreqOffset = Convert.ToInt16(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "FREQ_AIDING SCALED_FREQ_OFFSET: " + e.Message;
                WriteApp(message);
            }

            // This skew is a current-culture double, parsed like REL_FREQ_ACC above.
            key = "FREQ_AIDING_EXT_CLOCK_SKEW";
            try
            {
                AutoReplyCtrl.FreqTransferCtrl.ExtClkSkewppm = Convert.ToDouble(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "FREQ_AIDING EXT_CLOCK_SKEW: " + e.Message;
                WriteApp(message);
            }

            // NomFreq is parsed as a 64-bit integer, so plain digits are required. Text such as
            // "26000000.0" or exponent notation throws a FormatException.
            key = "FREQ_AIDING_NORMIMAL_FREQ";
            try
            {
                AutoReplyCtrl.FreqTransferCtrl.NomFreq = Convert.ToInt64(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "FREQ_AIDING NORMIMAL_FREQ: " + e.Message;
                WriteApp(message);
            }

            // Only a byte value of 1 sets IncludeNormFreq. Any other value from 0 through 255
            // clears it.
            key = "FREQ_AIDING_INCLUDE_NORM_FREQ";
            try
            {
                AutoReplyCtrl.FreqTransferCtrl.IncludeNormFreq = (Convert.ToByte(ini.IniReadValue(section, key)) == 1);
            }
            catch (Exception e)
            {
                message = "FREQ_AIDING INCLUDE_NORM_FREQ: " + e.Message;
                WriteApp(message);
            }

            // The method is kept as a 16-bit number. Its meaning is not checked here.
            key = "FREQ_AIDING_FREQ_METHOD";
            try
            {
                AutoReplyCtrl.FreqTransferCtrl.FreqAidingMethod = Convert.ToInt16(ini.IniReadValue(section, key));

            }
            catch (Exception e)
            {
                message = "FREQ_AIDING FREQ_METHOD: " + e.Message;
                WriteApp(message);
            }

            // DefaultFreqIndex is read as a signed 16-bit value and is used straight away as an
            // array index in the next block.
            key = "FREQ_AIDING_DEFAULT_FREQ_GUI_INDEX";
            try
            {
                AutoReplyCtrl.FreqTransferCtrl.DefaultFreqIndex = Convert.ToInt16(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "FREQ_AIDING DEFAULT_FREQ_GUI_INDEX: " + e.Message;
                WriteApp(message);
            }
            // Runs even when the default-index key failed to parse, so the array is indexed with
            // whatever DefaultFreqIndex held before; an index out of range for DEFAULT_RF_FREQ is
            // reported and leaves _lastClockDrift as it was.
            try
            {
                // For example, index 0 copies the first DEFAULT_RF_FREQ entry. A negative index
                // throws IndexOutOfRangeException and is logged under the same key text. This is
                // the only FREQ_AIDING value that is stored on the manager itself rather than on
                // AutoReplyCtrl.
                _lastClockDrift = clsGlobal.DEFAULT_RF_FREQ[AutoReplyCtrl.FreqTransferCtrl.DefaultFreqIndex];
            }
            catch (Exception e)
            {
                message = "FREQ_AIDING DEFAULT_FREQ_GUI_INDEX: " + e.Message;
                WriteApp(message);
            }

          
            
            // This key is used as a flag, not an index. The parsed 16-bit value is compared with
            // 1, so "1" gives true and "0" or "2" gives false. It decides below whether the user
            // or the receiver GUI values become FreqOffset and Accuracy. On a parse failure, the
            // earlier flag decides instead.
            key = "FREQ_AIDING_SPECIFIED_FREQ_GUI_INDEX";
            try
            {
                AutoReplyCtrl.FreqTransferCtrl.SpecifiedRefFreq = Convert.ToInt16(ini.IniReadValue(section, key)) == 1;
            }
            catch (Exception e)
            {
                message = "FREQ_AIDING SPECIFIED_FREQ_GUI_INDEX: " + e.Message;
                WriteApp(message);
            }

            // Like the key above, this is reduced to a flag: only a parsed value of 1 sets
            // SLCReportFreqGuiIndex.
            key = "FREQ_AIDING_SLC_REPORT_FREQ_GUI_INDEX";
            try
            {
                AutoReplyCtrl.FreqTransferCtrl.SLCReportFreqGuiIndex = Convert.ToInt16(ini.IniReadValue(section, key))==1;
            }
            catch (Exception e)
            {
                message = "FREQ_AIDING SLC_REPORT_FREQ_GUI_INDEX: " + e.Message;
                WriteApp(message);
            }

            // The next three GUI index keys are stored as 16-bit numbers with no range check here.
            key = "FREQ_AIDING_REF_CLOCK_REQUEST_GUI_INDEX";
            try
            {
                AutoReplyCtrl.FreqTransferCtrl.RefClockRequestGuiIndex = Convert.ToInt16(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "FREQ_AIDING REF_CLOCK_REQUEST_GUI_INDEX: " + e.Message;
                WriteApp(message);
            }

            key = "FREQ_AIDING_REF_CLOCK_ONOFF_GUI_INDEX";
            try
            {
                AutoReplyCtrl.FreqTransferCtrl.RefClockOnOffGuiIndex = Convert.ToInt16(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "FREQ_AIDING REF_CLOCK_ONOFF_GUI_INDEX: " + e.Message;
                WriteApp(message);
            }

            key = "FREQ_AIDING_EXT_REF_CLOCK_GUI_INDEX";
            try
            {
                AutoReplyCtrl.FreqTransferCtrl.ExtRefClockGuiIndex = Convert.ToInt16(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "FREQ_AIDING EXT_REF_CLOCK_GUI_INDEX: " + e.Message;
                WriteApp(message);
            }

            key = "FREQ_AIDING_SCALED_FREQ_OFFSET_GUI_INDEX";
            try
            {
                AutoReplyCtrl.FreqTransferCtrl.ScaledFreqOffsetGuiIndex = Convert.ToInt16(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "FREQ_AIDING SCALED_FREQ_OFFSET_GUI_INDEX: " + e.Message;
                WriteApp(message);
            }
            
             // The four user and receiver GUI doubles are only stored as they are read. They reach
             // FreqOffset and Accuracy only through the choice made after all four are loaded.
             key = "FREQ_AIDING_FREQ_ACC_USER_GUI";
            try
            {
                AutoReplyCtrl.FreqTransferCtrl.FreqAccUserSpecifiedGui = Convert.ToDouble(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "FREQ_ACC_USER_GUI: " + e.Message;
                WriteApp(message);
            }

             key = "FREQ_AIDING_FREQ_OFFSET_USER_GUI";
             try
             {
                 AutoReplyCtrl.FreqTransferCtrl.FreqOffsetUserSpecifiedGui = Convert.ToDouble(ini.IniReadValue(section, key));
             }
             catch (Exception e)
             {
                 message = "FREQ_OFFSET_USER_GUI: " + e.Message;
                 WriteApp(message);
             }

             // These receiver-side values are current-culture doubles, like the user-side pair
             // above.
             key = "FREQ_AIDING_FREQ_ACC_RX_GUI";
             try
             {
                 AutoReplyCtrl.FreqTransferCtrl.FreqAccFromRxGui = Convert.ToDouble(ini.IniReadValue(section, key));
             }
             catch (Exception e)
             {
                 message = "FREQ_ACC_RX_GUI: " + e.Message;
                 WriteApp(message);
             }

             key = "FREQ_AIDING_FREQ_OFFSET_RX_GUI";
             try
             {
                 AutoReplyCtrl.FreqTransferCtrl.FreqOffsetFromRxGui = Convert.ToDouble(ini.IniReadValue(section, key));
             }
             catch (Exception e)
             {
                 message = "FREQ_OFFSET_RX_GUI: " + e.Message;
                 WriteApp(message);
             }

             // The choice between user and receiver values has to come after all four GUI values
             // are read. It overwrites Accuracy, so the value read from FREQ_AIDING_REL_FREQ_ACC
             // above never reaches the response. For example, with SpecifiedRefFreq true,
             // FreqOffset becomes FREQ_OFFSET_USER_GUI and Accuracy becomes FREQ_ACC_USER_GUI.
             if (AutoReplyCtrl.FreqTransferCtrl.SpecifiedRefFreq)
             {
                 AutoReplyCtrl.FreqTransferCtrl.FreqOffset = AutoReplyCtrl.FreqTransferCtrl.FreqOffsetUserSpecifiedGui;
                 AutoReplyCtrl.FreqTransferCtrl.Accuracy = AutoReplyCtrl.FreqTransferCtrl.FreqAccUserSpecifiedGui;
             }
             else
             {
                 // With SpecifiedRefFreq false, the receiver pair is used. For example,
                 // FREQ_OFFSET_RX_GUI=0.2 and FREQ_ACC_RX_GUI=1.5 give FreqOffset 0.2 and Accuracy
                 // 1.5.
                 AutoReplyCtrl.FreqTransferCtrl.FreqOffset = AutoReplyCtrl.FreqTransferCtrl.FreqOffsetFromRxGui;
                 AutoReplyCtrl.FreqTransferCtrl.Accuracy = AutoReplyCtrl.FreqTransferCtrl.FreqAccFromRxGui;
             }


            // Only an integer value of 1 sets this flag. It is read before
            // AutoReplyFreqTransferResp and is consulted again in HW_CONFIG when UseTTB_ForHwCfg
            // is chosen.
            key = "FREQ_AIDING_USE_TTB_FREQ";
            try
            {
                AutoReplyCtrl.AutoReplyParams.UseTTB_ForFreqAid = (Convert.ToInt32(ini.IniReadValue(section, key)) == 1);
            }
            catch (Exception e)
            {
                message = "USE_TTB_FREQ: " + e.Message;
                WriteApp(message);
            }

            // As with the TTB flag, only an Int32 value of 1 turns on external-frequency use. Any
            // other integer turns it off.
            key = "FREQ_AIDING_USE_EXT_FREQ";
            try
            {
                AutoReplyCtrl.AutoReplyParams.UseExt_ForFreqAid = (Convert.ToInt32(ini.IniReadValue(section, key)) == 1);
            }
            catch (Exception e)
            {
                message = "USE_EXT_FREQ: " + e.Message;
                WriteApp(message);
            }

            // Only 1 sets FreqAidingIgnoreXO. A parse failure keeps the previous setting.
            key = "FREQ_AIDING_IGNORE_XO";
            try
            {
                AutoReplyCtrl.AutoReplyParams.FreqAidingIgnoreXO = (Convert.ToInt32(ini.IniReadValue(section, key)) == 1);
            }
            catch (Exception e)
            {
                message = "IGNORE_XO: " + e.Message;
                WriteApp(message);
            }


           // Builds the frequency transfer response from the values loaded so far. Keys read after
           // this call do not affect it until the next load.
           AutoReplyCtrl.AutoReplyFreqTransferResp();
                    
            #endregion
                

            #region Read HW_CONFIG_RESPONSE
            // The HW_CONFIG section is read after FREQ_AIDING because its reply branch needs
            // UseTTB_ForFreqAid.
            section = "HW_CONFIG";
            key = "HW_CONFIG_REPLY";
            // This is a plain string compare, so there is no exception path. A missing key or a
            // value such as " 1" or "01" counts as off.
            if (ini.IniReadValue(section, key) == "1")
            {
                // For example, with HW_CONFIG_REPLY=1, TTB_TIME_AIDING_ENABLE=0 and
                // FREQ_AIDING_USE_TTB_FREQ=1, UseTTB_ForHwCfg becomes true. With both of those set
                // to 0, it becomes false.
                AutoReplyCtrl.HWCfgCtrl.Reply = true;
                
                // UseTTB_ForHwCfg depends on the time-aiding enable flag and on
                // FREQ_AIDING_USE_TTB_FREQ. Both must already have been read, so this section has
                // to stay after them. If HW_CONFIG_REPLY is not "1", the flag keeps its previous
                // value.
                if( AutoReplyCtrl.TTBTimeAidingParams.Enable || AutoReplyCtrl.AutoReplyParams.UseTTB_ForFreqAid)
                    AutoReplyCtrl.AutoReplyParams.UseTTB_ForHwCfg = true;
                else
                    AutoReplyCtrl.AutoReplyParams.UseTTB_ForHwCfg = false;
            }
            else
            {
                AutoReplyCtrl.HWCfgCtrl.Reply = false;
            }
            // This copy sits outside any condition, so AutoReplyHWCfg follows Reply each time this
            // section is read, including when the key is absent and the reply is therefore off.
            AutoReplyCtrl.AutoReplyParams.AutoReplyHWCfg = AutoReplyCtrl.HWCfgCtrl.Reply;

            key = "HW_CONFIG_PRECISE_TIME_ENABLED";
            try
            {
                // PreciseTimeEnabled keeps the raw byte. Only a value of exactly 1 affects the TTB
                // time-aiding choice below.
                AutoReplyCtrl.HWCfgCtrl.PreciseTimeEnabled = Convert.ToByte(ini.IniReadValue(section, key));


                // This only sets UseTTB_ForTimeAid when precise time is enabled. The coarse-time
                // check below and the TIME_AIDING source further down can overwrite it, and the
                // source setting wins because it comes last.
                if (AutoReplyCtrl.HWCfgCtrl.PreciseTimeEnabled == 1)
                {
                    // For example, precise time 1 with TTB enable 1 sets UseTTB_ForTimeAid to
                    // true. Precise time 0 leaves the flag untouched.
                    if (AutoReplyCtrl.TTBTimeAidingParams.Enable)
                        AutoReplyCtrl.AutoReplyParams.UseTTB_ForTimeAid = true;
                    else
                        AutoReplyCtrl.AutoReplyParams.UseTTB_ForTimeAid = false;
                }
                    
            }
            catch (Exception e)
            {
                message = "PRECISE_TIME_ENABLED: " + e.Message;
                WriteApp(message);
            }

            // The direction and the freq-aided values that follow are stored as raw bytes, with no
            // rule derived from them in this method.
            key = "HW_CONFIG_PRECISE_TIME_DIRECTION";
            try
            {
                AutoReplyCtrl.HWCfgCtrl.PreciseTimeDirection = Convert.ToByte(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "PRECISE_TIME_DIRECTION: " + e.Message;
                WriteApp(message);
            }

            key = "HW_CONFIG_FREQ_AIDED_ENABLED";
            try
            {
                AutoReplyCtrl.HWCfgCtrl.FreqAidEnabled = Convert.ToByte(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "FREQ_AIDED_ENABLED: " + e.Message;
                WriteApp(message);
            }

            key = "HW_CONFIG_FREQ_AIDED_METHOD";
            try
            {
                AutoReplyCtrl.HWCfgCtrl.FreqAidMethod = Convert.ToByte(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "FREQ_AIDED_METHOD: " + e.Message;
                WriteApp(message);
            }

            // RTC availability and source are single bytes, limited to 0 through 255.
            key = "HW_CONFIG_RTC_AVAILABLE";
            try
            {
                AutoReplyCtrl.HWCfgCtrl.RTCAvailabe = Convert.ToByte(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "RTC_AVAILABLE: " + e.Message;
                WriteApp(message);
            }

            key = "HW_CONFIG_RTC_SOURCE";
            try
            {
                AutoReplyCtrl.HWCfgCtrl.RTCSource = Convert.ToByte(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "RTC_SOURCE: " + e.Message;
                WriteApp(message);
            }

            key = "HW_CONFIG_COARSE_TIME_ENABLE";
            try
            {
                // CoarseTimeEnabled keeps the raw byte. As with precise time, only 1 takes part in
                // the check below.
                AutoReplyCtrl.HWCfgCtrl.CoarseTimeEnabled = Convert.ToByte(ini.IniReadValue(section, key));

            // Same rule as for precise time: when coarse time is on, the TTB time-aiding enable
            // flag decides whether TTB is used for time aiding.
            if (AutoReplyCtrl.HWCfgCtrl.CoarseTimeEnabled == 1)
                {
                    // Both this check and the precise-time check copy the same Enable flag. So
                    // when both are 1 they agree, and when only precise time is 1, its result
                    // stands.
                    if (AutoReplyCtrl.TTBTimeAidingParams.Enable)
                        AutoReplyCtrl.AutoReplyParams.UseTTB_ForTimeAid = true;
                    else
                        AutoReplyCtrl.AutoReplyParams.UseTTB_ForTimeAid = false;
                }
                }
            catch (Exception e)
            {
                message = "COARSE_TIME_ENABLE: " + e.Message;
                WriteApp(message);
            }

            key = "HW_CONFIG_REF_CLOCK_ENABLED";
            try
            {
                AutoReplyCtrl.HWCfgCtrl.RefClkEnabled = Convert.ToByte(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "REF_CLOCK_ENABLED: " + e.Message;
                WriteApp(message);
            }

            // The nominal frequency is a 64-bit integer, so decimal points and exponents are
            // rejected.
            key = "HW_CONFIG_NORMINAL_FREQ_HZ";
            try
            {
                AutoReplyCtrl.HWCfgCtrl.NorminalFreqHz = Convert.ToInt64(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "NORMINAL_FREQ_HZ: " + e.Message;
                WriteApp(message);
            }

            // The enhanced-network type is stored as one byte.
            key = "HW_CONFIG_ENHANCED_NETWORK";
            try
            {
                AutoReplyCtrl.HWCfgCtrl.NetworkEnhanceType = Convert.ToByte(ini.IniReadValue(section, key));
            }
            catch (Exception e)
            {
                message = "ENHANCED_NETWORK: " + e.Message;
                WriteApp(message);
            }
           
           // The hardware config response is prepared as soon as its section has been read, with
           // the TTB flags set above.
           AutoReplyCtrl.AutoReplyHWCfgResp();
           
            #endregion
                

                #region Read Msg_41
            // Every double in this region is parsed with InvariantCulture, so a latitude such as
            // 37.5 is read the same way whatever the machine's culture settings.
            section = "APPROXIMATE_POSITION";
                key = "APPROXIMATE_POSITION_REPLY";
                try
                {
                    // Only a byte value of 1 turns the approximate-position reply on.
                    AutoReplyCtrl.ApproxPositionCtrl.Reply = (Convert.ToByte(ini.IniReadValue(section, key)) == 1);
                }
                catch (Exception e)
                {
                    message = "APPROXIMATE_POSITION REPLY: " + e.Message;
                    WriteApp(message);
                }
                // This runs outside the try, so if REPLY fails to parse, AutoReplyApproxPos takes
                // the previous Reply value.
                AutoReplyCtrl.AutoReplyParams.AutoReplyApproxPos = AutoReplyCtrl.ApproxPositionCtrl.Reply;

                key = "APPROXIMATE_POSITION_REJECT";
                try
                {
                    // Reject is stored only in ApproxPositionCtrl. Unlike Reply, it is not copied
                    // into AutoReplyParams.
                    AutoReplyCtrl.ApproxPositionCtrl.Reject = (Convert.ToByte(ini.IniReadValue(section, key)) == 1);
                }
                catch (Exception e)
                {
                    message = "APPROXIMATE_POSITION REJECT: " + e.Message;
                    WriteApp(message);
                }

                key = "APPROXIMATE_POSITION_LAT";
                try
                {
                    AutoReplyCtrl.ApproxPositionCtrl.Lat = Convert.ToDouble(ini.IniReadValue(section, key), CultureInfo.InvariantCulture);
                    // The approximate position also becomes the receiver's reference latitude. If
                    // parsing fails, both keep their earlier values.
                    RxCtrl.RxNavData.RefLat = AutoReplyCtrl.ApproxPositionCtrl.Lat;
                }
                catch (Exception e)
                {
                    message = "APPROXIMATE_POSITION LAT: " + e.Message;
                    WriteApp(message);
                }

                key = "APPROXIMATE_POSITION_LON";
                try
                {
                    // Each coordinate is copied to RxCtrl.RxNavData only after its own parse
                    // succeeds. So a bad LON leaves RefLon at its earlier value, even though
                    // RefLat may already hold the new latitude.
                    AutoReplyCtrl.ApproxPositionCtrl.Lon = Convert.ToDouble(ini.IniReadValue(section, key), CultureInfo.InvariantCulture);
                    RxCtrl.RxNavData.RefLon = AutoReplyCtrl.ApproxPositionCtrl.Lon;
                }
                catch (Exception e)
                {
                    message = "APPROXIMATE_POSITION LON: " + e.Message;
                    WriteApp(message);
                }

                key = "APPROXIMATE_POSITION_ALT";
                try
                {
                    AutoReplyCtrl.ApproxPositionCtrl.Alt = Convert.ToDouble(ini.IniReadValue(section, key), CultureInfo.InvariantCulture);
                    RxCtrl.RxNavData.RefAlt = AutoReplyCtrl.ApproxPositionCtrl.Alt;
                }
                catch (Exception e)
                {
                    message = "APPROXIMATE_POSITION ALT: " + e.Message;
                    WriteApp(message);
                }

                key = "APPROXIMATE_POSITION_EST_HOR_ERR";
                try
                {
                    // The horizontal and vertical error estimates are only stored on
                    // ApproxPositionCtrl. They are not copied to the receiver's reference data.
                    AutoReplyCtrl.ApproxPositionCtrl.EstHorrErr = Convert.ToDouble(ini.IniReadValue(section, key), CultureInfo.InvariantCulture);
                }
                catch (Exception e)
                {
                    message = "APPROXIMATE_POSITION EST_HOR_ERR: " + e.Message;
                    WriteApp(message);
                }


                key = "APPROXIMATE_POSITION_EST_VER_ERR";
                try
                {
                    AutoReplyCtrl.ApproxPositionCtrl.EstVertiErr = Convert.ToDouble(ini.IniReadValue(section, key), CultureInfo.InvariantCulture);
                }
                catch (Exception e)
                {
                    message = "APPROXIMATE_POSITION EST_VER_ERR: " + e.Message;
                    WriteApp(message);
                }


                key = "APPROXIMATE_POSITION_LAT_SKEW";
                try
                {
                    // The LAT_SKEW key feeds DistanceSkew, and LON_SKEW below feeds HeadingSkew.
                    // The key names and the fields do not match, so keep this pairing when editing
                    // the file or the fields.
                    AutoReplyCtrl.ApproxPositionCtrl.DistanceSkew = Convert.ToDouble(ini.IniReadValue(section, key), CultureInfo.InvariantCulture);
                }
                catch (Exception e)
                {
                    message = "APPROXIMATE_POSITION LAT_SKEW: " + e.Message;
                    WriteApp(message);
                }

                key = "APPROXIMATE_POSITION_LON_SKEW";
                try
                {
                    AutoReplyCtrl.ApproxPositionCtrl.HeadingSkew = Convert.ToDouble(ini.IniReadValue(section, key), CultureInfo.InvariantCulture);
                }
                catch (Exception e)
                {
                    message = "APPROXIMATE_POSITION LON_SKEW: " + e.Message;
                    WriteApp(message);
                }



                // The name is written to m_NavData, not through RxCtrl.RxNavData like the
                // coordinates above.
                key = "APPROXIMATE_POSITION_LOC_NAME";
                // This is raw text with no parsing, so it cannot throw or log. A missing key gives
                // whatever IniReadValue returns for it.
                m_NavData.RefLocationName = ini.IniReadValue(section, key);

                // The response is built only after every position field and every receiver
                // reference value has been set.
                AutoReplyCtrl.AutoReplyApproxPositionResp();

                #endregion
                
                #region Read Msg_9C
                // TIME_AIDING is read after HW_CONFIG, so its source selection settles
                // UseTTB_ForTimeAid after the precise-time and coarse-time checks.
                section = "TIME_AIDING";
                key = "TIME_AIDING_REPLY";
                try
                {
                    // This overwrites the TimeTransferCtrl.Reply and AutoReplyTimeTrans values set
                    // from TTB_TIME_AIDING_ENABLE. Only a parse failure here leaves those earlier
                    // values in place.
                    AutoReplyCtrl.TimeTransferCtrl.Reply = (Convert.ToByte(ini.IniReadValue(section, key)) == 1);
                    AutoReplyCtrl.AutoReplyParams.AutoReplyTimeTrans = AutoReplyCtrl.TimeTransferCtrl.Reply;
                }
                catch (Exception e)
                {
                    message = "TIME_AIDING REPLY: " + e.Message;
                    WriteApp(message);
                }

                key = "TIME_AIDING_REJECT";
                try
                {
                    // The Reject value stored here is replaced once the time-aiding source has
                    // been evaluated below.
                    AutoReplyCtrl.TimeTransferCtrl.Reject = (Convert.ToByte(ini.IniReadValue(section, key)) == 1);
                }
                catch (Exception e)
                {
                    message = "TIME_AIDING REJECT: " + e.Message;
                    WriteApp(message);
                }

                key = "TIME_AIDING_TIME_AIDING_TYPE";
                try
                {
                    // The time-aiding type is a raw byte, limited to 0 through 255.
                    AutoReplyCtrl.TimeTransferCtrl.TTType = Convert.ToByte(ini.IniReadValue(section, key));
                }
                catch (Exception e)
                {
                    message = "TIME_AIDING_TYPE: " + e.Message;
                    WriteApp(message);
                }

                key = "TIME_AIDING_TIME_ACC";
                try
                {
                    // This Accuracy is a current-culture double, while TTB_TIME_AIDING_TIME_ACC is
                    // an unsigned integer. So "0.5" is accepted here but rejected in the TTB
                    // section.
                    AutoReplyCtrl.TimeTransferCtrl.Accuracy = Convert.ToDouble(ini.IniReadValue(section, key));
                }
                catch (Exception e)
                {
                    message = "TIME_ACC: " + e.Message;
                    WriteApp(message);
                }

                key = "TIME_AIDING_SKEW";
                try
                {
                    // The skew is also a double, unlike the UInt32 TTB_TIME_AIDING_TIME_SKEW.
                    AutoReplyCtrl.TimeTransferCtrl.Skew = Convert.ToDouble(ini.IniReadValue(section, key));
                }
                catch (Exception e)
                {
                    message = "SKEW: " + e.Message;
                    WriteApp(message);
                }

                key = "TIME_AIDING_UTC_OFFSET";

                try
                {
                    // Convert.ToByte limits the offset to 0 through 255, so a negative value is
                    // logged and skipped.
                    RxCtrl.UTCOffset = Convert.ToByte(ini.IniReadValue(section, key));
                }
                catch (Exception e)
                {
                    message = "UTC Offset: " + e.Message;
                    WriteApp(message);
                }

                
                key = "TIME_AIDING_TIME_AIDING_SOURCE";

                // The default of 0 means a missing or bad source falls into the else branch, which
                // turns off every time-aiding source and sets Reject.
                int src = 0;
                try
                {
                    // On a failed parse, src stays 0. So unlike most keys here, a malformed value
                    // such as "2.0" does not keep the earlier source flags: it clears them and
                    // sets Reject.
                    src = Convert.ToInt32(ini.IniReadValue(section, key));
                }
                catch (Exception e)
                {
                    message = "TIME_AIDING_SOURCE: " + e.Message;
                    WriteApp(message);
                }

                // The source mapping is 1 to DOS, 2 to TTB and 3 to EAP, and exactly one flag is
                // set. Any other value sets Reject, which overrides TIME_AIDING_REJECT read above;
                // a valid source clears Reject.
                if (src == 1)
                {
                    AutoReplyCtrl.AutoReplyParams.UseTTB_ForTimeAid = false;
                    AutoReplyCtrl.AutoReplyParams.UseDOS_ForTimeAid = true;
                    AutoReplyCtrl.AutoReplyParams.UseEAP_ForTimeAid = false;
                    AutoReplyCtrl.TimeTransferCtrl.Reject = false;
                }
                else if (src == 2)
                {
                    // Source 2 sets UseTTB_ForTimeAid to true even when TTB_TIME_AIDING_ENABLE was
                    // 0, so this setting alone decides TTB time aiding from here on.
                    AutoReplyCtrl.AutoReplyParams.UseTTB_ForTimeAid = true;
                    AutoReplyCtrl.AutoReplyParams.UseDOS_ForTimeAid = false;
                    AutoReplyCtrl.AutoReplyParams.UseEAP_ForTimeAid = false;
                    AutoReplyCtrl.TimeTransferCtrl.Reject = false;
                }
                else if (src == 3)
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
                    // For example, a source of 4 leaves no time-aiding source selected and forces
                    // Reject to true, whatever TIME_AIDING_REJECT contained.
                    AutoReplyCtrl.TimeTransferCtrl.Reject = true;
                }


                key = "TIME_AIDING_TIME_TYPE";
                
                try
                {
                    // The value is read through the boolean helper, unlike the 0/1 byte compares
                    // used elsewhere.
                    AutoReplyCtrl.TimeTransferCtrl.UseGLOTime = ini.IniReadBoolValue(section, key);
                }
                catch (Exception e)
                {
                    message = "TIME_TYPE: " + e.Message;
                    WriteApp(message);
                }

                // The time transfer response is built after the source flags, so that it sees the
                // final UseTTB/DOS/EAP choice.
                AutoReplyCtrl.AutoReplyTimeTransferResp();

                #endregion
                
                #region Read position_aiding 4.00
                // Every key up to AutoSendPositionRequestMsg is read from POSITION_AIDING.
                section = "POSITION_AIDING";
                key = "POSITION_AIDING_REPLY";
                try
                {
                    // The position-request reply is stored only in AutoReplyParams.AutoPosReq, not
                    // in a Ctrl.Reply field as in the other sections.
                    AutoReplyCtrl.AutoReplyParams.AutoPosReq = (Convert.ToByte(ini.IniReadValue(section, key)) == 1);
                }
                catch (Exception ex)
                {
                    message = "POSITION_AIDING REPLY: " + ex.Message;
                    WriteApp(message);
                }
                

                // The position request limits that follow are each a single byte, so any value
                // outside 0 through 255 is logged and the earlier value stays.
                key = "POSITION_AIDING_NUM_FIXED";
                try
                {
                    AutoReplyCtrl.PositionRequestCtrl.NumFixes = Convert.ToByte(ini.IniReadValue(section, key));
                }
                catch (Exception ex)
                {
                    message = "NUM_FIXED: " + ex.Message;
                    WriteApp(message);
                }
                

                key = "POSITION_AIDING_TIME_BETWEEN_FIXES";
                try
                {
                    AutoReplyCtrl.PositionRequestCtrl.TimeBtwFixes = Convert.ToByte(ini.IniReadValue(section, key));
                }
                catch (Exception ex)
                {
                    message = "TIME_BETWEEN_FIXES: " + ex.Message;
                    WriteApp(message);
                }

                key = "POSITION_AIDING_HOR_ERR_MAX";
                try
                {
                    AutoReplyCtrl.PositionRequestCtrl.HorrErrMax = Convert.ToByte(ini.IniReadValue(section, key));
                }
                catch (Exception ex)
                {
                    message = "HOR_ERR_MAX: " + ex.Message;
                    WriteApp(message);
                }

                key = "POSITION_AIDING_VERT_ERR_MAX";
                try
                {
                    AutoReplyCtrl.PositionRequestCtrl.VertErrMax = Convert.ToByte(ini.IniReadValue(section, key));
                }
                catch (Exception ex)
                {
                    message = "VERT_ERR_MAX: " + ex.Message;
                    WriteApp(message);
                }

                key = "POSITION_AIDING_RESP_TIME_MAX";
                try
                {
                    AutoReplyCtrl.PositionRequestCtrl.RespTimeMax = Convert.ToByte(ini.IniReadValue(section, key));
                }
                catch (Exception ex)
                {
                    message = "RESP_TIME_MAX: " + ex.Message;
                    WriteApp(message);
                }

                key = "POSITION_AIDING_TIME_ACC_PRIORITY";
                try
                {
                    AutoReplyCtrl.PositionRequestCtrl.TimeAccPriority = Convert.ToByte(ini.IniReadValue(section, key));
                }
                catch (Exception ex)
                {
                    message = "TIME_ACC_PRIORITY: " + ex.Message;
                    WriteApp(message);
                }

                key = "POSITION_AIDING_LOC_METHOD";
                try
                {
                    AutoReplyCtrl.PositionRequestCtrl.LocMethod = Convert.ToByte(ini.IniReadValue(section, key));
                }
                catch (Exception ex)
                {
                    message = "LOC_METHOD: " + ex.Message;
                    WriteApp(message);
                }

                key = "POSITION_AIDING_EPH_SOURCE";
                try
                {
                    // EphSource keeps the raw byte. A value such as 7 is stored as 7 even though
                    // it clears all three ephemeris flags.
                    AutoReplyCtrl.PositionRequestCtrl.EphSource = Convert.ToByte(ini.IniReadValue(section, key));
                    // The source mapping is 1 to Eph_fromFile, 2 to Eph_fromTTB and 3 to
                    // ExtEph_fromFile. 0 and unknown values clear all three. If parsing fails, the
                    // flags keep their earlier values.
                    switch (AutoReplyCtrl.PositionRequestCtrl.EphSource)
                    {
                        case 0:
                            AutoReplyCtrl.AutoReplyParams.AutoAid_Eph_fromFile = false;
                            AutoReplyCtrl.AutoReplyParams.AutoAid_Eph_fromTTB = false;
                            AutoReplyCtrl.AutoReplyParams.AutoAid_ExtEph_fromFile = false;
                            break;
                        case 1:
                            AutoReplyCtrl.AutoReplyParams.AutoAid_Eph_fromFile = true;
                            AutoReplyCtrl.AutoReplyParams.AutoAid_Eph_fromTTB = false;
                            AutoReplyCtrl.AutoReplyParams.AutoAid_ExtEph_fromFile = false;
                            break;
                        case 2:
                            AutoReplyCtrl.AutoReplyParams.AutoAid_Eph_fromFile = false;
                            AutoReplyCtrl.AutoReplyParams.AutoAid_Eph_fromTTB = true;
                            AutoReplyCtrl.AutoReplyParams.AutoAid_ExtEph_fromFile = false;
                            break;
                        case 3:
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
                    message = "EPH_SOURCE: " + ex.Message;
                    WriteApp(message);
                }

                key = "POSITION_AIDING_EPH_FILEPATH";
                // The path is stored as read. It is not checked, because it is not parsed.
                AutoReplyCtrl.EphFilePath = ini.IniReadValue(section, key);


                // EphReply is only stored. No AutoReplyParams flag is derived from it here.
                key = "POSITION_AIDING_EPH_REPLY";
                try
                {
                    AutoReplyCtrl.PositionRequestCtrl.EphReply = Convert.ToByte(ini.IniReadValue(section, key));
                }
                catch (Exception ex)
                {
                    message = "EPH_REPLY: " + ex.Message;
                    WriteApp(message);
                }

                key = "POSITION_AIDING_ACQ_ASSIST_SOURCE";
                try
                {
                    // As with EphSource, the raw byte is kept, so an unknown value stays visible
                    // in AcqAssistSource while both acquisition flags are cleared.
                    AutoReplyCtrl.PositionRequestCtrl.AcqAssistSource = Convert.ToByte(ini.IniReadValue(section, key));
                    // The order here differs from the ephemeris source: 1 means TTB and 2 means
                    // file. Any other value clears both flags.
                    switch (AutoReplyCtrl.PositionRequestCtrl.AcqAssistSource)
                    {
                        case 0:
                            AutoReplyCtrl.AutoReplyParams.AutoAid_AcqData_fromFile = false;
                            AutoReplyCtrl.AutoReplyParams.AutoAid_AcqData_fromTTB = false;
                            break;
                        case 1:
                            AutoReplyCtrl.AutoReplyParams.AutoAid_AcqData_fromFile = false;
                            AutoReplyCtrl.AutoReplyParams.AutoAid_AcqData_fromTTB = true;
                            break;
                        case 2:
                            // For example, a source of 2 loads acquisition assistance from the
                            // file whose path is read below, and it turns off the TTB source.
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
                    message = "ACQ_ASSIST_SOURCE: " + ex.Message;
                    WriteApp(message);
                }

                key = "POSITION_AIDING_ACQ_ASSIST_REPLY";
                try
                {
                    // AcqAssistReply is stored as a byte and not turned into a flag.
                    AutoReplyCtrl.PositionRequestCtrl.AcqAssistReply = Convert.ToByte(ini.IniReadValue(section, key));
                }
                catch (Exception ex)
                {
                    message = "ACQ_ASSIST_REPLY: " + ex.Message;
                    WriteApp(message);
                }

                key = "POSITION_AIDING_ACQ_ASSIST_FILEPATH";
                // Like the ephemeris path, this path is stored as read, with no parse and no
                // logging.
                AutoReplyCtrl.AcqDataFilePath = ini.IniReadValue(section, key);


                key = "POSITION_AIDING_ALM_SOURCE";
                try
                {
                    // AlmSource keeps the raw byte, while AutoAid_Alm is true only for 1.
                    AutoReplyCtrl.PositionRequestCtrl.AlmSource = Convert.ToByte(ini.IniReadValue(section, key));
                    // Only 1 turns almanac aiding on; every other value turns it off.
                    switch (AutoReplyCtrl.PositionRequestCtrl.AlmSource)
                    {
                        case 0:
                            AutoReplyCtrl.AutoReplyParams.AutoAid_Alm = false;
                            break;
                        case 1:
                            AutoReplyCtrl.AutoReplyParams.AutoAid_Alm = true;
                            break;
                        default:
                            AutoReplyCtrl.AutoReplyParams.AutoAid_Alm = false;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    message = "ALM_SOURCE: " + ex.Message;
                    WriteApp(message);
                }
                

                key = "POSITION_AIDING_ALM_REPLY";
                try
                {
                    // The almanac reply value is only stored. It is limited to 0 through 255.
                    AutoReplyCtrl.PositionRequestCtrl.AlmReply = Convert.ToByte(ini.IniReadValue(section, key));
                }
                catch (Exception ex)
                {
                    message = "ALM_REPLY: " + ex.Message;
                    WriteApp(message);
                }
                

                key = "POSITION_AIDING_NAVBIT_SOURCE";
                try
                {
                    // NavBitSource keeps the raw byte. Only 1 turns nav-bit aiding on.
                    AutoReplyCtrl.PositionRequestCtrl.NavBitSource = Convert.ToByte(ini.IniReadValue(section, key));
                    // Only 1 turns nav-bit aiding on; every other value turns it off.
                    switch (AutoReplyCtrl.PositionRequestCtrl.NavBitSource)
                    {
                        case 0:
                            AutoReplyCtrl.AutoReplyParams.AutoAid_NavBit = false;
                            break;
                        case 1:
                            AutoReplyCtrl.AutoReplyParams.AutoAid_NavBit = true;
                            break;
                        default:
                            AutoReplyCtrl.AutoReplyParams.AutoAid_NavBit = false;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    message = "NAVBIT_SOURCE: " + ex.Message;
                    WriteApp(message);
                }
                

                key = "POSITION_AIDING_NAVBIT_REPLY";
                try
                {
                    // NavBitReply is the last key read. The position request below uses it
                    // together with the other POSITION_AIDING values.
                    AutoReplyCtrl.PositionRequestCtrl.NavBitReply = Convert.ToByte(ini.IniReadValue(section, key));
                }
                catch (Exception ex)
                {
                    message = "NAVBIT_REPLY: " + ex.Message;
                    WriteApp(message);
                }

                // The position request message is sent with the position-aiding values read above.
                AutoReplyCtrl.AutoSendPositionRequestMsg();

                #endregion

                // This runs last, so the status reflects every section loaded by this call.
                AutoReplyCtrl.UpdateAutoReplyStatus();
            
            

        }

    }
}
