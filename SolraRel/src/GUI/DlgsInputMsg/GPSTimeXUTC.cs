using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SolraRel.Utilities;
using System.Text.RegularExpressions;

namespace SolraRel.GUI.DlgsInputMsg
{
    public class GPSTimeXUTC : Form
    {
        #region Member variables
        private System.ComponentModel.IContainer components;
        private static GPSTimeXUTC m_SChildform;
        private System.Windows.Forms.TextBox dateTimeTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox gpsWeekTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox gpsTowTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button toGPSTimeBtn;
        private System.Windows.Forms.Button toDateTimeBtn;
        private System.Windows.Forms.ComboBox localTimeZoneComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button exitBtn;
        private System.Windows.Forms.Label UTCOffsetLabel;
        private System.Windows.Forms.NumericUpDown UTCNumericUpDown;
        private System.Windows.Forms.CheckBox useUTCOffset;
        /// <summary>
        /// One entry per localTimeZoneComboBox item, matched by index, so both lists must keep the
        /// same order and length (33). Values are hours, multiplied by 3600 where used; half-hour
        /// zones keep their half hour, e.g. -04:30 maps to -4.5 and +05:30 to 5.5.
        /// </summary>
        private double[] myTimeZoneAdjustSecond =  new double[] {-12, -11, -10, -9, -8, -7, -6, -5, -4.5, -4, -3.5, -3, -2, -1,0, 1,2,3,3.5, 4, 4.5, 5, 5.5, 6, 6.5, 7,8, 9, 9.5, 10,11, 12, 13};
       #endregion
        //-------------------------------------------------------------
        #region Constructors/desctructors
       /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion
		//-------------------------------------------------------------
        #region Methods
        public static GPSTimeXUTC GetChildInstance()
        {
            // Lazily creates the single shared dialog. OnClosed clears it, so a call made after
            // closing builds a new form.
            if (m_SChildform == null)
            {
                m_SChildform = new GPSTimeXUTC();
            }
            return m_SChildform;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GPSTimeXUTC));
            this.dateTimeTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gpsWeekTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gpsTowTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.toGPSTimeBtn = new System.Windows.Forms.Button();
            this.toDateTimeBtn = new System.Windows.Forms.Button();
            this.localTimeZoneComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.exitBtn = new System.Windows.Forms.Button();
            this.UTCOffsetLabel = new System.Windows.Forms.Label();
            this.UTCNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.useUTCOffset = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.UTCNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // dateTimeTextBox
            // 
            this.dateTimeTextBox.Location = new System.Drawing.Point(18, 91);
            this.dateTimeTextBox.Name = "dateTimeTextBox";
            this.dateTimeTextBox.Size = new System.Drawing.Size(351, 20);
            this.dateTimeTextBox.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 71);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(214, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Date Time (MM/DD/YYY HH:MM:SS.mmm)";
            // 
            // gpsWeekTextBox
            // 
            this.gpsWeekTextBox.Location = new System.Drawing.Point(84, 154);
            this.gpsWeekTextBox.Name = "gpsWeekTextBox";
            this.gpsWeekTextBox.Size = new System.Drawing.Size(148, 20);
            this.gpsWeekTextBox.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 158);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "GPS Week";
            // 
            // gpsTowTextBox
            // 
            this.gpsTowTextBox.Location = new System.Drawing.Point(84, 174);
            this.gpsTowTextBox.Name = "gpsTowTextBox";
            this.gpsTowTextBox.Size = new System.Drawing.Size(148, 20);
            this.gpsTowTextBox.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 178);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "TOW";
            // 
            // toGPSTimeBtn
            // 
            this.toGPSTimeBtn.Location = new System.Drawing.Point(266, 120);
            this.toGPSTimeBtn.Name = "toGPSTimeBtn";
            this.toGPSTimeBtn.Size = new System.Drawing.Size(103, 27);
            this.toGPSTimeBtn.TabIndex = 6;
            this.toGPSTimeBtn.Text = "To GPS Time";
            this.toGPSTimeBtn.UseVisualStyleBackColor = true;
            this.toGPSTimeBtn.Click += new System.EventHandler(this.toGPSTimeBtn_Click);
            // 
            // toDateTimeBtn
            // 
            this.toDateTimeBtn.Location = new System.Drawing.Point(266, 147);
            this.toDateTimeBtn.Name = "toDateTimeBtn";
            this.toDateTimeBtn.Size = new System.Drawing.Size(103, 27);
            this.toDateTimeBtn.TabIndex = 6;
            this.toDateTimeBtn.Text = "To UTC";
            this.toDateTimeBtn.UseVisualStyleBackColor = true;
            this.toDateTimeBtn.Click += new System.EventHandler(this.toDateTimeBtn_Click);
            // 
            // localTimeZoneComboBox
            // 
            this.localTimeZoneComboBox.FormattingEnabled = true;
            this.localTimeZoneComboBox.Items.AddRange(new object[] {
            "(GMT-12:00) Int\'l Date Line West",
            "(GMT-11:00) Samoa",
            "(GMT-10:00) Hawaii",
            "(GMT-09:00) Alaska",
            "(GMT-08:00) Pacific Time(US & Canada)       ",
            "(GMT-07:00) Mountain Time(US & Canada)       ",
            "(GMT-06:00) Central Time(US & Canada)        ",
            "(GMT-05:00) Bogota, Eastern Time(US & Canada)",
            "(GMT-04:30) Caracas",
            "(GMT-04:00) Asuncion, Atlantic Time(Canada)",
            "(GMT-03:30) Newfoundland",
            "(GMT-03:00) Buenos Aires, Greenland, Montevideo",
            "(GMT-02:00) Mid-Atlantic",
            "(GMT-01:00) Azores, Cape Verde Is.",
            "(GMT 00:00) Casablanca, London",
            "(GMT+01:00) Warsaw, West Central Africa",
            "(GMT+02:00) Athens, Beirut, Cairo, Jerusalem",
            "(GMT+03:00) Baghdad, Kuwait, Moscow",
            "(GMT+03:30) Tehran",
            "(GMT+04:00) Abu Dhabi, Caucasus Standard Time",
            "(GMT+04:30) Kabul",
            "(GMT+05:00) Islamabad, Karachi",
            "(GMT+05:30) Chennai, Mumbai, New Delhi",
            "(GMT+06:00) Astana, Dhaka, Novosibirsk",
            "(GMT+06:30) Yangoon",
            "(GMT+07:00) Bangkok, Hanoi, Jakarta",
            "(GMT+08:00) Beijing, Hong Kong, Singapore",
            "(GMT+09:00) Osaka, Tokyo, Seoul",
            "(GMT+09:30) Adelaide, Darwin",
            "(GMT+10:00) Brisbane, Guam, Vladivostok",
            "(GMT+11:00) Solomon Is., New Caledonia",
            "(GMT+12:00) Auckland, Fiji",
            "(GMT+13:00) Nuku\'alofa"});
            this.localTimeZoneComboBox.Location = new System.Drawing.Point(18, 36);
            this.localTimeZoneComboBox.Name = "localTimeZoneComboBox";
            this.localTimeZoneComboBox.Size = new System.Drawing.Size(351, 21);
            this.localTimeZoneComboBox.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Local Time Zone";
            // 
            // exitBtn
            // 
            this.exitBtn.Location = new System.Drawing.Point(266, 174);
            this.exitBtn.Name = "exitBtn";
            this.exitBtn.Size = new System.Drawing.Size(103, 27);
            this.exitBtn.TabIndex = 6;
            this.exitBtn.Text = "Exit";
            this.exitBtn.UseVisualStyleBackColor = true;
            this.exitBtn.Click += new System.EventHandler(this.exitBtn_Click);
            // 
            // UTCOffsetLabel
            // 
            this.UTCOffsetLabel.AutoSize = true;
            this.UTCOffsetLabel.Location = new System.Drawing.Point(17, 132);
            this.UTCOffsetLabel.Name = "UTCOffsetLabel";
            this.UTCOffsetLabel.Size = new System.Drawing.Size(60, 13);
            this.UTCOffsetLabel.TabIndex = 9;
            this.UTCOffsetLabel.Text = "UTC Offset";
            // 
            // UTCNumericUpDown
            // 
            this.UTCNumericUpDown.Location = new System.Drawing.Point(84, 128);
            this.UTCNumericUpDown.Name = "UTCNumericUpDown";
            this.UTCNumericUpDown.Size = new System.Drawing.Size(47, 20);
            this.UTCNumericUpDown.TabIndex = 10;
            // 
            // useUTCOffset
            // 
            this.useUTCOffset.AutoSize = true;
            this.useUTCOffset.Location = new System.Drawing.Point(137, 130);
            this.useUTCOffset.Name = "useUTCOffset";
            this.useUTCOffset.Size = new System.Drawing.Size(101, 17);
            this.useUTCOffset.TabIndex = 11;
            this.useUTCOffset.Text = "Use UTC Offset";
            this.useUTCOffset.UseVisualStyleBackColor = true;
            // 
            // GPSTimeXUTC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 218);
            this.Controls.Add(this.useUTCOffset);
            this.Controls.Add(this.UTCNumericUpDown);
            this.Controls.Add(this.UTCOffsetLabel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.localTimeZoneComboBox);
            this.Controls.Add(this.exitBtn);
            this.Controls.Add(this.toDateTimeBtn);
            this.Controls.Add(this.toGPSTimeBtn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.gpsTowTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.gpsWeekTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimeTextBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GPSTimeXUTC";
            this.Text = "GPS Time x UTC Time";
            this.Load += new System.EventHandler(this.GPSTimeXUTC_Load);
            ((System.ComponentModel.ISupportInitialize)(this.UTCNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        //-------------------------------------------------------------
        #region Buttons' event handle methods
        public GPSTimeXUTC()
        {
            InitializeComponent();
        }

        private void toGPSTimeBtn_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(dateTimeTextBox.Text))
            {
                this.gpsTowTextBox.Text = string.Empty;
                this.gpsWeekTextBox.Text = string.Empty;
            }
            else
            {
                // Any failure is swallowed and leaves the output boxes as they were. That includes
                // a bad number, an out-of-range date part, or SelectedIndex -1 after typed combo
                // text.
                try
                {
                    // Construct a regex pattern that matches the date and time fields
                    string pattern  = @"(?<month>\d+)/(?<day>\d+)/(?<year>\d+)_(?<hour>\d+):(?<minute>\d+):(?<second>\d+).(?<ms>\d+)"; 
                    // Replace any spaces convert so MM/DD/YYYY HH:MM:SS.mmm will match
                    string myStr1 = this.dateTimeTextBox.Text.Replace(" ", "_");
                    // Create the regex object
                    Regex regex = new Regex(pattern, RegexOptions.Compiled);
                    // Perform the match
                    bool match = regex.IsMatch(myStr1);
                    string month = "";
                    string day = "";
                    string year = "";
                    string hour = "";
                    string minutes = "";
                    string seconds="";
                    string ms = "";
                    // Were there any matches?
                    if (match)
                    {
                        month = regex.Match(myStr1).Result("${month}");
                        day = regex.Match(myStr1).Result("${day}");
                        year = regex.Match(myStr1).Result("${year}");
                        hour = regex.Match(myStr1).Result("${hour}");
                        minutes = regex.Match(myStr1).Result("${minute}");
                        seconds = regex.Match(myStr1).Result("${second}");
                        ms = regex.Match(myStr1).Result("${ms}");

                        DateTime myDt = new DateTime(int.Parse(year), int.Parse(month), int.Parse(day), int.Parse(hour), int.Parse(minutes), int.Parse(seconds), int.Parse(ms));
                        // No leap seconds here: the UTC offset below is added only when it is to be used.
                        GPSDateTime dtc_out = new GPSDateTime(myDt, 0);
                        GPSTimer myTimer = new GPSTimer();
                        myTimer.SetTime(dtc_out);
                        GPSDateTime tempOut = myTimer.GetTime();
                        int w = tempOut.GetGPSWeek();
                        double t = 0.0;
                        if( useUTCOffset.Checked)
                        {
                            // Subtracting the zone hours turns local time into UTC-based time of
                            // week. For Pacific (-8), 28800 s is added. A result below 0 or of
                            // 604800 or more moves the week back or on below.
                            t = tempOut.GetGPSTOW() - this.myTimeZoneAdjustSecond[this.localTimeZoneComboBox.SelectedIndex]* 3600 + (double)UTCNumericUpDown.Value;
                        }
                        else
                        { 
                            t = tempOut.GetGPSTOW() - this.myTimeZoneAdjustSecond[this.localTimeZoneComboBox.SelectedIndex] * 3600;
                        }
                        tempOut.SetTime(w, t);
                        this.gpsTowTextBox.Text = tempOut.GetGPSTOW().ToString("F3");
                        this.gpsWeekTextBox.Text = tempOut.GetGPSWeek().ToString();
                    }
                }
                catch
                {
                }
            }
        }

        private void toDateTimeBtn_Click(object sender, EventArgs e)
        {
            try
            {
                int w = int.Parse(this.gpsWeekTextBox.Text);
                double  t = double.Parse(this.gpsTowTextBox.Text);
                // GPS week 0 starts at this epoch.
                DateTime date0 = new DateTime(1980, 1, 6, 0, 0, 0);
                // Week 1 is 13 Jan 1980, 00:00.
                DateTime gpsTime = date0.AddDays(w * 7);
                DateTime dateTime;
                if (useUTCOffset.Checked)
                {
                    // Adds the zone hours back to give local time, e.g. -8 * 3600 = -28800 s for
                    // Pacific.
                    dateTime = gpsTime.AddSeconds(t - (double)UTCNumericUpDown.Value + this.myTimeZoneAdjustSecond[this.localTimeZoneComboBox.SelectedIndex] * 3600);
                }
                else
                {
                    dateTime = gpsTime.AddSeconds(t + this.myTimeZoneAdjustSecond[this.localTimeZoneComboBox.SelectedIndex] * 3600);
                }
                StringBuilder s = new StringBuilder(50);
                // This output has a space between date and time. The parser above accepts it
                // because spaces become "_".
                s.AppendFormat("{0:MM/dd/yyyy HH:mm:ss.fff}", dateTime);
                this.dateTimeTextBox.Text = s.ToString();
            }
            catch
            {
            }
        }

        private void GPSTimeXUTC_Load(object sender, EventArgs e)
        {
            // Defaults to Pacific time and an offset of 15.
            this.localTimeZoneComboBox.SelectedIndex = 4;
            this.UTCNumericUpDown.Value = 15;
        }

        private void exitBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        //-------------------------------------------------------------
        #region Overridden methods for closing/destroying
        //-------------------------------------------------------------
        protected override void OnClosed(EventArgs e)
        {
            // Lets GetChildInstance replace the closed form.
            m_SChildform = null;
            base.OnClosed(e);
        }
        #endregion
    }
}
