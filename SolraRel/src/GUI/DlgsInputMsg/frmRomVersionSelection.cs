/*
 * Shows a dialog that fills a version list from an XML config when it loads and, on Ok, reads the
 * device settings from a communication manager. Ok parses a hex base address, stores it and the
 * chosen version on the manager's efuse data, and sends eight peek commands. If the global
 * perform-on-all flag is set, every open port except the playback port gets the same settings and
 * query, and the flag is then cleared. CommWindow must be set before Ok, since with no manager Ok
 * returns without closing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using SolraRel.General;
using SolraRel.Communication;
using SolraRel.Utilities;

namespace SolraRel.GUI.DlgsInputMsg
{
    public partial class frmRomVersionSelection : Form
    {
        CommunicationManager comm;

        private string sourceFile = clsGlobal.InstalledDirectory + @"\Config\romVersion.xml";

        public frmRomVersionSelection()
        {
            InitializeComponent();
        }

        public CommunicationManager CommWindow
        {
            set { this.comm = value; }
            get { return this.comm; }
        }

        private bool checkPokeValue(ref CommunicationManager target)
        {
            if (target == null)
            {
                return false;
            }

            target.PeekResponseString = String.Empty;

            bool rst = false;
            int i = 0;

            // Reads start 512 bytes above the base: with the default 80040000 the first address is
            // 0x80040200, and four-byte steps end at 0x8004021C.
            UInt32 addr = target.EfuseData.BaseAddr + 512u;

            try
            {
                // Raised before any command is sent; if sending throws, the efuse data is
                // re-initialised and false is returned.
                target.EfuseData.CheckInprogress = true;
                // Post-increment makes this run for i = 0 to 7, eight commands.
                while (i++ < 8)
                {
                    target.WriteData(HelperFunctions.PeekPokeCommand(ref target, addr, 0, 16));
                    addr += 4;
                }

                rst = true;
            }
            catch
            {
                target.EfuseData.Init();
                return rst;
            }
            return rst;
        }

        private void button_query_Click(object sender, EventArgs e)
        {
            if (comm == null)
            {
                return;
            }

            try
            {
                // Text is parsed as hex with no prefix. Bad or overflowing input shows the error
                // and leaves the dialog open, with the version unchanged.
                comm.EfuseData.BaseAddr = Convert.ToUInt32(textBox_baseAddr.Text, 16);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            comm.EfuseData.Version = comboBox_romVersion.Text;


            // Refreshes the global flag that chooses between all ports and this one port.
            clsGlobal.g_objfrmMDIMain.SetClsGlobalPerformOnAll();

            if (clsGlobal.PerformOnAll == true)
            {
                foreach (string portName in clsGlobal.g_objfrmMDIMain.PortManagerHash.Keys)
                {
                    if (portName == clsGlobal.FilePlayBackPortName)
                    {
                        continue;
                    }
                    PortManager portMgr = (PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[portName];
                    if (portMgr != null)
                    {
                        if (portMgr.comm.IsSourceDeviceOpen())
                        {
                            portMgr.comm.EfuseData.BaseAddr = comm.EfuseData.BaseAddr;
                            portMgr.comm.EfuseData.Version = comm.EfuseData.Version;
                            checkPokeValue(ref portMgr.comm);
                        }
                    }
                }
                // Reset so the next action targets a single port unless set again.
                clsGlobal.PerformOnAll = false;
            }
            else
            {
                checkPokeValue(ref comm);
            }
            // Closes whether or not the query succeeded, since the result is not checked.
            this.Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmRomVersionSelection_Load(object sender, EventArgs e)
        {
            if (!File.Exists(sourceFile))
            {
                MessageBox.Show(String.Format("Config File Not Exist\n {0}", sourceFile),
                                    "Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                return;
            }
            XmlDocument doc = new XmlDocument();
            // No resolver, so external references in the config are not fetched.
            doc.XmlResolver = null;
            try
            {
                doc.Load(sourceFile);
                // A missing /ROM/version node gives null, and the loop's exception is shown by the
                // catch below.
                XmlNode rootNode = doc.SelectSingleNode("/ROM/version");

                foreach (XmlNode node in rootNode.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Comment)
                        continue;

                    // The element name of each child, not its text, becomes a choice.
                    comboBox_romVersion.Items.Add(node.Name.ToString());
                }

                if (comboBox_romVersion.Items.Count > 0)
                    comboBox_romVersion.SelectedIndex = 0;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
                return;
            }
        }
    }
}
