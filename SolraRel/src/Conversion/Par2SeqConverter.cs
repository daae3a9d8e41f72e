using System;
using System.IO;
using System.Windows.Forms;
using SolraRel.Communication;
using SolraRel.General;
using SolraRel.MessageHandling;
using System.Collections.Generic;
using System.Globalization;


namespace SolraRel.Conversion
{
    /// <summary>
    /// Turns a .par log into a .seq file: each line holding both "(1)" and an "A0 A2" frame gets a
    /// "&lt;id,subid,name&gt;" tag inserted, and every other non-empty line is copied unchanged.
    /// </summary>
    class Par2SeqConverter
    {

        public Par2SeqConverter()
        {
        }

        //Function that does the conversion. Writing it out as separate function will provide flexibiltiy later
        //when it needs to do other convertion formats.
        public void DoConversion(ref CommunicationManager comm, string inputGpsFileName, ProgressBar progressBar1)
        {
            StreamReader reader = new StreamReader(inputGpsFileName);
            string str = string.Empty;

            string outputGpsFileName = string.Empty;

            StreamWriter writer = null;
            // The output sits beside the input with ".seq" in place of a ".par" extension (any
            // case), or with ".seq" appended when the name has no ".par" extension.
            if (inputGpsFileName.EndsWith(".par", StringComparison.OrdinalIgnoreCase))
            {
                outputGpsFileName = inputGpsFileName.Substring(0, inputGpsFileName.Length - 4) + ".seq";
            }
            else
            {
                outputGpsFileName = inputGpsFileName + ".seq";
            }
            if (outputGpsFileName != string.Empty)
            {
                writer = new StreamWriter(outputGpsFileName);
            }
            //Get the file length
            var fi = new FileInfo(inputGpsFileName);
            double totalNumBytes = fi.Length;
            long totBytesCnt = 0;

            var osp_portid_messages1 = clsGlobal.g_Protocols.GetInputMessages("OSP");
            // Keys are the message ID alone when the entry has no sub-ID (subID == -1), otherwise
            // "ID_SubID", e.g. "41" or "41_2"; a later entry with the same key overwrites an
            // earlier one.
            var OSPMessageNamesAndPayLengths = new SortedDictionary<string, string>();
            for (int i = 0; i < osp_portid_messages1.Count; ++i)
            {
                if (osp_portid_messages1[i].subID == -1)
                {
                    string MsgID = osp_portid_messages1[i].messageID.ToString();
                    OSPMessageNamesAndPayLengths[MsgID] = osp_portid_messages1[i].messageName;
                }
                else
                {
                    string MsgID = osp_portid_messages1[i].messageID.ToString();
                    string SubID = osp_portid_messages1[i].subID.ToString();
                    OSPMessageNamesAndPayLengths[MsgID + "_" + SubID] = osp_portid_messages1[i].messageName;
                }
            }

            while ((str = reader.ReadLine()) != null)
            {
                if (!string.IsNullOrEmpty(str))
                {
                    //Get the total length of bytes read to calculate the percentage to display on the progress bar
                    totBytesCnt += str.Length;
                    // Counts characters per line, not line breaks, against the file's byte size,
                    // e.g. 512 of 2048 gives 25; totalNumBytes is a double so the division does
                    // not truncate to zero.
                    int percent = (int)((totBytesCnt / totalNumBytes) * 100);
                    //To avoid the validation errors, handling special case where its a 100% progress
                    if (percent > 100)
                    {
                        percent = 100;
                    }
                    //Call Invoke - this allows since this is on a differeent thread than the UI thread (was getting error so added this call)
                    progressBar1.BeginInvoke(new EventHandler(delegate
                    {
                        progressBar1.Value = percent;
                    }
                        ));

                    bool bPbnWritten = false;
                    // The searches start at index 27 and 23 only when the line reaches that far,
                    // since IndexOf throws for a start index past the end.
                    int pbncolon_ix = str.Length >= 27 ? str.IndexOf("A0 A2", 27, StringComparison.Ordinal) : -1;
                    int onebrack_ix = str.Length >= 23 ? str.IndexOf("(1)", 23, StringComparison.Ordinal) : -1;
                    if ((pbncolon_ix != -1) && (onebrack_ix != -1))
                    {
                        bPbnWritten = true;	// we found a PBN message with length spanning to the end 
                        string inputEntry = str.Substring(0, onebrack_ix);
                        string outputEntry = str.Substring(pbncolon_ix, (str.Length - pbncolon_ix));

                        string msgwritten = "0";
                        string subidwritten = "0";
                        string messagetype = "UnknownMsg";
                        // Offsets 12 and 15 are the fifth and sixth space-separated bytes after
                        // "A0 A2", used as message ID and sub-ID; more than 16 characters are
                        // needed so both fit.
                        if (((str.Length) - pbncolon_ix) > 16)
                        {
                            msgwritten = str.Substring(pbncolon_ix + 12, 2);
                            subidwritten = str.Substring(pbncolon_ix + 15, 2);
                            try
                            {
                                // Hex text becomes decimal to match the lookup keys, e.g. "29"
                                // becomes "41".
                                var tmplong = Int32.Parse(msgwritten, NumberStyles.HexNumber);
                                msgwritten = tmplong.ToString();
                                var tmplong2 = Int32.Parse(subidwritten, NumberStyles.HexNumber);
                                subidwritten = tmplong2.ToString();
                                // An ID-only entry takes precedence over an ID_SubID entry, and
                                // then the sub-ID is shown as "n/a".
                                if (OSPMessageNamesAndPayLengths.ContainsKey(msgwritten))
                                {
                                    messagetype = OSPMessageNamesAndPayLengths[msgwritten];
                                    subidwritten = "n/a";
                                }
                                else if (OSPMessageNamesAndPayLengths.ContainsKey(msgwritten + "_" + subidwritten))
                                {
                                    messagetype = OSPMessageNamesAndPayLengths[msgwritten + "_" + subidwritten];
                                }
                            }
                            catch
                            {
                                ;
                            }
                        }

                        writer.WriteLine(inputEntry + "..." + "<" + msgwritten + "," + subidwritten + "," + messagetype + ">... " + outputEntry);
                    }
                    if (!bPbnWritten)
                    {
                        writer.WriteLine(str);
                    }
                }
            }
            //Close the reader
            if (reader != null) reader.Close();
            //And if we create a writer, close it
            if (writer != null) writer.Close();
        }
    }
}
