namespace SolraRel.GUI
{
    partial class frmSetLocationInRunScripts
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetLocationInRunScripts));
            this.RunScriptsListVal = new System.Windows.Forms.ListBox();
            this.label62 = new System.Windows.Forms.Label();
            this.frmRefLocationRunScriptsComboBox = new System.Windows.Forms.ComboBox();
            this.textBox_heading_skew = new System.Windows.Forms.TextBox();
            this.textBox_Longitude = new System.Windows.Forms.TextBox();
            this.textBox_distance_skew = new System.Windows.Forms.TextBox();
            this.textBox_Latitude = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.button_OriginSkew = new System.Windows.Forms.Button();
            this.button_SET_ApproxPos = new System.Windows.Forms.Button();
            this.label43 = new System.Windows.Forms.Label();
            this.textBox_Altitude = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // RunScriptsListVal
            // 
            this.RunScriptsListVal.FormattingEnabled = true;
            this.RunScriptsListVal.HorizontalScrollbar = true;
            this.RunScriptsListVal.Location = new System.Drawing.Point(21, 32);
            this.RunScriptsListVal.Name = "RunScriptsListVal";
            this.RunScriptsListVal.ScrollAlwaysVisible = true;
            this.RunScriptsListVal.Size = new System.Drawing.Size(290, 446);
            this.RunScriptsListVal.TabIndex = 5;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(10, 60);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(101, 13);
            this.label62.TabIndex = 49;
            this.label62.Text = "Reference Location";
            // 
            // frmRefLocationRunScriptsComboBox
            // 
            this.frmRefLocationRunScriptsComboBox.FormattingEnabled = true;
            this.frmRefLocationRunScriptsComboBox.Location = new System.Drawing.Point(131, 52);
            this.frmRefLocationRunScriptsComboBox.Name = "frmRefLocationRunScriptsComboBox";
            this.frmRefLocationRunScriptsComboBox.Size = new System.Drawing.Size(175, 21);
            this.frmRefLocationRunScriptsComboBox.TabIndex = 40;
            this.frmRefLocationRunScriptsComboBox.SelectedIndexChanged += new System.EventHandler(this.frmRefLocationRunScriptsComboBox_SelectedIndexChanged);
            // 
            // textBox_heading_skew
            // 
            this.textBox_heading_skew.Location = new System.Drawing.Point(237, 119);
            this.textBox_heading_skew.Name = "textBox_heading_skew";
            this.textBox_heading_skew.Size = new System.Drawing.Size(69, 20);
            this.textBox_heading_skew.TabIndex = 44;
            this.textBox_heading_skew.Text = "0.00000";
            // 
            // textBox_Longitude
            // 
            this.textBox_Longitude.Location = new System.Drawing.Point(131, 120);
            this.textBox_Longitude.Name = "textBox_Longitude";
            this.textBox_Longitude.Size = new System.Drawing.Size(100, 20);
            this.textBox_Longitude.TabIndex = 43;
            this.textBox_Longitude.Text = "-121.914756";
            // 
            // textBox_distance_skew
            // 
            this.textBox_distance_skew.Location = new System.Drawing.Point(237, 93);
            this.textBox_distance_skew.Name = "textBox_distance_skew";
            this.textBox_distance_skew.Size = new System.Drawing.Size(69, 20);
            this.textBox_distance_skew.TabIndex = 42;
            this.textBox_distance_skew.Text = "0.00000";
            // 
            // textBox_Latitude
            // 
            this.textBox_Latitude.Location = new System.Drawing.Point(131, 91);
            this.textBox_Latitude.Name = "textBox_Latitude";
            this.textBox_Latitude.Size = new System.Drawing.Size(100, 20);
            this.textBox_Latitude.TabIndex = 41;
            this.textBox_Latitude.Text = "37.375286";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(10, 122);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(54, 13);
            this.label40.TabIndex = 48;
            this.label40.Text = "Longitude";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(313, 123);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(87, 13);
            this.label41.TabIndex = 46;
            this.label41.Text = "heading (degree)";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(312, 60);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(34, 13);
            this.label42.TabIndex = 45;
            this.label42.Text = "Skew";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(10, 95);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(45, 13);
            this.label44.TabIndex = 47;
            this.label44.Text = "Latitude";
            // 
            // button_OriginSkew
            // 
            this.button_OriginSkew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_OriginSkew.Location = new System.Drawing.Point(553, 455);
            this.button_OriginSkew.Name = "button_OriginSkew";
            this.button_OriginSkew.Size = new System.Drawing.Size(112, 23);
            this.button_OriginSkew.TabIndex = 51;
            this.button_OriginSkew.Text = "Close";
            this.button_OriginSkew.UseVisualStyleBackColor = true;
            this.button_OriginSkew.Click += new System.EventHandler(this.button_OriginSkew_Click);
            // 
            // button_SET_ApproxPos
            // 
            this.button_SET_ApproxPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_SET_ApproxPos.Location = new System.Drawing.Point(344, 455);
            this.button_SET_ApproxPos.Name = "button_SET_ApproxPos";
            this.button_SET_ApproxPos.Size = new System.Drawing.Size(112, 23);
            this.button_SET_ApproxPos.TabIndex = 50;
            this.button_SET_ApproxPos.Text = "SET";
            this.button_SET_ApproxPos.UseVisualStyleBackColor = true;
            this.button_SET_ApproxPos.Click += new System.EventHandler(this.button_SET_ApproxPos_Click);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(313, 96);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(21, 13);
            this.label43.TabIndex = 54;
            this.label43.Text = "(m)";
            // 
            // textBox_Altitude
            // 
            this.textBox_Altitude.Location = new System.Drawing.Point(131, 148);
            this.textBox_Altitude.Name = "textBox_Altitude";
            this.textBox_Altitude.Size = new System.Drawing.Size(100, 20);
            this.textBox_Altitude.TabIndex = 55;
            this.textBox_Altitude.Text = "-17.0";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10, 151);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(82, 13);
            this.label39.TabIndex = 56;
            this.label39.Text = "Altitude (meters)";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox_Altitude);
            this.groupBox1.Controls.Add(this.label39);
            this.groupBox1.Controls.Add(this.label44);
            this.groupBox1.Controls.Add(this.label42);
            this.groupBox1.Controls.Add(this.label43);
            this.groupBox1.Controls.Add(this.label41);
            this.groupBox1.Controls.Add(this.label40);
            this.groupBox1.Controls.Add(this.textBox_Latitude);
            this.groupBox1.Controls.Add(this.label62);
            this.groupBox1.Controls.Add(this.textBox_distance_skew);
            this.groupBox1.Controls.Add(this.frmRefLocationRunScriptsComboBox);
            this.groupBox1.Controls.Add(this.textBox_Longitude);
            this.groupBox1.Controls.Add(this.textBox_heading_skew);
            this.groupBox1.Location = new System.Drawing.Point(331, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(409, 242);
            this.groupBox1.TabIndex = 57;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Approx Position Settings";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 13);
            this.label1.TabIndex = 58;
            this.label1.Text = "Run scripts config files";
            // 
            // frmSetLocationInRunScripts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 511);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_OriginSkew);
            this.Controls.Add(this.button_SET_ApproxPos);
            this.Controls.Add(this.RunScriptsListVal);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSetLocationInRunScripts";
            this.Text = "Set Location ";
            this.Load += new System.EventHandler(this.frmSetLocationInRunScripts_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }



        #endregion
        private System.Windows.Forms.ListBox RunScriptsListVal;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.ComboBox frmRefLocationRunScriptsComboBox;
        private System.Windows.Forms.TextBox textBox_heading_skew;
        private System.Windows.Forms.TextBox textBox_Longitude;
        private System.Windows.Forms.TextBox textBox_distance_skew;
        private System.Windows.Forms.TextBox textBox_Latitude;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Button button_OriginSkew;
        private System.Windows.Forms.Button button_SET_ApproxPos;
        private SolraRel.Communication.CommunicationManager comm;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox textBox_Altitude;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
    }
}
