using System;

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using static CommonClassLibrary.CommonClass;
using SolraRel.General;

namespace SolraRel.GUI
{
    public class frmMainTCPIPView : System.Windows.Forms.Form
    {
        #region Controls
        private MyRichTextBox rtbDisplay;

        #endregion

        //Required designer variable.
        private System.ComponentModel.IContainer components = null;

        #region Declaration

        /// <summary>
        /// The one shared instance returned by GetChildInstance.
        /// </summary>
        static frmMainTCPIPView m_SChildform;

        #endregion

        // This method is used to dispose the Memory allocated to the current Window
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        // This method is used to get the single instance of the TCPIP view

        public static frmMainTCPIPView GetChildInstance()
        {
            // Created on the first call; every later call returns that same instance.
            if (m_SChildform == null || m_SChildform.IsDisposed)
            {
                m_SChildform = new frmMainTCPIPView();
            }
            return m_SChildform;
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainTCPIPView));
            this.rtbDisplay = new CommonClassLibrary.CommonClass.MyRichTextBox();
            this.SuspendLayout();
            // 
            // rtbDisplay
            // 
            this.rtbDisplay.BackColor = System.Drawing.SystemColors.Window;
            this.rtbDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbDisplay.Location = new System.Drawing.Point(0, 0);
            this.rtbDisplay.Name = "rtbDisplay";
            this.rtbDisplay.ReadOnly = true;
            this.rtbDisplay.Size = new System.Drawing.Size(690, 266);
            this.rtbDisplay.TabIndex = 2;
            this.rtbDisplay.Text = "";
            this.rtbDisplay.DoubleClick += new System.EventHandler(this.rtbDisplay_DoubleClick);
            // 
            // frmMainTCPIPView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 266);
            this.Controls.Add(this.rtbDisplay);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMainTCPIPView";
            this.Text = "Main TCPIP View";
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Constructor:  creates frmmaintcpip
        /// </summary>
        public frmMainTCPIPView()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }


        /// <summary>
        /// Get and Set for the Text Window
        /// </summary>
        public MyRichTextBox Display
        {
            get { return rtbDisplay; }
            // Assigning here replaces only the field; the control already docked in the form stays
            // in place.
            set { rtbDisplay = value; }
        }

        private void rtbDisplay_DoubleClick(object sender, EventArgs e)
        {
            // ReadOnly only blocks typing, so setting Text from code still clears the whole
            // traffic log.
            rtbDisplay.Text = "";

        }
   }
}
