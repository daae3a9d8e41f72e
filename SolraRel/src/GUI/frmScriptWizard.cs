/*
 * Lets the user build a test sequence by picking commands from a category tree, adding them as
 * rows of a one-column grid and reordering or deleting them, then turns the grid into Python
 * script text and saves it. CommandDatabase reads the command catalog from XML. The tree is filled
 * with categories on load and with each category's commands the first time it is expanded.
 * Selecting a node shows its description and copies its name into the command box, where Enter or
 * Add inserts it into the grid. Generate rebuilds two text buffers from the grid; View shows the
 * script buffer and Save writes both, refusing until Generate has produced sequence text.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SolraRel.General;
using SolraRel.Properties;

namespace SolraRel.GUI
{
    public partial class frmScriptWizard : Form
    {
        /// <summary>
        /// Holds the single instance handed out by GetChildInstance; OnClosed resets it to null so
        /// a later call builds a fresh form instead of returning a closed one.
        /// </summary>
        private static frmScriptWizard m_SChildform = null;

        public frmScriptWizard()
        {
            InitializeComponent();

        }

        public static frmScriptWizard GetChildInstance()
        {
            if (m_SChildform == null)
            {
                m_SChildform = new frmScriptWizard();
            }
            return m_SChildform;
        }

        /// <summary>
        /// The code view window opened by View is closed along with this form.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            m_SChildform = null;
            if (_objScriptCodeView != null)
            {
                _objScriptCodeView.Close();
            }

            base.OnClosed(e);
        }

        #region Command Database

        /// <summary>
        /// Reads commands.xsd and commands.xml from the scripts folder under the installed
        /// directory, links categories to commands by CategoryID, and formats command rows as text.
        /// Because the form creates it in a field initializer, a missing or malformed file throws
        /// while the form is being constructed.
        /// </summary>
        public class CommandDatabase
        {
            #region class Tables

            public class Tables
            {
                public const string
                    Commands = "Commands",
                    Category = "Categories";
            }

            #endregion

            #region class CommandField

            /// <summary>
            /// GetDisplayText reads these same column names as literals, so a renamed column must
            /// change in both places.
            /// </summary>
            public class CommandField
            {
                public const string
                   Name = "CommandName",
                   Description = "Description",
                   Arguments = "CommandArguments",
                   Example = "CommandExample";
            }

            #endregion

            #region class CategoryField

            public class CategoryField
            {
                public const string
                    Name = "CategoryName";
            }

            #endregion

            DataSet dsStore;
            DataRelation relCategoryCommand;

            public CommandDatabase()
            {
                //...............reading the XML.............//
                dsStore = new DataSet();
                // The schema is loaded before the data so columns take the structure the XSD
                // defines rather than one inferred from the XML.
                dsStore.ReadXmlSchema(clsGlobal.InstalledDirectory + "\\scripts\\commands.xsd");
                dsStore.ReadXml(clsGlobal.InstalledDirectory + "\\scripts\\commands.xml");

                // Parent column is Categories.CategoryID, child is Commands.CategoryID; this
                // constructor creates constraints, so adding the relation throws if category IDs
                // repeat or a command names a category that does not exist.
                relCategoryCommand = new DataRelation("CMD_Cat", dsStore.Tables[Tables.Category].Columns["CategoryID"],
                                dsStore.Tables[Tables.Commands].Columns["CategoryID"]);

                dsStore.Relations.Add(relCategoryCommand);
            }

            public DataTable GetCategories()
            {
                return dsStore.Tables[Tables.Category];
            }

            /// <summary>
            /// Returns the command rows whose CategoryID equals that of the given category row, or
            /// an empty array when it has none.
            /// </summary>
            public DataRow[] GetCommandsInCategory(DataRow rowParent)
            {
                return rowParent.GetChildRows(relCategoryCommand);
            }

            /// <summary>
            /// Only command rows produce text; category rows give an empty string. Semicolons in
            /// Description become line breaks and semicolons in Arguments become a line break plus
            /// four spaces, so Arguments "a;b" shows as two lines each indented four spaces. Column
            /// 0 is shown as the ID.
            /// </summary>
            public string GetDisplayText(DataRow row)
            {
                string str = "";
                switch (row.Table.TableName)
                {
                    case Tables.Commands:

                        str = "ID: " + row[0] + "\n";
                        str += "Name: " + row["CommandName"] + "\n\n";
                        str += row["Description"].ToString().Replace(";", "\n") + "\n\n    ";
                        str += row["CommandArguments"].ToString().Replace(";", "\n    ") + "\n\n";
                        str += "Example: " + row["CommandExample"] + "\n\n";
                        break;
                }
                return str;
            }
        }

        #endregion


        CommandDatabase DataClass = new CommandDatabase();
        /// <summary>
        /// Script text from the last Generate; View and Save read it, and clearing or editing the
        /// grid does not change it until Generate runs again.
        /// </summary>
        StringBuilder  _scriptTxtBuilder  =new StringBuilder();
        /// <summary>
        /// Each non-empty grid line from the last Generate followed by CRLF; Save treats an empty
        /// buffer as Generate never having run.
        /// </summary>
        StringBuilder _seqTxtBuilder = new StringBuilder();
        /// <summary>
        /// Path last opened or chosen for saving; dialogs start in its folder.
        /// </summary>
        string _seqFilePath = string.Empty;
        ToolStrip toolStrip1;
        private ToolStripButton toolStripOpneBtn;
        private ToolStripButton toolStripSaveBtn;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripFilePath;
        private Panel panel1;
        private Button closeBtn;
        private SplitContainer splitContainer1;
        private Button addBtn;
        private Button deleteBtn;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private TreeView cmdtreeView;
        private DataGridView testSeqDataGridView;
        private RichTextBox cmdDescTxtBox;
        private RichTextBox cmdTxtBox;
        private Button codeGenBtn;
        private Button codeRunBtn;
        private Button codeViewBtn;
        private DataGridViewTextBoxColumn testSequence;
        private Button clearBtn;
        private Button button_down;
        private Button button_up;
        /// <summary>
        /// Loop nesting depth while generating: reset at the start of each Generate, it sets the
        /// tab count of each emitted line and the suffix of loop variable names.
        /// </summary>
        int _indenCount = 0;
        frmScriptCodeWizardView _objScriptCodeView = null;

        /// <summary>
        /// Each category becomes a top-level node tagged with its DataRow; the single "*" child
        /// makes the node expandable without loading its commands yet.
        /// </summary>
        private void frmScriptWizard_Load(object sender, EventArgs e)
        {

            foreach (DataRow row in DataClass.GetCategories().Rows)
            {
                TreeNode nodeCategory = cmdtreeView.Nodes.Add(row["CategoryName"].ToString());
                nodeCategory.ImageIndex = 0;        // folder icon for categories
                nodeCategory.Tag = row;
                // lazy loading: child nodes (commands) will be populated in cmdtreeView_BeforeExpand
                nodeCategory.Nodes.Add("*");
            }
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only a node whose first child is the "*" placeholder is filled, so commands are read
        /// once per category and later expansions keep the existing children.
        /// </summary>
        private void cmdtreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode node = e.Node;

            // if only the temporary child node, then read the commands of the category
            if (node.Nodes[0].Text == "*")
            {
                node.Nodes.Clear();

                foreach (DataRow row in DataClass.GetCommandsInCategory((DataRow)node.Tag))
                {
                    TreeNode nodeChild = node.Nodes.Add(row["CommandName"].ToString());
                    nodeChild.Tag = row;
                    nodeChild.ImageIndex = 1;           // icon for commands
                    nodeChild.SelectedImageIndex = 1;   // the same
                }
            }
        }

        /// <summary>
        /// Category and command nodes both carry DataRow tags, so selecting a category clears the
        /// description box and still copies the category name into the command box.
        /// </summary>
        private void cmdtreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            cmdDescTxtBox.Text = (string)DataClass.GetDisplayText((DataRow)e.Node.Tag);

            cmdTxtBox.Text = cmdtreeView.SelectedNode.Text;
        }

        /// <summary>
        /// Inserts above the selected row, or, with no row selected, above the last row, which in
        /// this grid is the new-row placeholder, so the command goes to the end. Example: three
        /// commands plus placeholder give RowCount 4 and idx 3, so the command becomes the fourth
        /// row with header "4".
        /// </summary>
        private void addCmdToDataGridView()
        {
            // The test runs before trimming, so a box holding only line breaks adds an empty cell,
            // which Generate later skips.
            if (cmdTxtBox.Text == string.Empty)
            {
                return;
            }

            // Removes leading and trailing line breaks only; spaces and inner line breaks stay.
            string cmdTxt = cmdTxtBox.Text.Trim(new char[] { '\r', '\n' });

            DataGridViewRow row = new DataGridViewRow();
            int idx = -1;
            if (testSeqDataGridView.SelectedRows.Count > 0)
            {
                idx = testSeqDataGridView.SelectedRows[0].Index;
            }
            else
            {
                idx = testSeqDataGridView.RowCount-1;
            }

            testSeqDataGridView.Rows.Insert(idx, row);
            testSeqDataGridView.Rows[idx].HeaderCell.Value = (idx + 1).ToString();
            testSeqDataGridView.Rows[idx].Cells[0].Value = cmdTxt;

            // Clean the test string box for next entry.
            cmdTxtBox.Text = string.Empty;

            if (testSeqDataGridView.Rows.Count > 0)
            {
                // Renumbers the whole grid, since every row below the insertion point has shifted
                // down by one.
                updateRowHeaders();
            }

        }

        private void addBtn_Click(object sender, EventArgs e)
        {
            addCmdToDataGridView();
        }

        /// <summary>
        /// Numbers rows from 1 in grid order, including the new-row placeholder at the bottom.
        /// </summary>
        private void updateRowHeaders()
        {
            for (int idx = 0; idx < testSeqDataGridView.RowCount; idx++)
            {
                testSeqDataGridView.Rows[idx].HeaderCell.Value = (idx+1).ToString();
            }
        }

        /// <summary>
        /// With whole rows selected (via row headers) those rows are removed; otherwise the row of
        /// each selected cell is removed. Any exception, such as from trying to remove the new-row
        /// placeholder, is swallowed and also skips the renumbering.
        /// </summary>
        private void deleteBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (testSeqDataGridView.SelectedRows.Count > 0 || testSeqDataGridView.SelectedCells.Count > 0)
                {
                    // We are either in the row Selection or Cell Selection mode
                    // Handle the result accordingly
                    if (testSeqDataGridView.SelectedRows.Count > 0)
                    {
                        foreach (DataGridViewRow r in testSeqDataGridView.SelectedRows)
                        {
                            testSeqDataGridView.Rows.Remove(r);
                        }
                    }
                    else
                    {
                        foreach (DataGridViewCell c in testSeqDataGridView.SelectedCells)
                        {
                            testSeqDataGridView.Rows.RemoveAt(c.RowIndex);
                        }
                    }

                    updateRowHeaders();
                }
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// Key value 13 is Enter; the command is added before the box handles the key, and KeyUp
        /// then clears the line break the key typed.
        /// </summary>
        private void cmdTxtBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                addCmdToDataGridView();
            }
        }

        /// <summary>
        /// Zero or negative counts give an empty string; 2 gives two tab characters.
        /// </summary>
        string Tabs(int numberOfTabs)
        {
            if (numberOfTabs <= 0)
            {
                return string.Empty;
            }
            else
            {
                return new string('\t', numberOfTabs);
            }
        }

        /// <summary>
        /// Each non-empty cell emits a "#n" line with its row number, then its translation: a line
        /// containing "Loop(" but not "EndLoop" opens a for loop, one containing "EndLoop" closes
        /// the innermost loop, one starting with "Cmd" gets a "scriptUtilities." prefix, and any
        /// other is copied as is. Example: "Loop(3)", "CmdA()", "EndLoop" give "#1", "loopIdx0 =
        /// 1", "for loopCount0 in range(0,3):" with an abort check, then tab-indented "#2",
        /// "scriptUtilities.CmdA()" and "#3". Exceptions are swallowed, leaving partial text.
        /// </summary>
        private void codeGenBtn_Click(object sender, EventArgs e)
        {
            _scriptTxtBuilder.Remove(0, _scriptTxtBuilder.Length);
            _seqTxtBuilder.Remove(0, _seqTxtBuilder.Length);
            _indenCount = 0;
            string strValue = string.Empty;

            try
            {
            _scriptTxtBuilder.Append("import scriptGlobals\n");
            _scriptTxtBuilder.Append("import scriptUtilities\n");
            _scriptTxtBuilder.Append("import scriptSim\n\n");
            _scriptTxtBuilder.Append("scriptGlobals.ScriptDone = False\n");
            _scriptTxtBuilder.Append("mainFrame.SetScriptDone(False)\n");

            // mainFrame is a name that already exists where the script runs; the name and folder
            // come from System.IO's Path, which scriptGlobals imports.
            _scriptTxtBuilder.Append("scriptFullName = scriptGlobals.Path.GetFileName(mainFrame.TestScriptPath)\n");
            
            _scriptTxtBuilder.Append("scriptAbsPath = scriptGlobals.Path.GetDirectoryName(mainFrame.TestScriptPath)\n");

            // The script name is the file name up to its first dot, so "test.v2.py" gives "test".
            _scriptTxtBuilder.Append("scriptGlobals.ScriptName = scriptFullName .split(\".\")[0]\n");

            // The C# literal yields two backslashes in the script text, which the script's own
            // string literal reads as a single path separator.
            _scriptTxtBuilder.Append("scriptGlobals.ScriptConfigFilePath = scriptAbsPath + \"\\\\\" + scriptGlobals.ScriptName + \".cfg\"\n");


            // The count includes the new-row placeholder, whose null value the check below skips.
            if (testSeqDataGridView.RowCount > 0)
            {
                for (int i = 0; i < testSeqDataGridView.RowCount; i++)
                {
                    if (testSeqDataGridView.Rows[i].Cells[0].Value != null)
                    {
                        strValue = testSeqDataGridView.Rows[i].Cells[0].Value.ToString();

                        if (strValue != string.Empty)
                        {
                            _seqTxtBuilder.Append(strValue + "\r\n");

                            _scriptTxtBuilder.Append(Tabs(_indenCount));
                            _scriptTxtBuilder.Append(string.Format("#{0}\n", i+1));
                            // "EndLoop(" also contains "Loop(", hence the exclusion.
                            if (strValue.Contains("Loop(") && !strValue.Contains("EndLoop"))
                            {
                                // Captures the first run of digits anywhere in the line as the
                                // iteration count, so "Loop(10)" loops 10 times; a line without
                                // digits writes no loop header yet still deepens the indent.
                                string sstrPat = @"((?<count>\d+))";
                                Regex r = new Regex(sstrPat, RegexOptions.Compiled);
                                bool checkMatc = r.IsMatch(strValue);
                                if (checkMatc)
                                {
                                    _scriptTxtBuilder.Append(Tabs(_indenCount));
                                    // Suffixing names with the depth keeps nested loops apart: the
                                    // outer loop uses loopCount0, the one inside it loopCount1.
                                    _scriptTxtBuilder.Append(string.Format("loopIdx{0} = 1\n", _indenCount));
                                    _scriptTxtBuilder.Append(Tabs(_indenCount));
                                    _scriptTxtBuilder.Append(string.Format("for loopCount{0} in range(0,{1}):\n", _indenCount, r.Match(strValue).Result("${count}")));
                                    _scriptTxtBuilder.Append(Tabs(_indenCount));
                                    // The abort check is the first statement of the loop body, one
                                    // tab deeper, and its break leaves only the innermost loop.
                                    _scriptTxtBuilder.Append("\tif(scriptGlobals.TestAborted == True):\n");
                                    _scriptTxtBuilder.Append(Tabs(_indenCount));
                                    _scriptTxtBuilder.Append("\t\tprint(\"Test Aborted.\")\n");
                                    _scriptTxtBuilder.Append(Tabs(_indenCount));
                                    _scriptTxtBuilder.Append("\t\tbreak\n");
                                }
                                _indenCount++;
                            }
                            else if (strValue.Contains("EndLoop"))
                            {
                                // An EndLoop with no open loop is ignored instead of driving the
                                // depth negative; its "#n" line was already written at the deeper
                                // indent.
                                _indenCount--;
                                if (_indenCount < 0)
                                {
                                    _indenCount = 0;
                                }
                            }
                            else
                            {
                                _scriptTxtBuilder.Append(Tabs(_indenCount));
                                if (strValue.StartsWith("Cmd"))
                                {
                                    _scriptTxtBuilder.Append(string.Format("scriptUtilities.{0}\n", strValue));
                                }
                                else
                                {
                                    _scriptTxtBuilder.Append(strValue + "\n");
                                }
                            }
                        }
                        
                    }
                }
            }

            // The footer starts at column zero, so it runs after any loops still open.
            _scriptTxtBuilder.Append("\nscriptGlobals.ScriptDone = True\n");
            _scriptTxtBuilder.Append("scriptGlobals.MainFrame.SetScriptDone(True)\n");
            _scriptTxtBuilder.Append("mainFrame.UpdateGUIFromScript()\n");
            _scriptTxtBuilder.Append("print(\"Done: %s\" % (scriptGlobals.ScriptName))\n");

            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// Reuses the instance from the view form's own GetChildInstance, building a new one if
        /// that is null or disposed; it shares this form's MDI parent and shows the last generated
        /// script, which is empty before the first Generate.
        /// </summary>
        private void codeViewBtn_Click(object sender, EventArgs e)
        {
            _objScriptCodeView = frmScriptCodeWizardView.GetChildInstance();
            if (_objScriptCodeView == null || _objScriptCodeView.IsDisposed)
            {
                _objScriptCodeView = new frmScriptCodeWizardView();
            }

            _objScriptCodeView.MdiParent = this.MdiParent;
            _objScriptCodeView.DisplayText(_scriptTxtBuilder.ToString());
            _objScriptCodeView.Show();
            _objScriptCodeView.BringToFront();
        }

        /// <summary>
        /// Starts in the folder of the last used path, falling back to the scripts folder when
        /// there is none or it cannot be parsed. The chosen path is stored even when saving is then
        /// refused.
        /// </summary>
        private void toolStripSaveBtn_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Title = "File Locator";

            try
            {
                if (_seqFilePath != string.Empty)
                {
                    FileInfo fileInfo = new FileInfo(_seqFilePath);
                    saveFile.InitialDirectory = fileInfo.DirectoryName;
                }
                else
                {
                    saveFile.InitialDirectory = clsGlobal.InstalledDirectory + @"\scripts";
                }
            }
            catch
            {
                saveFile.InitialDirectory = clsGlobal.InstalledDirectory + @"\scripts";
            }

            saveFile.Filter = "Sequence File (*.SEQ)|*.seq";
            saveFile.RestoreDirectory = true;
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                _seqFilePath = saveFile.FileName;
                if (_seqTxtBuilder.Length == 0)
                {
                    MessageBox.Show("Hit \"Generate\" to generate code before saving!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Three files share the chosen base name: .seq gets the sequence text, .py the
                // script, and .cfg is created empty, truncating any existing one.
                StreamWriter seqFile = new StreamWriter(_seqFilePath, false);
                StreamWriter pyScriptFile = new StreamWriter(Path.ChangeExtension(_seqFilePath, ".py"), false);
                StreamWriter pyConfigFile = new StreamWriter(Path.ChangeExtension(_seqFilePath, ".cfg"), false);
             
                // WriteLine appends one more line break after the final CRLF, so reopening the
                // file adds an empty last row, which Generate skips.
                seqFile.WriteLine(_seqTxtBuilder.ToString());
                pyScriptFile.WriteLine(_scriptTxtBuilder.ToString());

                seqFile.Close();
                pyScriptFile.Close();
                pyConfigFile.Close();
            }
        }

        /// <summary>
        /// The new-row placeholder remains and the generated buffers are untouched, so View and
        /// Save still use the previous Generate output.
        /// </summary>
        private void clearBtn_Click(object sender, EventArgs e)
        {
            testSeqDataGridView.Rows.Clear();
        }

        /// <summary>
        /// PreviewKeyDown has already added and cleared the text; this removes the line break the
        /// Enter key inserted afterward.
        /// </summary>
        private void cmdTxtBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                cmdTxtBox.Text = string.Empty;
            }
        }

        /// <summary>
        /// Replaces the grid with one row per line of the chosen file and renumbers it. The status
        /// label is set even when the dialog is cancelled, showing the previously stored path.
        /// </summary>
        private void toolStripOpneBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Title = "File Locator";

            try
            {
                if (_seqFilePath != string.Empty)
                {
                    FileInfo fileInfo = new FileInfo(_seqFilePath);
                    openFile.InitialDirectory = fileInfo.DirectoryName;
                }
                else
                {
                    openFile.InitialDirectory = clsGlobal.InstalledDirectory + @"\scripts";
                }
            }
            catch
            {
                openFile.InitialDirectory = clsGlobal.InstalledDirectory + @"\scripts";
            }

            openFile.Filter = "Sequence File (*.SEQ)|*.seq";
            openFile.RestoreDirectory = true;
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                _seqFilePath = openFile.FileName;
                StreamReader seqFileReader = new StreamReader(_seqFilePath);
                testSeqDataGridView.Rows.Clear();
                int i=0;
                string val = string.Empty;
                while ((val = seqFileReader.ReadLine())!=null)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    // Inserting at i keeps rows in file order ahead of the placeholder, which
                    // stays last; after two lines it sits at index 2.
                    testSeqDataGridView.Rows.Insert(i, row);
                    testSeqDataGridView.Rows[i].Cells[0].Value = val;
                    i++;
                }
                if (testSeqDataGridView.Rows.Count > 1)
                {
                    // Rows.Count includes the placeholder, so this scrolls the placeholder row
                    // into view.
                    testSeqDataGridView.FirstDisplayedScrollingRowIndex = testSeqDataGridView.Rows.Count - 1;
                }
                else
                {
                    testSeqDataGridView.FirstDisplayedScrollingRowIndex = 0;
                }
                updateRowHeaders();
                seqFileReader.Close();
            }
            toolStripFilePath.Text = _seqFilePath;
        }

        /// <summary>
        /// Only the first selected full row is moved; a cell selection does nothing.
        /// </summary>
        private void button_up_Click(object sender, EventArgs e)
        {
            int idx=-1;
            if (testSeqDataGridView.SelectedRows.Count > 0)
            {
                idx = testSeqDataGridView.SelectedRows[0].Index;
                moveUpRow(idx);
            }
        }

        /// <summary>
        /// Moves the row at idx up by one: an empty row inserted at idx-1 pushes the old idx-1 and
        /// idx rows to idx and idx+1, the moved value is copied from idx+1 into the new row, and
        /// idx+1 is removed. Example: A,B,C with idx 2 becomes A,_,B,C, then A,C,B,C, then A,C,B.
        /// Only column 0 is carried over; row 0 is ignored.
        /// </summary>
        void moveUpRow(int idx)
        {
            if (idx >= 1)
            {
                DataGridViewRow row = new DataGridViewRow();
                testSeqDataGridView.Rows.Insert(idx - 1, row);
                testSeqDataGridView.Rows[idx - 1].HeaderCell.Value = (idx-1).ToString();
                testSeqDataGridView.Rows[idx - 1].Cells[0].Value = testSeqDataGridView.Rows[idx + 1].Cells[0].Value;
                testSeqDataGridView.Rows.RemoveAt(idx + 1);
                updateRowHeaders();
            }
        }

        /// <summary>
        /// Moving a row down is done by moving the row below it up. With A,B,C and the placeholder,
        /// Count is 4 so only idx 0 or 1 pass, and the last real row, whose neighbour is the
        /// placeholder, stays put.
        /// </summary>
        private void button_down_Click(object sender, EventArgs e)
        {
            int idx = -1;
            if (testSeqDataGridView.SelectedRows.Count > 0)
            {
                idx = testSeqDataGridView.SelectedRows[0].Index;
                if (idx < testSeqDataGridView.Rows.Count - 2)
                {
                    moveUpRow(idx + 1);
                }
            }
        }
    }
}
