namespace SolraRel.GUI
{
    partial class frmScriptWizard
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScriptWizard));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripOpneBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSaveBtn = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripFilePath = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_down = new System.Windows.Forms.Button();
            this.button_up = new System.Windows.Forms.Button();
            this.clearBtn = new System.Windows.Forms.Button();
            this.codeRunBtn = new System.Windows.Forms.Button();
            this.deleteBtn = new System.Windows.Forms.Button();
            this.codeViewBtn = new System.Windows.Forms.Button();
            this.codeGenBtn = new System.Windows.Forms.Button();
            this.addBtn = new System.Windows.Forms.Button();
            this.closeBtn = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.cmdtreeView = new System.Windows.Forms.TreeView();
            this.cmdDescTxtBox = new System.Windows.Forms.RichTextBox();
            this.cmdTxtBox = new System.Windows.Forms.RichTextBox();
            this.testSeqDataGridView = new System.Windows.Forms.DataGridView();
            this.testSequence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testSeqDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripOpneBtn,
            this.toolStripSaveBtn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(815, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripOpneBtn
            // 
            this.toolStripOpneBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripOpneBtn.Image = global::SolraRel.Properties.Resources.openHS;
            this.toolStripOpneBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripOpneBtn.Name = "toolStripOpneBtn";
            this.toolStripOpneBtn.Size = new System.Drawing.Size(23, 22);
            this.toolStripOpneBtn.Text = "Open";
            this.toolStripOpneBtn.Click += new System.EventHandler(this.toolStripOpneBtn_Click);
            // 
            // toolStripSaveBtn
            // 
            this.toolStripSaveBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSaveBtn.Image = global::SolraRel.Properties.Resources.log;
            this.toolStripSaveBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSaveBtn.Name = "toolStripSaveBtn";
            this.toolStripSaveBtn.Size = new System.Drawing.Size(23, 22);
            this.toolStripSaveBtn.Text = "Save";
            this.toolStripSaveBtn.Click += new System.EventHandler(this.toolStripSaveBtn_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripFilePath});
            this.statusStrip1.Location = new System.Drawing.Point(0, 494);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(815, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripFilePath
            // 
            this.toolStripFilePath.Name = "toolStripFilePath";
            this.toolStripFilePath.Size = new System.Drawing.Size(55, 17);
            this.toolStripFilePath.Text = "File Path:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button_down);
            this.panel1.Controls.Add(this.button_up);
            this.panel1.Controls.Add(this.clearBtn);
            this.panel1.Controls.Add(this.codeRunBtn);
            this.panel1.Controls.Add(this.deleteBtn);
            this.panel1.Controls.Add(this.codeViewBtn);
            this.panel1.Controls.Add(this.codeGenBtn);
            this.panel1.Controls.Add(this.addBtn);
            this.panel1.Controls.Add(this.closeBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 459);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(815, 35);
            this.panel1.TabIndex = 2;
            // 
            // button_down
            // 
            this.button_down.Location = new System.Drawing.Point(452, 6);
            this.button_down.Name = "button_down";
            this.button_down.Size = new System.Drawing.Size(88, 23);
            this.button_down.TabIndex = 9;
            this.button_down.Text = "Down";
            this.button_down.UseVisualStyleBackColor = true;
            this.button_down.Click += new System.EventHandler(this.button_down_Click);
            // 
            // button_up
            // 
            this.button_up.Location = new System.Drawing.Point(363, 6);
            this.button_up.Name = "button_up";
            this.button_up.Size = new System.Drawing.Size(88, 23);
            this.button_up.TabIndex = 9;
            this.button_up.Text = "Up";
            this.button_up.UseVisualStyleBackColor = true;
            this.button_up.Click += new System.EventHandler(this.button_up_Click);
            // 
            // clearBtn
            // 
            this.clearBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.clearBtn.Location = new System.Drawing.Point(630, 6);
            this.clearBtn.Name = "clearBtn";
            this.clearBtn.Size = new System.Drawing.Size(88, 23);
            this.clearBtn.TabIndex = 8;
            this.clearBtn.Text = "Clear";
            this.clearBtn.UseVisualStyleBackColor = true;
            this.clearBtn.Click += new System.EventHandler(this.clearBtn_Click);
            // 
            // codeRunBtn
            // 
            this.codeRunBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.codeRunBtn.Location = new System.Drawing.Point(185, 6);
            this.codeRunBtn.Name = "codeRunBtn";
            this.codeRunBtn.Size = new System.Drawing.Size(88, 23);
            this.codeRunBtn.TabIndex = 7;
            this.codeRunBtn.Text = "Run";
            this.codeRunBtn.UseVisualStyleBackColor = true;
            // 
            // deleteBtn
            // 
            this.deleteBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteBtn.Location = new System.Drawing.Point(541, 6);
            this.deleteBtn.Name = "deleteBtn";
            this.deleteBtn.Size = new System.Drawing.Size(88, 23);
            this.deleteBtn.TabIndex = 2;
            this.deleteBtn.Text = "Delete";
            this.deleteBtn.UseVisualStyleBackColor = true;
            this.deleteBtn.Click += new System.EventHandler(this.deleteBtn_Click);
            // 
            // codeViewBtn
            // 
            this.codeViewBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.codeViewBtn.Location = new System.Drawing.Point(96, 6);
            this.codeViewBtn.Name = "codeViewBtn";
            this.codeViewBtn.Size = new System.Drawing.Size(88, 23);
            this.codeViewBtn.TabIndex = 6;
            this.codeViewBtn.Text = "View";
            this.codeViewBtn.UseVisualStyleBackColor = true;
            this.codeViewBtn.Click += new System.EventHandler(this.codeViewBtn_Click);
            // 
            // codeGenBtn
            // 
            this.codeGenBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.codeGenBtn.Location = new System.Drawing.Point(7, 6);
            this.codeGenBtn.Name = "codeGenBtn";
            this.codeGenBtn.Size = new System.Drawing.Size(88, 23);
            this.codeGenBtn.TabIndex = 5;
            this.codeGenBtn.Text = "Generate";
            this.codeGenBtn.UseVisualStyleBackColor = true;
            this.codeGenBtn.Click += new System.EventHandler(this.codeGenBtn_Click);
            // 
            // addBtn
            // 
            this.addBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.addBtn.Location = new System.Drawing.Point(274, 6);
            this.addBtn.Name = "addBtn";
            this.addBtn.Size = new System.Drawing.Size(88, 23);
            this.addBtn.TabIndex = 1;
            this.addBtn.Text = "Add";
            this.addBtn.UseVisualStyleBackColor = true;
            this.addBtn.Click += new System.EventHandler(this.addBtn_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeBtn.Location = new System.Drawing.Point(719, 6);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(88, 23);
            this.closeBtn.TabIndex = 0;
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(12, 28);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.testSeqDataGridView);
            this.splitContainer1.Size = new System.Drawing.Size(791, 413);
            this.splitContainer1.SplitterDistance = 186;
            this.splitContainer1.TabIndex = 4;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.cmdTxtBox);
            this.splitContainer2.Size = new System.Drawing.Size(791, 186);
            this.splitContainer2.SplitterDistance = 155;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.cmdtreeView);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.cmdDescTxtBox);
            this.splitContainer3.Size = new System.Drawing.Size(791, 155);
            this.splitContainer3.SplitterDistance = 262;
            this.splitContainer3.TabIndex = 0;
            // 
            // cmdtreeView
            // 
            this.cmdtreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdtreeView.Location = new System.Drawing.Point(0, 0);
            this.cmdtreeView.Name = "cmdtreeView";
            this.cmdtreeView.Size = new System.Drawing.Size(262, 155);
            this.cmdtreeView.TabIndex = 0;
            this.cmdtreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.cmdtreeView_BeforeExpand);
            this.cmdtreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.cmdtreeView_AfterSelect);
            // 
            // cmdDescTxtBox
            // 
            this.cmdDescTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdDescTxtBox.Location = new System.Drawing.Point(0, 0);
            this.cmdDescTxtBox.Name = "cmdDescTxtBox";
            this.cmdDescTxtBox.Size = new System.Drawing.Size(525, 155);
            this.cmdDescTxtBox.TabIndex = 0;
            this.cmdDescTxtBox.Text = "";
            // 
            // cmdTxtBox
            // 
            this.cmdTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdTxtBox.Location = new System.Drawing.Point(0, 0);
            this.cmdTxtBox.Name = "cmdTxtBox";
            this.cmdTxtBox.Size = new System.Drawing.Size(791, 27);
            this.cmdTxtBox.TabIndex = 0;
            this.cmdTxtBox.Text = "";
            this.cmdTxtBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmdTxtBox_KeyUp);
            this.cmdTxtBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cmdTxtBox_PreviewKeyDown);
            // 
            // testSeqDataGridView
            // 
            this.testSeqDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.testSeqDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.testSequence});
            this.testSeqDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testSeqDataGridView.GridColor = System.Drawing.Color.White;
            this.testSeqDataGridView.Location = new System.Drawing.Point(0, 0);
            this.testSeqDataGridView.Name = "testSeqDataGridView";
            this.testSeqDataGridView.RowHeadersWidth = 80;
            this.testSeqDataGridView.Size = new System.Drawing.Size(791, 223);
            this.testSeqDataGridView.TabIndex = 0;
            // 
            // testSequence
            // 
            this.testSequence.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.testSequence.HeaderText = "Test Sequence";
            this.testSequence.Name = "testSequence";
            // 
            // frmScriptWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(815, 516);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmScriptWizard";
            this.Text = "Script Wizard";
            this.Load += new System.EventHandler(this.frmScriptWizard_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.testSeqDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
