/*
 * Provides a modal dialog that collects location technology constraint fields, encodes them
 * through LocationTechnologyConstraintsData and writes the resulting string to every given
 * CommunicationManager. Several controls mirror each other, and event handlers keep them in step:
 * the default-override text box and its combo box, the PTA subtype text box and its two-flag list
 * box, and the technology list boxes and their read-only binary views. A per-index use-case list
 * is resized to the count text box and edited one entry at a time through the use-case group. The
 * Load handler runs the synchronisation steps once, so the controls agree before the user acts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SolraRel.Communication;
using SolraRel.Data;
using SolraRel.General;

namespace SolraRel.GUI
{
  /// <summary>
  /// Dialog whose controls hold every field; the only state beyond the controls is the technology
  /// arrays, the target managers and the use-case list.
  /// </summary>
  public class frmCommSetLocTechConstraints : Form
  {
    /// <summary>
    /// Sixteen-entry table in which each entry's array index equals its bit index; it is shown
    /// alone when the old-flags box is checked.
    /// </summary>
    LocationTechnology[] LOCATION_TECHNOLOGY_SET1_old;
    LocationTechnology[] LOCATION_TECHNOLOGY_SET1;
    LocationTechnology[] LOCATION_TECHNOLOGY_SET2;

    /// <summary>
    /// Receivers of the encoded message; the first one is also passed to the encoder.
    /// </summary>
    List<CommunicationManager> m_commList;

    /// <summary>
    /// Holds one entry per use case and is resized whenever the count text box changes.
    /// </summary>
    List<LocationTechnologyConstraintsData.TechSpecUserCase> _list_UserCases = new List<LocationTechnologyConstraintsData.TechSpecUserCase>();

    private IContainer components;
    private TextBox textBox_ScopingMode;
    private TextBox textBox_PosReqID;
    private TextBox textBox_LocTechSet2;
    private TextBox textBox_PwrDrainConstraint;
    private TextBox textBox_TimeAcc_Vs_PwrDrain_Priority;
    private TextBox textBox_NumOfTechSpec_Use_Cases;
    private TextBox textBox_PTASubTypeAndMode;
    private TextBox textBox_PTA_ContextID;
    private Label label1;
    private Label label2;
    private Label label4;
    private Label label5;
    private Label label6;
    private Label label7;
    private Label label9;
    private Label label10;
    private ComboBox comboBox_DefaultOverRide;
    private Label label11;
    private ListBox listBox_LocTech_Set1;
    private Label label14;
    private ListBox listBox_PTA_SubTypeAndMode_MSB;
    private Button button_Send;
    private Button button_Exit;
    private TextBox textBox_DefaultOverride;
    private TextBox textBox_LocTechSet1;
    private Button button_ApplyPTASubStype;
    private GroupBox groupBox_usecases;
    private NumericUpDown numericUpDown1_Idx;
    private Label label15;
    private ComboBox comboBox_PTAType;
    private Label label16;
    private Button button_Update;
    private Label label8;
    private ListBox listBox_LocTech_Set2;
    private CheckBox checkBox_UseOldFlags;
    private GroupBox groupBox_SeparateLine;

    /// <summary>
    /// The dialog is shown modally, so the call returns only after it closes.
    /// </summary>
    public static void ShowForm(Form mdiParent, List<CommunicationManager> commList)
    {
      Form frm = new frmCommSetLocTechConstraints(commList);
      frm.ShowDialog();
    }

    private frmCommSetLocTechConstraints()
    {
      InitializeComponent();
      CreateLocationTechnologySets();
    }

    /// <summary>
    /// The chained parameterless constructor runs first, so Text already holds the designer title
    /// here; with an empty list the title stays unchanged.
    /// </summary>
    private frmCommSetLocTechConstraints(List<CommunicationManager> commList) : this()
    {
      m_commList = commList;
      // Set the form's title to include the targeted device

      if (m_commList.Count > 1)
      {
        this.Text = string.Format("{0}: {1}", "All", this.Text);
      }
      else if (m_commList.Count == 1)
      {
        this.Text = string.Format("{0}: {1}", m_commList[0].sourceDeviceName, this.Text);
      }
    }

    private void CreateLocationTechnologySets()
    {
      // Entry n gets BitMask(n), for example BitMask(12) = 4096 for WiFi.
      LOCATION_TECHNOLOGY_SET1_old = new LocationTechnology[] {
              new LocationTechnology(BitMask(0), "GPS"),
              new LocationTechnology(BitMask(1), "GLONASS"),
              new LocationTechnology(BitMask(2), "Galileo"),
              new LocationTechnology(BitMask(3), "BDS-II"),
              new LocationTechnology(BitMask(4), "SBAS(WAAS, EGNOS, MSAS, GAGAN)"),
              new LocationTechnology(BitMask(5), "QZSS"),
              new LocationTechnology(BitMask(6), "QZSS IMES"),
              new LocationTechnology(BitMask(7), "Reserved for GPS L1C"),
              new LocationTechnology(BitMask(8), "Reserved for BDS-III"),
              new LocationTechnology(BitMask(9), "Reserved"),
              new LocationTechnology(BitMask(10), "eOTD"),
              new LocationTechnology(BitMask(11), "Cellular FFA/FTA"),
              new LocationTechnology(BitMask(12), "WiFi"),
              new LocationTechnology(BitMask(13), "FM"),
              new LocationTechnology(BitMask(14), "BT"),
              new LocationTechnology(BitMask(15), "MEMS")
            };

      // Without BDS, entries 3, 7 and 8 get different labels, but their bit values stay the same.
      if (clsGlobal.ENABLE_BDS == false)
      {
        LOCATION_TECHNOLOGY_SET1_old[3] = new LocationTechnology(BitMask(3), "Compass");
        LOCATION_TECHNOLOGY_SET1_old[7] = new LocationTechnology(BitMask(7), "Modernized GPS (L1C, L2C, L5)");
        LOCATION_TECHNOLOGY_SET1_old[8] = new LocationTechnology(BitMask(8), "Reserved");
      }

      LOCATION_TECHNOLOGY_SET1 = LocationTechnology.ListForSet1;

      LOCATION_TECHNOLOGY_SET2 = LocationTechnology.ListForSet2;
    }

    private void button_Send_Click(object sender, EventArgs e)
    {
      LocationTechnologyConstraintsData ltConstraintData = new LocationTechnologyConstraintsData();
      // Any parse failure, such as "256" for a byte field or non-numeric text, shows the error and
      // returns, so nothing is sent and the dialog stays open.
      try
      {
        ltConstraintData.ScopingMode = Convert.ToByte(textBox_ScopingMode.Text);
        ltConstraintData.PosReqId = Convert.ToUInt16(textBox_PosReqID.Text);

        ltConstraintData.DefaultOverride = Convert.ToByte(textBox_DefaultOverride.Text);
        ltConstraintData.LocationTechnologySet1 = SelectedTechnologiesFor(listBox_LocTech_Set1);
        ltConstraintData.LocationTechnologySet2 = SelectedTechnologiesFor(listBox_LocTech_Set2);

        ltConstraintData.PwrDrainConst = Convert.ToUInt16(textBox_PwrDrainConstraint.Text);
        ltConstraintData.TimeAccPriority = Convert.ToByte(textBox_TimeAcc_Vs_PwrDrain_Priority.Text);

        ltConstraintData.UserCases.AddRange(_list_UserCases);
      }
      catch (Exception ex)
      {
        MessageBox.Show("getFieldValues: " + ex.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }

      // Only the first manager takes part in encoding; SendData writes that same string to all of
      // them.
      string data = ltConstraintData.ToRawString(m_commList[0]);

      SendData(data);
      Close();
    }

    private void frmCommSetLocTechConstraints_Load(object sender, EventArgs e)
    {
      // The designer does not fill the technology list boxes, so this call loads them first, and
      // then the use-case list is sized before the group reads from it.
      checkBox_UseOldFlags_CheckedChanged(checkBox_UseOldFlags, null);
      match_DftOverride();
      updateUseCaseListPerNumUseCases();
      updateUseCaseGrpPerNumUseCaseOrIndexChange();
    }

    private void comboBox_DefaultOverRide_SelectedIndexChanged(object sender, EventArgs e)
    {
      match_Constellation();
    }

    private void textBox_DefaultOverride_TextChanged(object sender, EventArgs e)
    {
      match_DftOverride();
    }

    /// <summary>
    /// The two low bits select the combo entry, for example 6 &amp; 3 = 2 selects Galileo. Setting
    /// the index may fire match_Constellation, which writes the same number back, so the two
    /// handlers stop after at most one round trip. After invalid text, the handler writes "0",
    /// which runs this method again through TextChanged.
    /// </summary>
    private void match_DftOverride()
    {
      byte val = 0;
      try
      {
        val = Convert.ToByte(textBox_DefaultOverride.Text);
      }
      catch
      {
        MessageBox.Show("Invalid value", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        val = 0;
        textBox_DefaultOverride.Text = "0";
      }

      // mask off msb 6 bits
      byte def = (byte)((val) & 0x3);
      // update combo box choice
      comboBox_DefaultOverRide.SelectedIndex = def;
    }

    /// <summary>
    /// If parsing fails, def stays 0 and the text box becomes just the combo index.
    /// </summary>
    private void match_Constellation()
    {
      // read default overrid text box
      byte def = 0;
      try
      {
        def = Convert.ToByte(textBox_DefaultOverride.Text);
      }
      catch (Exception ex)
      {
        MessageBox.Show("get field value: default override: " + ex.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }

      // read combo box index for 2 LSB
      byte absConstellation = (byte)(comboBox_DefaultOverRide.SelectedIndex);

      // masking the TWe LSBs and or it with selected index
      byte defNew = (byte)(((def) & 0xfc) | absConstellation);

      // update text box with the new number
      textBox_DefaultOverride.Text = defNew.ToString();
    }

    private void textBox_PTASubTypeAndMode_TextChanged(object sender, EventArgs e)
    {
      match_PTASubTypeAndModeTextBox();
    }

    /// <summary>
    /// List item i sets bit 14 + i, so both selected give 0x4000 | 0x8000 = 49152. The text box
    /// then holds only these two bits, and any lower bits typed earlier are lost.
    /// </summary>
    private void match_PTASubTypeAndModeListBox()
    {
      ushort default_val = 0;

      // calculate value from listbox
      ushort val_calculated = 0;
      foreach (int i in listBox_PTA_SubTypeAndMode_MSB.SelectedIndices)
      {
        val_calculated |= (ushort)Math.Pow(2, 14 + i);
      }
      // and the two val into textbox
      ushort val = (ushort)(default_val | val_calculated);
      // This assignment fires TextChanged, which re-reads the value and reselects the same items.
      textBox_PTASubTypeAndMode.Text = val.ToString();
    }

    private void match_PTASubTypeAndModeTextBox()
    {
      // read value from textbox 
      ushort val = ushort.MinValue;
      try
      {
        val = Convert.ToUInt16(textBox_PTASubTypeAndMode.Text);
      }
      catch
      {
        MessageBox.Show("Invalid value in PTA SubTypeAndMode textbox", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        val = 0;
        textBox_PTASubTypeAndMode.Text = "0";
      }
      // erase selection from listbox
      listBox_PTA_SubTypeAndMode_MSB.SelectedIndices.Clear();

      // update listbox
      for (int i = 14; i < 16; i++)
      {
        // For example, 32768 has only bit 15 set, so only item 1 is selected.
        if ((val & (ushort)Math.Pow(2, i)) != 0)
        {
          listBox_PTA_SubTypeAndMode_MSB.SelectedIndices.Add(i - 14);
        }
      }
    }

    private void button_ApplyPTASubStype_Click(object sender, EventArgs e)
    {
      match_PTASubTypeAndModeListBox();
    }

    private void numericUpDown1_Idx_ValueChanged(object sender, EventArgs e)
    {
      updateUseCaseGrpPerNumUseCaseOrIndexChange();
    }

    /// <summary>
    /// The button sits inside groupBox_usecases, which is enabled only when the index is below the
    /// count, so idx names an existing entry.
    /// </summary>
    private void button_Update_Click(object sender, EventArgs e)
    {
      int idx = (int)numericUpDown1_Idx.Value;

      LocationTechnologyConstraintsData.TechSpecUserCase useCase = new LocationTechnologyConstraintsData.TechSpecUserCase();
      try
      {
        useCase.PTAType = (byte)comboBox_PTAType.SelectedIndex;
        useCase.PTASubTypeAndMode = Convert.ToUInt16(textBox_PTASubTypeAndMode.Text);
        useCase.PTAContextID = Convert.ToByte(textBox_PTA_ContextID.Text);
      }
      catch
      {
        MessageBox.Show("Invalid entry", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      // Insert followed by RemoveAt(idx + 1) replaces the entry at idx in place.
      _list_UserCases.Insert(idx, useCase);
      _list_UserCases.RemoveAt(idx + 1);
    }

    private void textBox_NumOfTechSpec_Use_Cases_TextChanged(object sender, EventArgs e)
    {
      // The list is resized first because the group step reads _list_UserCases[idx]. Invalid text
      // shows one message from each method.
      updateUseCaseListPerNumUseCases();
      updateUseCaseGrpPerNumUseCaseOrIndexChange();
    }

    private void updateUseCaseGrpPerNumUseCaseOrIndexChange()
    {
      byte numOfCases = 0;
      try
      {
        numOfCases = Convert.ToByte(textBox_NumOfTechSpec_Use_Cases.Text);
      }
      catch
      {
        MessageBox.Show("Invalid value in NR_OF_TECH_SPEC_USE_CASES", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }

      if (numOfCases < 1)
      {
        groupBox_usecases.Enabled = false;
      }

      // The group is disabled when the index is past the count, for example count 2 with index 2;
      // this also covers a count of 0.
      if ((numericUpDown1_Idx.Value < 0) | numericUpDown1_Idx.Value >= numOfCases)
      {
        groupBox_usecases.Enabled = false;
        return;
      }
      else
      {
        groupBox_usecases.Enabled = true;
      }

      // Update group box fields
      try
      {
        int idx = (int)numericUpDown1_Idx.Value;

        comboBox_PTAType.SelectedIndex = _list_UserCases[idx].PTAType; ;
        // Setting this text fires the subtype handler, which updates the MSB list box to match the
        // stored value.
        textBox_PTASubTypeAndMode.Text = _list_UserCases[idx].PTASubTypeAndMode.ToString(); ;
        textBox_PTA_ContextID.Text = _list_UserCases[idx].PTAContextID.ToString(); ;
      }
      catch
      {
        MessageBox.Show("Errot when updating use case fields", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    private void updateUseCaseListPerNumUseCases()
    {
      byte numOfCases = 0;
      try
      {
        // If parsing fails, numOfCases stays 0 and the loops below empty the list.
        numOfCases = Convert.ToByte(textBox_NumOfTechSpec_Use_Cases.Text);
      }
      catch
      {
        MessageBox.Show("Invalid value in NR_OF_TECH_SPEC_USE_CASES", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }

      // The list follows the entered count, growing or shrinking to match, and all of its entries
      // go into the message.
      while (_list_UserCases.Count < numOfCases)
      {
        LocationTechnologyConstraintsData.TechSpecUserCase cases = new LocationTechnologyConstraintsData.TechSpecUserCase();
        _list_UserCases.Add(cases);
      }
      if (_list_UserCases.Count > numOfCases)
      {
        // For example, 3 entries with a count of 1 gives RemoveRange(1, 2).
        _list_UserCases.RemoveRange(numOfCases, _list_UserCases.Count - numOfCases);
      }
    }

    private void listBox_LocTech_Set1_SelectedIndexChanged(object sender, EventArgs e)
    {
      ViewFlags(listBox_LocTech_Set1, textBox_LocTechSet1);
    }

    private void listBox_LocTech_Set2_SelectedIndexChanged(object sender, EventArgs e)
    {
      ViewFlags(listBox_LocTech_Set2, textBox_LocTechSet2);
    }

    /// <summary>
    /// The text box shows the selected items as a binary string, so it changes on every selection
    /// change.
    /// </summary>
    private void ViewFlags(ListBox listBoxLocationTecnologies, TextBox textView)
    {
      LocationTechnologySet techs = SelectedTechnologiesFor(listBoxLocationTecnologies);
      textView.Text = techs.ToBinaryString();
    }

    /// <summary>
    /// Clearing the items also drops the selections, so both binary views are refreshed afterward.
    /// A null set leaves its list box empty, and that set is then sent with nothing selected.
    /// </summary>
    void SetLocationTechnoligySets(LocationTechnology[] set1, LocationTechnology[] set2)
    {
      listBox_LocTech_Set1.Items.Clear();
      listBox_LocTech_Set2.Items.Clear();
      if (set1 != null)
      {
        listBox_LocTech_Set1.Items.AddRange(set1);
      }
      if (set2 != null)
      {
        listBox_LocTech_Set2.Items.AddRange(set2);
      }
      ViewFlags(listBox_LocTech_Set1, textBox_LocTechSet1);
      ViewFlags(listBox_LocTech_Set2, textBox_LocTechSet2);
    }

    private void checkBox_UseOldFlags_CheckedChanged(object sender, EventArgs e)
    {
      if (checkBox_UseOldFlags.Checked == true)
      {
        SetLocationTechnoligySets(LOCATION_TECHNOLOGY_SET1_old, null);
      }
      else
      {
        SetLocationTechnoligySets(LOCATION_TECHNOLOGY_SET1, LOCATION_TECHNOLOGY_SET2);
      }
    }

    // findout selected items (technologies)
    private LocationTechnologySet SelectedTechnologiesFor(ListBox listBoxLocationTecnologies)
    {
      LocationTechnologySet selectedTechnologies = new LocationTechnologySet();

      foreach(LocationTechnology tech in listBoxLocationTecnologies.SelectedItems)
      {
        selectedTechnologies[tech] = true;
      }
      return selectedTechnologies;
    }

    private void SendData(string rawString)
    {
      // Managers receive the string in list order.
      foreach (CommunicationManager commMgr in m_commList)
      {
        commMgr.WriteData(rawString);
      }
    }

    /// <summary>
    /// Gives 2^bitIndex, for example 2^15 = 32768; indexes 0 to 15 fit in a ushort.
    /// </summary>
    private ushort BitMask(byte bitIndex)
    {
      return (ushort)Math.Pow(2, bitIndex);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and places the controls and attaches the event handlers; each handler is attached
    /// after its control's initial Text is set, so none of them runs during construction.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCommSetLocTechConstraints));
      this.textBox_ScopingMode = new TextBox();
      this.textBox_PosReqID = new TextBox();
      this.textBox_LocTechSet2 = new TextBox();
      this.textBox_PwrDrainConstraint = new TextBox();
      this.textBox_TimeAcc_Vs_PwrDrain_Priority = new TextBox();
      this.textBox_NumOfTechSpec_Use_Cases = new TextBox();
      this.textBox_PTASubTypeAndMode = new TextBox();
      this.textBox_PTA_ContextID = new TextBox();
      this.label1 = new Label();
      this.label2 = new Label();
      this.label4 = new Label();
      this.label5 = new Label();
      this.label6 = new Label();
      this.label7 = new Label();
      this.label9 = new Label();
      this.label10 = new Label();
      this.comboBox_DefaultOverRide = new ComboBox();
      this.label11 = new Label();
      this.listBox_LocTech_Set1 = new ListBox();
      this.label14 = new Label();
      this.listBox_PTA_SubTypeAndMode_MSB = new ListBox();
      this.button_Send = new Button();
      this.button_Exit = new Button();
      this.textBox_DefaultOverride = new TextBox();
      this.textBox_LocTechSet1 = new TextBox();
      this.button_ApplyPTASubStype = new Button();
      this.groupBox_usecases = new GroupBox();
      this.label8 = new Label();
      this.button_Update = new Button();
      this.label16 = new Label();
      this.numericUpDown1_Idx = new NumericUpDown();
      this.comboBox_PTAType = new ComboBox();
      this.label15 = new Label();
      this.listBox_LocTech_Set2 = new ListBox();
      this.checkBox_UseOldFlags = new CheckBox();
      this.groupBox_SeparateLine = new GroupBox();
      this.groupBox_usecases.SuspendLayout();
      ((ISupportInitialize)(this.numericUpDown1_Idx)).BeginInit();
      this.SuspendLayout();
      // 
      // textBox_ScopingMode
      // 
      this.textBox_ScopingMode.Location = new Point(215, 7);
      this.textBox_ScopingMode.Name = "textBox_ScopingMode";
      this.textBox_ScopingMode.Size = new Size(93, 20);
      this.textBox_ScopingMode.TabIndex = 2;
      this.textBox_ScopingMode.Text = "0";
      // 
      // textBox_PosReqID
      // 
      this.textBox_PosReqID.Location = new Point(215, 33);
      this.textBox_PosReqID.Name = "textBox_PosReqID";
      this.textBox_PosReqID.Size = new Size(93, 20);
      this.textBox_PosReqID.TabIndex = 3;
      this.textBox_PosReqID.Text = "0";
      // 
      // textBox_LocTechSet2
      // 
      this.textBox_LocTechSet2.Location = new Point(398, 249);
      this.textBox_LocTechSet2.Name = "textBox_LocTechSet2";
      this.textBox_LocTechSet2.ReadOnly = true;
      this.textBox_LocTechSet2.Size = new Size(219, 20);
      this.textBox_LocTechSet2.TabIndex = 10;
      this.textBox_LocTechSet2.Text = "0";
      // 
      // textBox_PwrDrainConstraint
      // 
      this.textBox_PwrDrainConstraint.Location = new Point(215, 85);
      this.textBox_PwrDrainConstraint.Name = "textBox_PwrDrainConstraint";
      this.textBox_PwrDrainConstraint.Size = new Size(93, 20);
      this.textBox_PwrDrainConstraint.TabIndex = 11;
      this.textBox_PwrDrainConstraint.Text = "0";
      // 
      // textBox_TimeAcc_Vs_PwrDrain_Priority
      // 
      this.textBox_TimeAcc_Vs_PwrDrain_Priority.Location = new Point(215, 111);
      this.textBox_TimeAcc_Vs_PwrDrain_Priority.Name = "textBox_TimeAcc_Vs_PwrDrain_Priority";
      this.textBox_TimeAcc_Vs_PwrDrain_Priority.Size = new Size(93, 20);
      this.textBox_TimeAcc_Vs_PwrDrain_Priority.TabIndex = 12;
      this.textBox_TimeAcc_Vs_PwrDrain_Priority.Text = "0";
      // 
      // textBox_NumOfTechSpec_Use_Cases
      // 
      this.textBox_NumOfTechSpec_Use_Cases.Location = new Point(220, 230);
      this.textBox_NumOfTechSpec_Use_Cases.Name = "textBox_NumOfTechSpec_Use_Cases";
      this.textBox_NumOfTechSpec_Use_Cases.Size = new Size(93, 20);
      this.textBox_NumOfTechSpec_Use_Cases.TabIndex = 13;
      this.textBox_NumOfTechSpec_Use_Cases.Text = "0";
      this.textBox_NumOfTechSpec_Use_Cases.TextChanged += new EventHandler(this.textBox_NumOfTechSpec_Use_Cases_TextChanged);
      // 
      // textBox_PTASubTypeAndMode
      // 
      this.textBox_PTASubTypeAndMode.Location = new Point(203, 60);
      this.textBox_PTASubTypeAndMode.Name = "textBox_PTASubTypeAndMode";
      this.textBox_PTASubTypeAndMode.Size = new Size(93, 20);
      this.textBox_PTASubTypeAndMode.TabIndex = 1;
      this.textBox_PTASubTypeAndMode.Text = " 0";
      this.textBox_PTASubTypeAndMode.TextChanged += new EventHandler(this.textBox_PTASubTypeAndMode_TextChanged);
      // 
      // textBox_PTA_ContextID
      // 
      this.textBox_PTA_ContextID.Location = new Point(203, 122);
      this.textBox_PTA_ContextID.Name = "textBox_PTA_ContextID";
      this.textBox_PTA_ContextID.Size = new Size(93, 20);
      this.textBox_PTA_ContextID.TabIndex = 4;
      this.textBox_PTA_ContextID.Text = "0";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new Point(130, 10);
      this.label1.Name = "label1";
      this.label1.Size = new Size(79, 13);
      this.label1.TabIndex = 29;
      this.label1.Text = "Scoping_Mode";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new Point(122, 36);
      this.label2.Name = "label2";
      this.label2.Size = new Size(75, 13);
      this.label2.TabIndex = 29;
      this.label2.Text = "POS_REQ_ID";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new Point(395, 233);
      this.label4.Name = "label4";
      this.label4.Size = new Size(184, 13);
      this.label4.TabIndex = 29;
      this.label4.Text = "LOCATION_TECHNOLOGIES_SET2";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new Point(60, 88);
      this.label5.Name = "label5";
      this.label5.Size = new Size(149, 13);
      this.label5.TabIndex = 29;
      this.label5.Text = "PWR_DRAIN_CONSTRAINT";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new Point(5, 114);
      this.label6.Name = "label6";
      this.label6.Size = new Size(203, 13);
      this.label6.TabIndex = 29;
      this.label6.Text = "TIME_ACC_VS_PWRDRAIN_PRIORITY";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new Point(28, 233);
      this.label7.Name = "label7";
      this.label7.Size = new Size(181, 13);
      this.label7.TabIndex = 29;
      this.label7.Text = "NR_OF_TECH_SPEC_USE_CASES";
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new Point(45, 63);
      this.label9.Name = "label9";
      this.label9.Size = new Size(151, 13);
      this.label9.TabIndex = 29;
      this.label9.Text = "PTA_SUBTYPE_AND_MODE";
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new Point(94, 125);
      this.label10.Name = "label10";
      this.label10.Size = new Size(102, 13);
      this.label10.TabIndex = 29;
      this.label10.Text = "PTA_CONTEXT_ID";
      // 
      // comboBox_DefaultOverRide
      // 
      this.comboBox_DefaultOverRide.FormattingEnabled = true;
      this.comboBox_DefaultOverRide.Items.AddRange(new object[] {
            "GPS",
            "GLONASS",
            "Galileo",
            "BDS-II"});
      this.comboBox_DefaultOverRide.Location = new Point(314, 59);
      this.comboBox_DefaultOverRide.Name = "comboBox_DefaultOverRide";
      this.comboBox_DefaultOverRide.Size = new Size(73, 21);
      this.comboBox_DefaultOverRide.TabIndex = 6;
      this.comboBox_DefaultOverRide.Text = "GPS";
      this.comboBox_DefaultOverRide.SelectedIndexChanged += new EventHandler(this.comboBox_DefaultOverRide_SelectedIndexChanged);
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new Point(91, 62);
      this.label11.Name = "label11";
      this.label11.Size = new Size(118, 13);
      this.label11.TabIndex = 31;
      this.label11.Text = "DEFAULT_OVERRIDE";
      // 
      // listBox_LocTech_Set1
      // 
      this.listBox_LocTech_Set1.FormattingEnabled = true;
      this.listBox_LocTech_Set1.Location = new Point(398, 82);
      this.listBox_LocTech_Set1.Name = "listBox_LocTech_Set1";
      this.listBox_LocTech_Set1.SelectionMode = SelectionMode.MultiSimple;
      this.listBox_LocTech_Set1.Size = new Size(219, 147);
      this.listBox_LocTech_Set1.TabIndex = 8;
      this.listBox_LocTech_Set1.SelectedIndexChanged += new EventHandler(this.listBox_LocTech_Set1_SelectedIndexChanged);
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Location = new Point(395, 36);
      this.label14.Name = "label14";
      this.label14.Size = new Size(174, 13);
      this.label14.TabIndex = 35;
      this.label14.Text = "LOCATION_TECHNOLOGY_SET1";
      // 
      // listBox_PTA_SubTypeAndMode_MSB
      // 
      this.listBox_PTA_SubTypeAndMode_MSB.FormattingEnabled = true;
      this.listBox_PTA_SubTypeAndMode_MSB.Items.AddRange(new object[] {
            "Reject position calculation request(s) if this PTA is not operational",
            "Forced use of PTA if operational, even if not needed for meeting QoP"});
      this.listBox_PTA_SubTypeAndMode_MSB.Location = new Point(6, 86);
      this.listBox_PTA_SubTypeAndMode_MSB.Name = "listBox_PTA_SubTypeAndMode_MSB";
      this.listBox_PTA_SubTypeAndMode_MSB.SelectionMode = SelectionMode.MultiSimple;
      this.listBox_PTA_SubTypeAndMode_MSB.Size = new Size(355, 30);
      this.listBox_PTA_SubTypeAndMode_MSB.TabIndex = 3;
      // 
      // button_Send
      // 
      this.button_Send.Location = new Point(461, 460);
      this.button_Send.Name = "button_Send";
      this.button_Send.Size = new Size(75, 23);
      this.button_Send.TabIndex = 0;
      this.button_Send.Text = "&Send";
      this.button_Send.UseVisualStyleBackColor = true;
      this.button_Send.Click += new EventHandler(this.button_Send_Click);
      // 
      // button_Exit
      // 
      this.button_Exit.DialogResult = DialogResult.Cancel;
      this.button_Exit.Location = new Point(542, 460);
      this.button_Exit.Name = "button_Exit";
      this.button_Exit.Size = new Size(75, 23);
      this.button_Exit.TabIndex = 1;
      this.button_Exit.Text = "E&xit";
      this.button_Exit.UseVisualStyleBackColor = true;
      // 
      // textBox_DefaultOverride
      // 
      this.textBox_DefaultOverride.Location = new Point(215, 59);
      this.textBox_DefaultOverride.Name = "textBox_DefaultOverride";
      this.textBox_DefaultOverride.Size = new Size(93, 20);
      this.textBox_DefaultOverride.TabIndex = 5;
      this.textBox_DefaultOverride.Text = "0";
      this.textBox_DefaultOverride.TextChanged += new EventHandler(this.textBox_DefaultOverride_TextChanged);
      // 
      // textBox_LocTechSet1
      // 
      this.textBox_LocTechSet1.Location = new Point(398, 59);
      this.textBox_LocTechSet1.Name = "textBox_LocTechSet1";
      this.textBox_LocTechSet1.ReadOnly = true;
      this.textBox_LocTechSet1.Size = new Size(219, 20);
      this.textBox_LocTechSet1.TabIndex = 7;
      this.textBox_LocTechSet1.Text = "0";
      // 
      // button_ApplyPTASubStype
      // 
      this.button_ApplyPTASubStype.Location = new Point(302, 59);
      this.button_ApplyPTASubStype.Name = "button_ApplyPTASubStype";
      this.button_ApplyPTASubStype.Size = new Size(59, 21);
      this.button_ApplyPTASubStype.TabIndex = 2;
      this.button_ApplyPTASubStype.Text = "A&pply";
      this.button_ApplyPTASubStype.UseVisualStyleBackColor = true;
      this.button_ApplyPTASubStype.Click += new EventHandler(this.button_ApplyPTASubStype_Click);
      // 
      // groupBox_usecases
      // 
      this.groupBox_usecases.Controls.Add(this.label8);
      this.groupBox_usecases.Controls.Add(this.button_Update);
      this.groupBox_usecases.Controls.Add(this.label16);
      this.groupBox_usecases.Controls.Add(this.numericUpDown1_Idx);
      this.groupBox_usecases.Controls.Add(this.button_ApplyPTASubStype);
      this.groupBox_usecases.Controls.Add(this.comboBox_PTAType);
      this.groupBox_usecases.Controls.Add(this.label10);
      this.groupBox_usecases.Controls.Add(this.textBox_PTASubTypeAndMode);
      this.groupBox_usecases.Controls.Add(this.label9);
      this.groupBox_usecases.Controls.Add(this.textBox_PTA_ContextID);
      this.groupBox_usecases.Controls.Add(this.listBox_PTA_SubTypeAndMode_MSB);
      this.groupBox_usecases.Location = new Point(17, 256);
      this.groupBox_usecases.Name = "groupBox_usecases";
      this.groupBox_usecases.Size = new Size(370, 179);
      this.groupBox_usecases.TabIndex = 15;
      this.groupBox_usecases.TabStop = false;
      this.groupBox_usecases.Text = "Tech Spec Use Cases";
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new Point(107, 15);
      this.label8.Name = "label8";
      this.label8.Size = new Size(89, 13);
      this.label8.TabIndex = 36;
      this.label8.Text = "View Use Case #";
      // 
      // button_Update
      // 
      this.button_Update.Location = new Point(302, 148);
      this.button_Update.Name = "button_Update";
      this.button_Update.Size = new Size(57, 21);
      this.button_Update.TabIndex = 5;
      this.button_Update.Text = "&Update";
      this.button_Update.UseVisualStyleBackColor = true;
      this.button_Update.Click += new EventHandler(this.button_Update_Click);
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.Location = new Point(135, 39);
      this.label16.Name = "label16";
      this.label16.Size = new Size(62, 13);
      this.label16.TabIndex = 44;
      this.label16.Text = "PTA_TYPE";
      // 
      // numericUpDown1_Idx
      // 
      this.numericUpDown1_Idx.Location = new Point(203, 13);
      this.numericUpDown1_Idx.Name = "numericUpDown1_Idx";
      this.numericUpDown1_Idx.Size = new Size(93, 20);
      this.numericUpDown1_Idx.TabIndex = 14;
      this.numericUpDown1_Idx.ValueChanged += new EventHandler(this.numericUpDown1_Idx_ValueChanged);
      // 
      // comboBox_PTAType
      // 
      this.comboBox_PTAType.FormattingEnabled = true;
      this.comboBox_PTAType.Items.AddRange(new object[] {
            "GPS",
            "GLONASS",
            "Galileo",
            "Compass",
            "SBAS(WAAS, EGNOs,MSAS,GAGAN)",
            "QZSS",
            "QZSS IMES",
            "Modernized GPS(L1C,L2C,L5)",
            "Reserved",
            "Reserved",
            "eOTD",
            "Cellular FFA/FTA",
            "WiFi",
            "FW",
            "BT",
            "MEMS"});
      this.comboBox_PTAType.Location = new Point(203, 36);
      this.comboBox_PTAType.Name = "comboBox_PTAType";
      this.comboBox_PTAType.Size = new Size(93, 21);
      this.comboBox_PTAType.TabIndex = 0;
      this.comboBox_PTAType.Text = "GPS";
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Location = new Point(584, 40);
      this.label15.Name = "label15";
      this.label15.Size = new Size(42, 13);
      this.label15.TabIndex = 29;
      this.label15.Text = "(Binary)";
      // 
      // listBox_LocTech_Set2
      // 
      this.listBox_LocTech_Set2.FormattingEnabled = true;
      this.listBox_LocTech_Set2.Location = new Point(398, 275);
      this.listBox_LocTech_Set2.Name = "listBox_LocTech_Set2";
      this.listBox_LocTech_Set2.SelectionMode = SelectionMode.MultiSimple;
      this.listBox_LocTech_Set2.Size = new Size(219, 160);
      this.listBox_LocTech_Set2.TabIndex = 36;
      this.listBox_LocTech_Set2.SelectedIndexChanged += new EventHandler(this.listBox_LocTech_Set2_SelectedIndexChanged);
      // 
      // checkBox_UseOldFlags
      // 
      this.checkBox_UseOldFlags.AutoSize = true;
      this.checkBox_UseOldFlags.Location = new Point(398, 9);
      this.checkBox_UseOldFlags.Name = "checkBox_UseOldFlags";
      this.checkBox_UseOldFlags.Size = new Size(224, 17);
      this.checkBox_UseOldFlags.TabIndex = 38;
      this.checkBox_UseOldFlags.Text = "Use old flags (SW built before 5/30/2014)";
      this.checkBox_UseOldFlags.UseVisualStyleBackColor = true;
      this.checkBox_UseOldFlags.CheckedChanged += new EventHandler(this.checkBox_UseOldFlags_CheckedChanged);
      // 
      // groupBox_SeparateLine
      // 
      this.groupBox_SeparateLine.Location = new Point(17, 441);
      this.groupBox_SeparateLine.Name = "groupBox_SeparateLine";
      this.groupBox_SeparateLine.Size = new Size(600, 10);
      this.groupBox_SeparateLine.TabIndex = 39;
      this.groupBox_SeparateLine.TabStop = false;
      // 
      // frmCommSetLocTechConstraints
      // 
      this.AcceptButton = this.button_Send;
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.button_Exit;
      this.ClientSize = new Size(629, 495);
      this.Controls.Add(this.groupBox_SeparateLine);
      this.Controls.Add(this.button_Exit);
      this.Controls.Add(this.checkBox_UseOldFlags);
      this.Controls.Add(this.button_Send);
      this.Controls.Add(this.listBox_LocTech_Set2);
      this.Controls.Add(this.groupBox_usecases);
      this.Controls.Add(this.textBox_LocTechSet1);
      this.Controls.Add(this.textBox_DefaultOverride);
      this.Controls.Add(this.label14);
      this.Controls.Add(this.listBox_LocTech_Set1);
      this.Controls.Add(this.label11);
      this.Controls.Add(this.comboBox_DefaultOverRide);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label15);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.textBox_NumOfTechSpec_Use_Cases);
      this.Controls.Add(this.textBox_TimeAcc_Vs_PwrDrain_Priority);
      this.Controls.Add(this.textBox_PwrDrainConstraint);
      this.Controls.Add(this.textBox_LocTechSet2);
      this.Controls.Add(this.textBox_PosReqID);
      this.Controls.Add(this.textBox_ScopingMode);
      this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmCommSetLocTechConstraints";
      this.SizeGripStyle = SizeGripStyle.Hide;
      this.Text = "Set Location Technology Constraints";
      this.Load += new EventHandler(this.frmCommSetLocTechConstraints_Load);
      this.groupBox_usecases.ResumeLayout(false);
      this.groupBox_usecases.PerformLayout();
      ((ISupportInitialize)(this.numericUpDown1_Idx)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
