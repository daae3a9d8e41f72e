/*
 * Shows a dialog that cycles through text tips read from a config file, and keeps a small binary
 * file recording which tip was last shown and whether tips should appear. The constructor loads
 * the tips, then reads or creates the count file, then displays one tip. The Next button steps
 * through the tips and wraps around to the first. Closing the form writes the current index and
 * the checkbox state back to the count file. The static NeedtoShowTips and AlteastOneTip let
 * callers decide whether to open the form without building it. The tips must be loaded before the
 * count is read, because advancing the count uses the array's length.
 */
#region Using
using System;
using System.Windows.Forms;
using SolraRel.General;
using System.IO;
#endregion
namespace SolraRel
{
    public partial class SolraRelTipsForm : Form
    {
        static string MivoMexTipsFeaturesFile = clsGlobal.InstalledDirectory + @"\Config\MivoMexTipsFeaturesFile.ini";
        /// <summary>
        /// Binary layout is an Int32 tip index followed by a Boolean show-tips flag, written by
        /// BinaryWriter and read back in the same order.
        /// </summary>
        static string MivoMexTipsFeaturesCountFile = clsGlobal.InstalledDirectory + @"\Config\MivoMexTipsFeaturesCount.bin";
        string EachTipsOrFeatures = String.Empty;
        /// <summary>
        /// Index into MivoMexTipsFeaturesArray of the tip on screen; this is also the value saved
        /// when the form closes.
        /// </summary>
        int Count;
        string[] MivoMexTipsFeaturesArray;

        public SolraRelTipsForm()
        {
            InitializeComponent();
            try
            {
                 ReadTipsFeaturesFile();//Reads tip file and stores each tip in an array of tips.

                 // The return value is ignored; GetCount works by setting Count and, when the file
                 // exists, the checkbox.
                 GetCount();// if count file doesnt exist then create it. If it exists, read it.

                 // With 5 tips and a stored 7, GetTipFeatureCountFile has already advanced Count
                 // to 8, and 8 % 5 gives 3. If the tips file could not be read, the array is null,
                 // this line throws into the catch below, and the label keeps its designer text.
                 Count %= MivoMexTipsFeaturesArray.Length;//if the count file has count which is more than the number of tips, this ll set count to proper value.

                 ModifyTipFeatureText();
             }
            catch (Exception ex)
            {
                MessageBox.Show("Error Creating Tip Dialog "+ex.ToString());
            }
        }

        private string GetSingleTip()
        {
             // Throws if Count is outside the array; ModifyTipFeatureText swallows that and leaves
             // the label unchanged.
             return MivoMexTipsFeaturesArray[Count];   
        }

        private void ModifyTipFeatureText()
        {
            try
            {
                EachTipsOrFeatures = GetSingleTip();
                Tip.Text = EachTipsOrFeatures;//set Tip label with tip text.
            }
            catch
            {

            }
        }

        private void NextTipOrFeatureCount()
        {
            try
            {
             // Wraps from the last tip back to the first, so with 5 tips an index of 4 becomes 0.
             // A null array throws here, the exception is ignored, and Count stays unchanged.
             Count = (Count+1) % MivoMexTipsFeaturesArray.Length;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Skips the Int32 and returns only the Boolean. Returns true when the count file is absent
        /// or unreadable, so tips show by default.
        /// </summary>
        public static bool NeedtoShowTips()
        {
            bool ShowTipsFeatures = true;
            try
            {
                if (File.Exists(MivoMexTipsFeaturesCountFile))
                {
                    FileStream fs = new FileStream(MivoMexTipsFeaturesCountFile, FileMode.Open, FileAccess.Read);
                    BinaryReader binReader = new BinaryReader(fs);
                    binReader.ReadInt32();
                    ShowTipsFeatures = binReader.ReadBoolean();
                    binReader.Close();
                    fs.Close();
                }
            }
            catch
            {

            }
            return ShowTipsFeatures;
        }
        /// <summary>
        /// Returns false when the tips file is missing, unreadable, or holds only whitespace;
        /// otherwise returns true.
        /// </summary>
        public static bool AlteastOneTip()
        {
            bool AtleastOneTipPresent = true;
            try
            {
                if (File.Exists(MivoMexTipsFeaturesFile))
                {
                    StreamReader sr = new StreamReader(MivoMexTipsFeaturesFile);
                    string strMivoMexTipsFeaturesString = sr.ReadToEnd();
                    sr.Close();
                    if (String.IsNullOrEmpty(strMivoMexTipsFeaturesString) || String.IsNullOrWhiteSpace(strMivoMexTipsFeaturesString))
                    {
                        AtleastOneTipPresent = false;
                    }
                }
                else
                {
                    AtleastOneTipPresent = false;
                }
            }
            catch
            {
                AtleastOneTipPresent = false;
            }
            return AtleastOneTipPresent;

        }

        private void Closebutton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Nextbutton_Click(object sender, EventArgs e)
        {
            NextTipOrFeatureCount();
            ModifyTipFeatureText();
        }

        private void SolraRelTipsForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            WriteCurrentMivoMexTipsFeaturesCountFile();
        }

        /// <summary>
        /// Sets Count as a side effect: on first run it keeps its default 0, otherwise it becomes
        /// the stored index plus one.
        /// </summary>
        public int GetCount()
        {
            try
            {
                if (!File.Exists(MivoMexTipsFeaturesCountFile))
                {
                   GenerateTipFeatureCountFile();
                }
                else
                {
                    GetTipFeatureCountFile();
                }
            }
            catch
            {

            }
            return Count;
        }

        private void GenerateTipFeatureCountFile()
        {
            try
            {
                // Count is still 0 at this point, so a new file records index 0 with tips enabled.
                FileStream fs = new FileStream(MivoMexTipsFeaturesCountFile, FileMode.Create, FileAccess.Write) ;
                BinaryWriter binwrite = new BinaryWriter(fs);
                binwrite.Write(Count);
                binwrite.Write(true);
                binwrite.Close();
                fs.Close();
            }
            catch
            {

            }
        }
        private void ReadTipsFeaturesFile()
        {
            try
            {
                   StreamReader sr = new StreamReader(MivoMexTipsFeaturesFile);
                   string strMivoMexTipsFeaturesString = sr.ReadToEnd();
                   sr.Close();
                   // Each '\n'-separated piece becomes one tip, including an empty final piece
                   // when the text ends with a newline.
                   MivoMexTipsFeaturesArray = strMivoMexTipsFeaturesString.Split('\n');
            }
            catch (Exception e)
            {
                MessageBox.Show("Could not open File - " + e.Message.ToString());
                Nextbutton.Enabled = false;
            }
        }

        private void WriteCurrentMivoMexTipsFeaturesCountFile()
        {
            try
            {
                // Truncate needs an existing file, which the constructor's GetCount created if it
                // was missing. The stored value is the index of the tip now on screen, so the next
                // opening starts at the tip after it.
                FileStream fs = new FileStream(MivoMexTipsFeaturesCountFile, FileMode.Truncate, FileAccess.Write);
                BinaryWriter binwrite = new BinaryWriter(fs);
                binwrite.Write(Count);
                binwrite.Write(ShowTipcheckBox.Checked);
                binwrite.Close();
                fs.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show("Could not open File - " + e.Message.ToString());
                Nextbutton.Enabled = false;
            }
        }

        private void GetTipFeatureCountFile()
        {
            try
            {
                FileStream fs = new FileStream(MivoMexTipsFeaturesCountFile, FileMode.Open, FileAccess.Read);
                BinaryReader binReader = new BinaryReader(fs);

                Count = binReader.ReadInt32();//Read the count from file
                ShowTipcheckBox.Checked = binReader.ReadBoolean();//If check in file, ShowtipCheckBox ll be checked.

                // Relies on ReadTipsFeaturesFile having run first, since the wraparound uses the
                // array's length.
                NextTipOrFeatureCount();//As the file doesnt have the modified count(count+1),we need to call NextTipOrFeatureCount()

                binReader.Close();
                fs.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show("Could not open File - " + e.Message.ToString());
                Nextbutton.Enabled = false;
            }
        }
    }
}
