/*
 * Shows text in a rich text box that fills the window, with a static field holding one shared
 * instance. GetChildInstance creates the form lazily, Load makes the loading form the shared one,
 * and OnClosed clears the field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolraRel.GUI
{
    public class frmScriptCodeWizardView : Form
    {
        #region Constructors
        public frmScriptCodeWizardView()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region Public Methods
        public void DisplayText(string inputText)
        {
            // Replaces the whole contents rather than appending.
            codeViewTxtbox.Text = inputText;
        }

       /// <summary>
       /// Only constructs the form; the caller still has to show it.
       /// </summary>
       public static frmScriptCodeWizardView GetChildInstance()
        {
            if (m_SChildform == null)
                m_SChildform = new frmScriptCodeWizardView();
            return m_SChildform;
        }

        #endregion Public Methods

        #region Event Handlers

        private void frmScriptCodeWizardView_Load(object sender, EventArgs e)
        {
            // A form built with the plain constructor also becomes the shared instance once
            // loaded.
            m_SChildform = this;
        }
        #endregion Event Handlers
        
        #region Event Definition
        protected override void OnClosed(EventArgs e)
        {
            // After closing, the next GetChildInstance call builds a new form instead of returning
            // this closed one.
            m_SChildform = null;
            base.OnClosed(e);
        }
        #endregion Event Definition
        
        #region Non-Public Methods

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScriptCodeWizardView));
            codeViewTxtbox = new RichTextBox();
            SuspendLayout();
            codeViewTxtbox.Dock = DockStyle.Fill;
            codeViewTxtbox.Location = new Point(0, 0);
            codeViewTxtbox.Name = "codeViewTxtbox";
            codeViewTxtbox.Size = new Size(292, 266);
            codeViewTxtbox.TabIndex = 0;
            codeViewTxtbox.Text = "";
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(292, 266);
            Controls.Add(codeViewTxtbox);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "frmScriptCodeWizardView";
            Text = "Script Wizard Code Generation";
            Load += new EventHandler(frmScriptCodeWizardView_Load);
            ResumeLayout(false);
        }

        #endregion

        #region Private Fields

        private System.ComponentModel.IContainer components;
        static frmScriptCodeWizardView m_SChildform;
        private RichTextBox codeViewTxtbox;

        #endregion
    }
}
