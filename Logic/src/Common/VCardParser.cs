/*
 * Turns vCard text into a PhoneBookPostObject. IsVCard only checks the BEGIN and END framing,
 * while ParseVCard splits the text into lines, reads the version from the second line, and maps N
 * and FN lines to Name and typed TEL lines to mobile, work, home or other numbers.
 * Quoted-printable names go through decodeQuotedPrintable. Parse failures are logged and reported
 * through wasParsedOK rather than thrown.
 */
using System;
using Logic.Objects;
using Calvalin.MBM.Debug;
using System.Windows.Forms;
using System.Linq;
using System.Globalization;

namespace Logic.Common
{
    public static class VCardParser
    {
        const string VCARD_BEGIN = "BEGIN:VCARD";

        const string VCARD_ATTRIBUTION_NAME = "N";
        const string VCARD_ATTRIBUTION_FULLNAME = "FN";
        const string VCARD_ATTRIBUTION_TEL = "TEL";

        const string VCARD_ATTRIBUTION_TYPE_CELL = "CELL";
        const string VCARD_ATTRIBUTION_TYPE_WORK = "WORK";
        const string VCARD_ATTRIBUTION_TYPE_HOME = "HOME";
        const string VCARD_ATTRIBUTION_TYPE_PREF = "PREF";

        const string VCARD_ATTRIBUTION_TYPE_ENCODING_QUOTED_PRINTABLE = "ENCODING=QUOTED-PRINTABLE";

        const string VCARD_END = "END:VCARD";


        public static bool IsVCard(string vCard)
        {
            // Both checks are exact and case-sensitive; END:VCARD must be followed by a line
            // break, so text ending right after it is rejected.
            if (!vCard.StartsWith(VCARD_BEGIN))
                return false;
            if (!vCard.EndsWith(VCARD_END + "\n") && !vCard.EndsWith(VCARD_END + "\r\n"))
                return false;
            return true;        
        }

        public static PhoneBookPostObject ParseVCard(string vCard, ref bool wasParsedOK)
        {
            try
            {
                PhoneBookPostObject pbpo = new PhoneBookPostObject();
                // Environment.NewLine is CRLF on Windows, so such endings split without a stray
                // carriage return, and a bare \n splits too. A trailing line break leaves an empty
                // last element, which is why END may sit at either of the last two indexes.
                string[] seperator = { Environment.NewLine, "\n" };
                string[] lines = vCard.Split(seperator, StringSplitOptions.None);

                if (!lines[0].Equals(VCARD_BEGIN) ||
                    (!lines[lines.Length - 1].Equals(VCARD_END) && !lines[lines.Length - 2].Equals(VCARD_END)))
                {
                    wasParsedOK = false;
                    return pbpo;
                }

                NumberFormatInfo format = new NumberFormatInfo();
                // The version must use a dot, so VERSION:2.1 gives 2.1 on any culture; a second
                // line without a colon throws and fails the whole parse.
                format.NumberDecimalSeparator = ".";
                
                double version = double.Parse(lines[1].Split(':')[1], format);


                // Stops before index Length-2, which is END itself when the text ends in a line
                // break; lines without a colon, such as folded continuations, are skipped by the
                // check below.
                for (int i = 2; i < lines.Length - 2; i++)
                {
                    // A value containing a colon keeps only the part before it.
                    string[] line = lines[i].Split(':');
                    string[] type = line[0].Split(';');
                    if (line.Length > 1)
                    {
                        string[] value = line[1].Split(';');
                        if (type[0].Equals(VCARD_ATTRIBUTION_NAME))
                        {
                            if (type.Length > 1)
                            {
                                // With parameters, only quoted-printable encoding is handled and
                                // only the first component is decoded; any other parameter leaves
                                // Name untouched.
                                if (type[1].Equals(VCARD_ATTRIBUTION_TYPE_ENCODING_QUOTED_PRINTABLE))
                                {
                                    pbpo.Name = decodeQuotedPrintable(value[0]);
                                }
                            }
                            else
                            {
                                // Plain N is family;given, so N:Doe;John gives "John Doe".
                                if (value.Length >= 2)
                                {
                                    pbpo.Name = value[1] + " ";
                                }
                                pbpo.Name += value[0];
                            }
                        }

                        if (type[0].Equals(VCARD_ATTRIBUTION_FULLNAME))
                        {
                            if (type.Length > 1)
                            {
                                if (type[1].Equals(VCARD_ATTRIBUTION_TYPE_ENCODING_QUOTED_PRINTABLE))
                                {
                                    pbpo.Name = decodeQuotedPrintable(value[0]);
                                }
                            }
                            else
                            {
                                // FN replaces whatever an earlier N line set.
                                pbpo.Name = value[0];
                            }
                        }

                        if (type[0].Equals(VCARD_ATTRIBUTION_TEL))
                        {
                            string phoneType = string.Empty;

                            try
                            {
                                // 3.0 form: TEL;TYPE=CELL,VOICE:+123 gives CELL, the first listed
                                // type. A 3.0 TEL without parameters throws here, is logged and
                                // sets no number.
                                if (version >= 3.0)
                                {
                                    string tmp = type[1].Split('=')[1];
                                    phoneType = tmp.Split(',')[0];
                                }
                                else
                                {
                                    // 2.1 form: TEL;CELL:+123 gives CELL, and a TEL with no type
                                    // is skipped. Only the first parameter counts, so
                                    // TEL;PREF;CELL goes to OtherNumber.
                                    if (type.Length == 1)
                                        continue;
                                    phoneType = type[1];
                                }
                            }
                            catch (Exception e)
                            {
                                MbmDbg.Logg(Calvalin.MBM.Debug.Severity.WARNING, Calvalin.MBM.Debug.Block.REGISTRYHANDLER, "VCardParser.ParseVCard", "Parsing Tel " + e.Message + " " + vCard);
                            }

                            // Matches are exact and uppercase; other types such as FAX are
                            // ignored, and a later line of the same type overwrites the number.
                            if (phoneType.Equals(VCARD_ATTRIBUTION_TYPE_CELL))
                            {
                                pbpo.MobileNumber = value[0];
                            }
                            else if (phoneType.Equals(VCARD_ATTRIBUTION_TYPE_WORK))
                            {
                                pbpo.WorkNumber = value[0];
                            }
                            else if (phoneType.Equals(VCARD_ATTRIBUTION_TYPE_HOME))
                            {
                                pbpo.HomeNumber = value[0];
                            }
                            else if (phoneType.Equals(VCARD_ATTRIBUTION_TYPE_PREF))
                            {
                                pbpo.OtherNumber = value[0];
                            }
                        }
                    }
                }
                wasParsedOK = true;
                return pbpo;

            }
            catch (Exception e)
            {
                Calvalin.MBM.Debug.MbmDbg.Logg(Calvalin.MBM.Debug.Severity.WARNING, Calvalin.MBM.Debug.Block.REGISTRYHANDLER, "VCardParser.ParseVCard", "Parsing... " + e.Message + " " + vCard);
                wasParsedOK = false;
                // A fresh empty object is returned, discarding anything parsed before the failure.
                return new PhoneBookPostObject();
            }
        }

        /// <summary>
        /// Replaces each "=XX" hex pair with one character. For example, "A=3DB" gives "A=B". The
        /// loop sees the newly decoded "=" on the next pass. A trailing "=" with fewer than two
        /// characters after it throws. The result is then read as UTF-8 bytes, keeping the
        /// one-character-per-byte result when it is not valid UTF-8.
        /// </summary>
        static string decodeQuotedPrintable(string p)
        {
            string str = p;
            while (str.Contains('='))
            {
                int numPos = str.IndexOf('=');
                string r1 = str.Substring(0, numPos);
                string twoNum = str.Substring(numPos + 1, 2);
                char c = (char)int.Parse(twoNum, System.Globalization.NumberStyles.HexNumber);
                string r2 = str.Substring(numPos + 3, str.Length - (numPos + 3));

                str = r1 + c + r2;
            }
            // Decoded characters are 0 to 255, so the byte cast keeps them whole; characters above
            // that lose their high bits.
            byte[] bytes = str.Select(ch => (byte)ch).ToArray();
            try
            {
                // throwOnInvalidBytes is true, so invalid UTF-8 raises the exception caught below
                // instead of becoming replacement characters; for example, =C3=A9 decodes to é.
                return new System.Text.UTF8Encoding(false, true).GetString(bytes);
            }
            catch (System.Text.DecoderFallbackException)
            {
                return str;
            }
        }


    }
}
