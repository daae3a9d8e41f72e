namespace SolraRel.GUI.General
{
    partial class frmMDIMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAsISFtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LoadDMCtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pythonConsoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receiverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.performOnAllPortsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableThrputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableOEMDREMessagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NVReadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ADBLogtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ADBStoptoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.automationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runScriptsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abortScriptsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tipsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wikiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelPort = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxPort = new System.Windows.Forms.ToolStripComboBox();
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelRF = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelQDR = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStripMain.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.statusStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.receiverToolStripMenuItem,
            this.testToolStripMenuItem,
            this.automationToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStripMain.MdiWindowListItem = this.windowToolStripMenuItem;
            this.menuStripMain.Name = "menuStripMain";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveAsISFtoolStripMenuItem,
            this.LoadDMCtoolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // SaveAsISFtoolStripMenuItem (QDR receivers only)
            // 
            this.SaveAsISFtoolStripMenuItem.Name = "SaveAsISFtoolStripMenuItem";
            this.SaveAsISFtoolStripMenuItem.Text = "Save as ISF...";
            this.SaveAsISFtoolStripMenuItem.Visible = false;
            // 
            // LoadDMCtoolStripMenuItem (QDR receivers only)
            // 
            this.LoadDMCtoolStripMenuItem.Name = "LoadDMCtoolStripMenuItem";
            this.LoadDMCtoolStripMenuItem.Text = "Load DMC...";
            this.LoadDMCtoolStripMenuItem.Visible = false;
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pythonConsoleToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // pythonConsoleToolStripMenuItem
            // 
            this.pythonConsoleToolStripMenuItem.Name = "pythonConsoleToolStripMenuItem";
            this.pythonConsoleToolStripMenuItem.Text = "Python Console";
            this.pythonConsoleToolStripMenuItem.Click += new System.EventHandler(this.pythonConsoleToolStripMenuItem_Click);
            // 
            // receiverToolStripMenuItem
            // 
            this.receiverToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.performOnAllPortsToolStripMenuItem,
            this.enableThrputToolStripMenuItem,
            this.enableOEMDREMessagesToolStripMenuItem,
            this.NVReadToolStripMenuItem,
            this.ADBLogtoolStripMenuItem,
            this.ADBStoptoolStripMenuItem});
            this.receiverToolStripMenuItem.Name = "receiverToolStripMenuItem";
            this.receiverToolStripMenuItem.Text = "&Receiver";
            // 
            // performOnAllPortsToolStripMenuItem
            // 
            this.performOnAllPortsToolStripMenuItem.CheckOnClick = true;
            this.performOnAllPortsToolStripMenuItem.Name = "performOnAllPortsToolStripMenuItem";
            this.performOnAllPortsToolStripMenuItem.Text = "Perform on All Ports";
            // 
            // enableThrputToolStripMenuItem
            // 
            this.enableThrputToolStripMenuItem.Enabled = false;
            this.enableThrputToolStripMenuItem.Name = "enableThrputToolStripMenuItem";
            this.enableThrputToolStripMenuItem.Text = SolraRel.General.clsGlobal.EnableThrputText;
            this.enableThrputToolStripMenuItem.Click += new System.EventHandler(this.enableThrputToolStripMenuItem_Click);
            // 
            // enableOEMDREMessagesToolStripMenuItem (QDR receivers only)
            // 
            this.enableOEMDREMessagesToolStripMenuItem.Name = "enableOEMDREMessagesToolStripMenuItem";
            this.enableOEMDREMessagesToolStripMenuItem.Text = "Enable OEM DRE Messages";
            this.enableOEMDREMessagesToolStripMenuItem.Visible = false;
            // 
            // NVReadToolStripMenuItem (QDR receivers only)
            // 
            this.NVReadToolStripMenuItem.Name = "NVReadToolStripMenuItem";
            this.NVReadToolStripMenuItem.Text = "NV Read/Write...";
            this.NVReadToolStripMenuItem.Visible = false;
            // 
            // ADBLogtoolStripMenuItem (QDR receivers only)
            // 
            this.ADBLogtoolStripMenuItem.Name = "ADBLogtoolStripMenuItem";
            this.ADBLogtoolStripMenuItem.Text = "ADB Log...";
            this.ADBLogtoolStripMenuItem.Visible = false;
            this.ADBLogtoolStripMenuItem.Click += new System.EventHandler(this.ADBLogtoolStripMenuItem_Click);
            // 
            // ADBStoptoolStripMenuItem (QDR receivers only)
            // 
            this.ADBStoptoolStripMenuItem.Name = "ADBStoptoolStripMenuItem";
            this.ADBStoptoolStripMenuItem.Text = "ADB Stop";
            this.ADBStoptoolStripMenuItem.Visible = false;
            this.ADBStoptoolStripMenuItem.Click += new System.EventHandler(this.ADBStoptoolStripMenuItem_Click);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Text = "&Test";
            // 
            // automationToolStripMenuItem
            // 
            this.automationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runScriptsToolStripMenuItem,
            this.abortScriptsToolStripMenuItem});
            this.automationToolStripMenuItem.Name = "automationToolStripMenuItem";
            this.automationToolStripMenuItem.Text = "&Automation";
            // 
            // runScriptsToolStripMenuItem
            // 
            this.runScriptsToolStripMenuItem.Name = "runScriptsToolStripMenuItem";
            this.runScriptsToolStripMenuItem.Text = "Run Scripts...";
            this.runScriptsToolStripMenuItem.Click += new System.EventHandler(this.runScriptsToolStripMenuItem_Click);
            // 
            // abortScriptsToolStripMenuItem
            // 
            this.abortScriptsToolStripMenuItem.Name = "abortScriptsToolStripMenuItem";
            this.abortScriptsToolStripMenuItem.Text = "Abort Scripts";
            this.abortScriptsToolStripMenuItem.Click += new System.EventHandler(this.abortScriptsToolStripMenuItem_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Text = "Re&ports";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "T&ools";
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cascadeToolStripMenuItem,
            this.tileToolStripMenuItem});
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Text = "&Window";
            // 
            // cascadeToolStripMenuItem
            // 
            this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
            this.cascadeToolStripMenuItem.Text = "Cascade";
            this.cascadeToolStripMenuItem.Click += delegate { this.LayoutMdi(System.Windows.Forms.MdiLayout.Cascade); };
            // 
            // tileToolStripMenuItem
            // 
            this.tileToolStripMenuItem.Name = "tileToolStripMenuItem";
            this.tileToolStripMenuItem.Text = "Tile";
            this.tileToolStripMenuItem.Click += delegate { this.LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical); };
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tipsToolStripMenuItem,
            this.wikiToolStripMenuItem,
            this.emailToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // tipsToolStripMenuItem
            // 
            this.tipsToolStripMenuItem.Name = "tipsToolStripMenuItem";
            this.tipsToolStripMenuItem.Text = "Tips / Features";
            this.tipsToolStripMenuItem.Click += new System.EventHandler(this.tipsToolStripMenuItem_Click);
            // 
            // wikiToolStripMenuItem
            // 
            this.wikiToolStripMenuItem.Name = "wikiToolStripMenuItem";
            this.wikiToolStripMenuItem.Text = "SolraRel Wiki";
            this.wikiToolStripMenuItem.Click += new System.EventHandler(this.wikiToolStripMenuItem_Click);
            // 
            // emailToolStripMenuItem
            // 
            this.emailToolStripMenuItem.Name = "emailToolStripMenuItem";
            this.emailToolStripMenuItem.Text = "E-mail Support";
            this.emailToolStripMenuItem.Click += new System.EventHandler(this.emailToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "About SolraRel";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripMain
            // 
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelPort,
            this.toolStripComboBoxPort});
            this.toolStripMain.Name = "toolStripMain";
            // 
            // toolStripLabelPort
            // 
            this.toolStripLabelPort.Name = "toolStripLabelPort";
            this.toolStripLabelPort.Text = "Port:";
            // 
            // toolStripComboBoxPort
            // 
            this.toolStripComboBoxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxPort.Name = "toolStripComboBoxPort";
            // 
            // statusStripMain
            // 
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelRF,
            this.toolStripStatusLabelQDR});
            this.statusStripMain.Name = "statusStripMain";
            // 
            // toolStripStatusLabelRF
            // 
            this.toolStripStatusLabelRF.Name = "toolStripStatusLabelRF";
            // 
            // toolStripStatusLabelQDR
            // 
            this.toolStripStatusLabelQDR.Name = "toolStripStatusLabelQDR";
            // 
            // frmMDIMain
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.menuStripMain);
            this.Icon = SolraRel.Properties.Resources.MivoMex;
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "frmMDIMain";
            this.Text = "SolraRel";
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStripMain;
        internal System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem SaveAsISFtoolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem LoadDMCtoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pythonConsoleToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem receiverToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem performOnAllPortsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem enableThrputToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem enableOEMDREMessagesToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem NVReadToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem ADBLogtoolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem ADBStoptoolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem automationToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem runScriptsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem abortScriptsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cascadeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tipsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wikiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem emailToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripLabel toolStripLabelPort;
        internal System.Windows.Forms.ToolStripComboBox toolStripComboBoxPort;
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelRF;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelQDR;
    }
}
