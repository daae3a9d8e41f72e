/*
 * Packs decoded receiver data into outgoing hex messages and fetches aiding data from a TTB
 * device. getGLOEphAidingMsg parses a hex response into named fields and re-encodes them as a
 * packed per-satellite payload inside an A0A2 / length / payload / checksum / B0B3 frame. The
 * Get…FromTTB methods share one pattern: the TTBType field picks one of two request layouts,
 * WriteData_TTB sends the request, and only then does waitforMsgFromTTB collect the reply.
 * ConvertHexStringToDecimal turns an unsigned hex field into scaled decimal text with trailing
 * zeros removed.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Media;
using System.Text;
using SolraRel.Utilities;
using SolraRel.General;
using SolraRel.MessageHandling;
using SolraRel.Configuration;
using Microsoft.Scripting;
namespace SolraRel.Communication
{
    public partial class CommunicationManager : IDisposable
    {
        #region Autonomous_Response

        /// <summary>
        /// Returns a complete framed hex message, or an empty string when the input hex is null or
        /// empty or when any field conversion throws.
        /// </summary>
        private string getGLOEphAidingMsg(string gloEphRespStr)
        {
            string glonassEph = string.Empty;

            // A hex string that converts to null or to zero bytes ends the method before any
            // protocol parsing.
            byte[] bRspData = HelperFunctions.HexToByte(gloEphRespStr);
            if (bRspData == null || bRspData.Length <= 0)
                return string.Empty;
            else
            {
                // Parsed fields are looked up by name; per-satellite fields carry the satellite
                // index as a suffix, so POS_X0_2 is satellite 2.
                Hashtable fileMsgTable = clsGlobal.g_Protocols.ConvertRawToHash(bRspData, "OSP");

                StringBuilder sbGlonassEphAidingMessage = new StringBuilder();

                // Every payload begins with the fixed bytes D3 0B, before the count and the
                // per-satellite records.
                sbGlonassEphAidingMessage.Append("D30B");

                try
                {
                    int numOfSVs = 0;
                    // Without NUM_SVS the count stays 0, no count byte is written and the loop
                    // below does not run.
                    if (fileMsgTable.ContainsKey("NUM_SVS"))
                    {
                        numOfSVs = Convert.ToInt32(((OutputMsg)fileMsgTable["NUM_SVS"]).decodeValue);
                        // Convert.ToSByte throws for counts outside -128..127, which lands in the
                        // catch and yields an empty string; X2 on an sbyte prints two-digit two's
                        // complement, so -1 becomes FF.
                        sbGlonassEphAidingMessage.AppendFormat("{0:X2}", Convert.ToSByte(((OutputMsg)fileMsgTable["NUM_SVS"]).decodeValue));
                    }


                    // A fixed zero byte always follows the count.
                    sbGlonassEphAidingMessage.Append("00");

                    // Each field is appended only when its key exists, and a missing key leaves no
                    // filler, so later fields shift left. With every key present a record is 44
                    // bytes: 1+1+1+1 spare, 2+2, three 4-byte positions, three 3-byte velocities,
                    // 3-byte clock offset, 2+2, three 1-byte accelerations, 1+1, a zero byte, then
                    // 2.
                    for (int svNum = 0; svNum < numOfSVs; svNum++)
                    {
                        string fldName = string.Format("REC_VALID_FLAG0_{0}", svNum);
                        if (fileMsgTable.ContainsKey(fldName))
                        {
                            // The flag is written as one unsigned byte; values above 255 or below
                            // 0 throw and end in the catch.
                            sbGlonassEphAidingMessage.AppendFormat("{0:X2}", Convert.ToByte(((OutputMsg)fileMsgTable[fldName]).decodeValue));
                        }
                        fldName = string.Format("SV_FREQ_NUM0_{0}", svNum);
                        if (fileMsgTable.ContainsKey(fldName))
                        {
                            sbGlonassEphAidingMessage.AppendFormat("{0:X2}", Convert.ToSByte(((OutputMsg)fileMsgTable[fldName]).decodeValue));
                        }
                        fldName = string.Format("SV_SLOT_NUM0_{0}", svNum);
                        if (fileMsgTable.ContainsKey(fldName))
                        {
                            sbGlonassEphAidingMessage.AppendFormat("{0:X2}", Convert.ToByte(((OutputMsg)fileMsgTable[fldName]).decodeValue));
                        }
                        //SPARE:1;
                        sbGlonassEphAidingMessage.Append("00");
                        // Fixed zero spare byte between the slot number and the reference time.
                        fldName = string.Format("REF_TIME0_{0}", svNum);
                        if (fileMsgTable.ContainsKey(fldName))
                        {
                            // X4 writes two bytes most-significant first, so 513 becomes 0201.
                            sbGlonassEphAidingMessage.AppendFormat("{0:X4}", Convert.ToUInt16(((OutputMsg)fileMsgTable[fldName]).decodeValue));
                        }

                        fldName = string.Format("DAY_NUMBER0_{0}", svNum);
                        if (fileMsgTable.ContainsKey(fldName))
                        {
                            sbGlonassEphAidingMessage.AppendFormat("{0:X4}", Convert.ToUInt16(((OutputMsg)fileMsgTable[fldName]).decodeValue));
                        }


                        fldName = string.Format("POS_X0_{0}", svNum);
                        if (fileMsgTable.ContainsKey(fldName))
                        {
                            // Positions are four-byte signed values; negatives appear as two's
                            // complement, so -2 becomes FFFFFFFE.
                            sbGlonassEphAidingMessage.AppendFormat("{0:X8}", Convert.ToInt32(((OutputMsg)fileMsgTable[fldName]).decodeValue));
                        }


                        fldName = string.Format("POS_Y0_{0}", svNum);
                        if (fileMsgTable.ContainsKey(fldName))
                        {
                            sbGlonassEphAidingMessage.AppendFormat("{0:X8}", Convert.ToInt32(((OutputMsg)fileMsgTable[fldName]).decodeValue));
                        }
                        fldName = string.Format("POS_Z0_{0}", svNum);
                        if (fileMsgTable.ContainsKey(fldName))
                        {
                            sbGlonassEphAidingMessage.AppendFormat("{0:X8}", Convert.ToInt32(((OutputMsg)fileMsgTable[fldName]).decodeValue));
                        }

                        fldName = string.Format("VEL_X0_{0}", svNum);
                        if (fileMsgTable.ContainsKey(fldName))
                        {
                            // Velocities are three bytes wide: the value is printed as eight hex
                            // digits and the first two are dropped. 300 gives 0000012C and then
                            // 00012C; -300 gives FFFFFED4 and then FFFED4. Any bits above 24 are
                            // discarded without error.
                            string velx = string.Format("{0:X8}", Convert.ToInt32(((OutputMsg)fileMsgTable[fldName]).decodeValue));
                            sbGlonassEphAidingMessage.Append(velx.Substring(2, velx.Length - 2));
                        }

                        fldName = string.Format("VEL_Y0_{0}", svNum);
                        if (fileMsgTable.ContainsKey(fldName))
                        {
                            string vely = string.Format("{0:X8}", Convert.ToInt32(((OutputMsg)fileMsgTable[fldName]).decodeValue));
                            sbGlonassEphAidingMessage.Append(vely.Substring(2, vely.Length - 2));

                        }

                        fldName = string.Format("VEL_Z0_{0}", svNum);
                        if (fileMsgTable.ContainsKey(fldName))
                        {
                            string velz = string.Format("{0:X8}", Convert.ToInt32(((OutputMsg)fileMsgTable[fldName]).decodeValue));
                            sbGlonassEphAidingMessage.Append(velz.Substring(2, velz.Length - 2));

                        }

                        fldName = string.Format("CLOCK_OFFSET0_{0}", svNum);
                        if (fileMsgTable.ContainsKey(fldName))
                        {
                            // The clock offset uses the same eight-digit print and two-digit trim
                            // as the velocities, giving a three-byte field.
                            string clockOffset = string.Format("{0:X8}", Convert.ToInt32(((OutputMsg)fileMsgTable[fldName]).decodeValue));
                            sbGlonassEphAidingMessage.Append(clockOffset.Substring(2, clockOffset.Length - 2));
                        }

                        fldName = string.Format("CLOCK_DRIFT0_{0}", svNum);
                        if (fileMsgTable.ContainsKey(fldName))
                        {
                            // Drift is a signed 16-bit value, so -1 is written as FFFF.
                            sbGlonassEphAidingMessage.AppendFormat("{0:X4}", Convert.ToInt16(((OutputMsg)fileMsgTable[fldName]).decodeValue));
                        }

                        fldName = string.Format("SV_HEALTH0_{0}", svNum);
                        if (fileMsgTable.ContainsKey(fldName))
                        {
                            sbGlonassEphAidingMessage.AppendFormat("{0:X4}", Convert.ToUInt16(((OutputMsg)fileMsgTable[fldName]).decodeValue));
                        }

                        fldName = string.Format("ACCEL_X0_{0}", svNum);
                        if (fileMsgTable.ContainsKey(fldName))
                        {
                            // Each acceleration is a single signed byte; values outside -128..127
                            // throw.
                            sbGlonassEphAidingMessage.AppendFormat("{0:X2}", Convert.ToSByte(((OutputMsg)fileMsgTable[fldName]).decodeValue));

                        }

                        fldName = string.Format("ACCEL_Y0_{0}", svNum);
                        if (fileMsgTable.ContainsKey(fldName))
                        {
                            sbGlonassEphAidingMessage.AppendFormat("{0:X2}", Convert.ToSByte(((OutputMsg)fileMsgTable[fldName]).decodeValue));

                        }

                        fldName = string.Format("ACCEL_Z0_{0}", svNum);
                        if (fileMsgTable.ContainsKey(fldName))
                        {
                            sbGlonassEphAidingMessage.AppendFormat("{0:X2}", Convert.ToSByte(((OutputMsg)fileMsgTable[fldName]).decodeValue));

                        }

                        fldName = string.Format("ACCURACY0_{0}", svNum);
                        if (fileMsgTable.ContainsKey(fldName))
                        {
                            sbGlonassEphAidingMessage.AppendFormat("{0:X2}", Convert.ToByte(((OutputMsg)fileMsgTable[fldName]).decodeValue));

                        }

                        fldName = string.Format("AGE0_{0}", svNum);
                        if (fileMsgTable.ContainsKey(fldName))
                        {
                            sbGlonassEphAidingMessage.AppendFormat("{0:X2}", Convert.ToByte(((OutputMsg)fileMsgTable[fldName]).decodeValue));
                        }

                        // A fixed zero byte sits between the age byte and the two-byte SPARE
                        // field.
                        sbGlonassEphAidingMessage.Append("00");

                        fldName = string.Format("SPARE0_{0}", svNum);
                        if (fileMsgTable.ContainsKey(fldName))
                        {
                            sbGlonassEphAidingMessage.AppendFormat("{0:X4}", Convert.ToUInt16(((OutputMsg)fileMsgTable[fldName]).decodeValue));
                        }
                    }



                    // The builder length is in hex characters, so halving it gives the byte count
                    // for the frame's length field. With one full record, the payload is 4 + 44 =
                    // 48 bytes, 96 characters, and the length is written as 0030.
                    int msgLength = sbGlonassEphAidingMessage.ToString().Length;
                    //aiding msg =[header]+[length]+[payload]+[checksum]+[trailer]
                    glonassEph = "A0A2" +
                        string.Format("{0:X4}{1}", msgLength / 2, sbGlonassEphAidingMessage.ToString()) +
                        utils_AutoReply.GetChecksum(sbGlonassEphAidingMessage.ToString(), false) +
                        "B0B3";

                    // Once the framed string is stored in glonassEph, the builder and the parsed
                    // table are emptied.
                    sbGlonassEphAidingMessage.Remove(0, sbGlonassEphAidingMessage.Length);
                    fileMsgTable.Clear();
                }
                catch
                {
                    // Any conversion failure inside the record loop is absorbed here and reported
                    // the same way as bad input: an empty string.
                    fileMsgTable.Clear();
                    sbGlonassEphAidingMessage.Remove(0, sbGlonassEphAidingMessage.Length);
                    bRspData = null;
                    sbGlonassEphAidingMessage = null;
                    return string.Empty;

                }

                return glonassEph;
            }
        }

        /// <summary>
        /// Requests acquisition-assist data, waits for the reply, and passes the raw reply to
        /// AutoReplyCtrl.AcqAssistFromTTBRespMsg for conversion.
        /// </summary>
        public string GetAcqAssistDataFromTTB()
        {
            string TTB_0x54 = string.Empty;
            string TTB_0x54_Msg = string.Empty;
            string TTB_0x55 = string.Empty;
            // Type 0 requests carry an extra leading CC byte, so their length field is one larger
            // than type 1's for the same request.
            if (TTBType == 0)
            {
                // This request is spaced hex with a two-byte payload, CC E5, and a matching length
                // of 00 02.
                TTB_0x54 = "A0 A2 00 02 CC E5" +
                            utils_AutoReply.GetChecksum("CC E5", true) + "B0 B3";

                WriteData_TTB(TTB_0x54);

                // The first argument, 204, equals the CC byte that leads type-0 payloads; type 1
                // passes 0 instead.
                TTB_0x55 = waitforMsgFromTTB(204, 86);
                // The offset passed on is 18 for type 0 and 16 for type 1.
                TTB_0x54_Msg = AutoReplyCtrl.AcqAssistFromTTBRespMsg(TTB_0x55, 18);

            }
            else if (TTBType == 1)
            {
                TTB_0x54 = "A0 A2 00 01 E5" +
                utils_AutoReply.GetChecksum("E5", false) + "B0 B3";

                WriteData_TTB(TTB_0x54);
                TTB_0x55 = waitforMsgFromTTB(0, 86);
                TTB_0x54_Msg = AutoReplyCtrl.AcqAssistFromTTBRespMsg(TTB_0x55, 16);
             }

            // A TTBType other than 0 or 1 sends nothing and returns an empty string.
            return TTB_0x54_Msg;

        }

        /// <summary>
        /// Sends the EC request, with a leading CC for type 0, and returns the raw reply string
        /// unchanged.
        /// </summary>
        public string GetNavBitSF123FromTTB()
        {
            string TTB_0x5C = string.Empty;
            string TTB_0x5C_Msg = string.Empty;

            if (TTBType == 0)
            {
                TTB_0x5C = "A0A20002CCEC" +
                           utils_AutoReply.GetChecksum("CCEC", true) + "B0B3";

                WriteData_TTB(TTB_0x5C);

                TTB_0x5C_Msg = waitforMsgFromTTB(204, 90);

            }
            else if (TTBType == 1)
            {
                TTB_0x5C = "A0A20001EC" +
                utils_AutoReply.GetChecksum("EC", true) + "B0B3";

                WriteData_TTB(TTB_0x5C);
                // The second wait argument here is 94 for type 1, compared with 90 for type 0.
                TTB_0x5C_Msg = waitforMsgFromTTB(0, 94);
                
            }
            
            return TTB_0x5C_Msg;
        }

        /// <summary>
        /// Same request as GetNavBitSF45DataSet1FromTTB except for the trailing selector byte,
        /// which is 00 here; the raw reply is returned.
        /// </summary>
        public string GetNavBitSF45DataSet0FromTTB()
        {
            string TTB_0x5D = string.Empty;
            string TTB_0x5D_Msg = string.Empty;

            if (TTBType == 0)
            {
                TTB_0x5D = "A0A20003CCED00" +
                           utils_AutoReply.GetChecksum("CCED00", true) + "B0B3";

                WriteData_TTB(TTB_0x5D);

                TTB_0x5D_Msg = waitforMsgFromTTB(204, 91);

            }
            else if (TTBType == 1)
            {
                TTB_0x5D = "A0A20002ED00" +
                utils_AutoReply.GetChecksum("ED00", true) + "B0B3";
                WriteData_TTB(TTB_0x5D);

                // Type 1 waits with 95, where type 0 uses 91.
                TTB_0x5D_Msg = waitforMsgFromTTB(0, 95);
            }

            return TTB_0x5D_Msg;
        }

        /// <summary>
        /// Sends the ED request with selector byte 01 and returns the raw reply; only that byte
        /// differs from the data set 0 variant.
        /// </summary>
        public string GetNavBitSF45DataSet1FromTTB()
        {
            string TTB_0x5D = string.Empty;
            string TTB_0x5D_Msg = string.Empty;

            if (TTBType == 0)
            {
                TTB_0x5D = "A0A20003CCED01" +
                           utils_AutoReply.GetChecksum("CCED01", true) +
                           "B0B3";

                WriteData_TTB(TTB_0x5D);

                TTB_0x5D_Msg = waitforMsgFromTTB(204,
                                                 91);

            }
            else if (TTBType == 1)
            {
                TTB_0x5D = "A0A20002ED01" +
                utils_AutoReply.GetChecksum("ED01", true) + "B0B3";

                WriteData_TTB(TTB_0x5D);
                TTB_0x5D_Msg = waitforMsgFromTTB(0,
                                                 95);
            }

            return TTB_0x5D_Msg;
        }

        /// <summary>
        /// Sends the EB request and returns the raw reply; both TTB types wait with the same second
        /// argument, 89.
        /// </summary>
        public string GetAuxNavDataFromTTB()
        {
            string TTB_0x5B = string.Empty;
            string TTB_0x5B_Msg = string.Empty;

            if (TTBType == 0)
            {
                TTB_0x5B = "A0A20002CCEB" +
                           utils_AutoReply.GetChecksum("CCEB", true) + "B0B3";

                WriteData_TTB(TTB_0x5B);

                TTB_0x5B_Msg = waitforMsgFromTTB(204, 89);

            }
            else if (TTBType == 1)
            {
                TTB_0x5B = "A0A20001EB" +
                utils_AutoReply.GetChecksum("EB", true) + "B0B3";

                WriteData_TTB(TTB_0x5B);
                TTB_0x5B_Msg = waitforMsgFromTTB(0, 89);
            }

            return TTB_0x5B_Msg;
        }

        /// <summary>
        /// Sends the E4 request and returns the raw reply without conversion; both types wait with
        /// 84.
        /// </summary>
        public string GetAlmanacDataFromTTB()
        {
            string TTB_0x54 = string.Empty;
            string TTB_0x54_Msg = string.Empty;

            if (TTBType == 0)
            {
                TTB_0x54 = "A0A20002CCE4" +
                           utils_AutoReply.GetChecksum("CCE4", true) + "B0B3";

                WriteData_TTB(TTB_0x54);

                TTB_0x54_Msg = waitforMsgFromTTB(204,
                                                     84);
            }
            else if (TTBType == 1)
            {
                TTB_0x54 = "A0A20001E4" +
                utils_AutoReply.GetChecksum("E4", true) + "B0B3";

                WriteData_TTB(TTB_0x54);
                TTB_0x54_Msg = waitforMsgFromTTB(0,
                                                 84);
            }

            return TTB_0x54_Msg;
        }

        
        /// <summary>
        /// Parses hexString as unsigned, divides by scale, rounds to six decimals and strips
        /// trailing fractional zeros. Non-hex text, or a value too large for the chosen width,
        /// throws from Parse.
        /// </summary>
        private string ConvertHexStringToDecimal(string hexString, string dataType, double scale)
        {
            string stringVal = string.Empty;
            string[] stringArr = new string[0];
            string revStr = string.Empty;
            // An empty input returns empty before parsing, since Parse would throw on it.
            if (hexString == "")
            {
                return "";
            }
            switch (dataType)
            {
                case "UINT16":
                    // Example: 0064 with scale 8 gives 100 / 8 = 12.5, which prints as 12.500000
                    // and returns 12.5.
                    double valb = (double)ushort.Parse(hexString, System.Globalization.NumberStyles.HexNumber) / scale;
                    // The #0.000000 format with invariant culture always has at least one integer
                    // digit, a dot and six decimals, so the split yields two parts for finite
                    // results.
                    stringVal = valb.ToString("#0.000000", System.Globalization.CultureInfo.InvariantCulture);
                    stringArr = stringVal.Split('.');
                    // When the fraction is all zeros, only the integer part is returned: 00C8 with
                    // scale 100 gives 2.000000 and returns 2.
                    revStr = stringArr[1].TrimEnd('0');
                    if (revStr.Length > 0)
                    {
                        return (stringArr[0] + "." + revStr);
                    }
                    else
                    {
                        return stringArr[0];
                    }

                case "UINT32":
                    // 32-bit path: FFFFFFFF with scale 1 returns 4294967295; a fraction such as
                    // 1/3 is cut at six digits, giving 0.333333.
                    double vala = (double)uint.Parse(hexString, System.Globalization.NumberStyles.HexNumber) / scale;
                    stringVal = vala.ToString("#0.000000", System.Globalization.CultureInfo.InvariantCulture);
                    stringArr = stringVal.Split('.');
                    revStr = stringArr[1].TrimEnd('0');
                    if (revStr.Length > 0)
                    {
                        return (stringArr[0] + "." + revStr);
                    }
                    else
                    {
                        return stringArr[0];
                    }

                default:
                    // Any other dataType is parsed as a 32-bit unsigned value, exactly as in the
                    // UINT32 branch.
                    stringVal = ((double)uint.Parse(hexString, System.Globalization.NumberStyles.HexNumber) / scale).ToString("#0.000000", System.Globalization.CultureInfo.InvariantCulture);
                    stringArr = stringVal.Split('.');
                    revStr = stringArr[1].TrimEnd('0');
                    if (revStr.Length > 0)
                    {
                        return (stringArr[0] + "." + revStr);
                    }
                    else
                    {
                        return stringArr[0];
                    }

            }
        }

        #endregion
    }
}
