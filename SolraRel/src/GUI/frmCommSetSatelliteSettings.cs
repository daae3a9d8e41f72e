using System;
using System.Windows.Forms;
using SolraRel.Communication;
using SolraRel.Classes;
using SolraRel.Data;

namespace SolraRel.GUI
{
    public partial class frmCommSetSatelliteSettings : Form
    {
        CommunicationManager m_comm;
        LocationTechnologyConstraintsData m_dataToSend;

        #region Constructor and form event handlers

        public static void ShowForm(Form mdiParent, CommunicationManager comm)
        {
            frmCommSetSatelliteSettings activeForm = new frmCommSetSatelliteSettings(comm);
            // The constructor has already subscribed, so a response to this request reaches
            // OnDataUpdated.
            activeForm.Load += delegate { activeForm.SendRequestOnCurrentSettings(); };

            ((Form)activeForm).ShowDialog();
        }

        private frmCommSetSatelliteSettings(CommunicationManager comm)
        {
           
            // init form
            InitializeComponent();

            // initialize management fields
            m_comm = comm;

            // subscribe to the data update event
            m_comm.OnDataUpdated += new CommunicationManager.DataUpdatedEventHandler(OnDataUpdated);

            // set form title
            this.Text = String.Format("{0}: {1}", m_comm.sourceDeviceName, this.Text);

            // disable controls
            EnableDisableControls(false);
        }

        private void button_Send_Click(object sender, EventArgs e)
        {
            // send data
            SendNewSettings();

            // close form
            this.Close();
        }

        /// <summary>
        /// Unsubscribing stops a closed form from receiving updates and from being kept alive by
        /// m_comm. A new delegate with the same target and method removes the original one.
        /// </summary>
        private void frmCommSetSatelliteSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // unsubscribe
            m_comm.OnDataUpdated -= new CommunicationManager.DataUpdatedEventHandler(OnDataUpdated);
        }

        #endregion

        #region Management

        /// <summary>
        /// Only reachable once a response has arrived, because the Send button stays disabled until
        /// then. Before that, m_dataToSend is null.
        /// </summary>
        private void SendNewSettings()
        {
            // update the section 1 of our data to send
            UpdateLocationTechnologySet1(m_dataToSend.LocationTechnologySet1);

            // get the raw string of the command we want to send
            string rawString = m_dataToSend.ToRawString(m_comm);

            // send the data
            SendData(rawString);
        }

        /// <summary>
        /// If no radio button is checked, the GPS, GLONASS and BDS-II flags keep the values the
        /// receiver reported. SBAS and QZSS are always overwritten from the check boxes.
        /// </summary>
        private void UpdateLocationTechnologySet1(LocationTechnologySet set) 
        {
            // section 1 global navigation settings
            if (radioButton_GPS.Checked)
            {
                set[LocationTechnology.Set1_GPS] = true;
                set[LocationTechnology.Set1_Glonass] = false; // All receivers must always have GPS on
                set[LocationTechnology.Set1_BDS_II] = false;
            }
            else if (radioButton_GPS_BDS2.Checked)
            {
                set[LocationTechnology.Set1_GPS] = true;
                set[LocationTechnology.Set1_Glonass] = false; // All receivers must always have GPS on
                set[LocationTechnology.Set1_BDS_II] = true;
            }
            else if (radioButton_GPS_GLONASS.Checked)
            {
                set[LocationTechnology.Set1_GPS] = true;
                set[LocationTechnology.Set1_Glonass] = true;
                set[LocationTechnology.Set1_BDS_II] = false;
            }

            // section 1 augmentation settings
            set[LocationTechnology.Set1_SBAS] = this.checkBox_SBAS.Checked;

            // section 1 QZSS settings
            set[LocationTechnology.Set1_QZSS] = this.checkBox_QZSS.Checked;
        }

        private void ViewCurrentSettings(LocationTechnologySet set)
        {
            // section 1 GPS constellation
            radioButton_GPS_BDS2.Checked = set[LocationTechnology.Set1_GPS] && !set[LocationTechnology.Set1_Glonass] && set[LocationTechnology.Set1_BDS_II];
            // A reported combination that matches none of the three buttons, such as GPS off or
            // GLONASS and BDS-II both on, leaves every radio button unchecked.
            radioButton_GPS_GLONASS.Checked = set[LocationTechnology.Set1_GPS] && set[LocationTechnology.Set1_Glonass] && !set[LocationTechnology.Set1_BDS_II];
            radioButton_GPS.Checked = set[LocationTechnology.Set1_GPS] && !set[LocationTechnology.Set1_Glonass] && !set[LocationTechnology.Set1_BDS_II];

            // section 1 Augmentation settings
            this.checkBox_SBAS.Checked = set[LocationTechnology.Set1_SBAS];

            // section 1 Regional navigation system
            this.checkBox_QZSS.Checked = set[LocationTechnology.Set1_QZSS];
        }

        #endregion

        #region Handle Communication Manager events

        private void SendRequestOnCurrentSettings()
        {
            // set the busy cursor
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // queue a response to get the current position type
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(SendRequestInThread));
        }

        void OnDataUpdated(CommunicationManager comm, CommunicationManager.DataUpdateType updateTypes)
        {
            // check the type
            if (updateTypes != CommunicationManager.DataUpdateType.LocationTechnologies)
                return;

            // The event is shared with other listeners, so the last response is read from the
            // manager rather than passed in.
            LocationTechnologyStatusResponse response = m_comm.LocationTechnologyManager.LastResponse;
            if (response == null)
                return;

            // init data to send
            m_dataToSend = new LocationTechnologyConstraintsData();

            // write the response into the data
            m_dataToSend.LocationTechnologySet1 = response.LocationTechnologySet1;
            // Section 2 is copied unchanged, so sending only alters section 1 and keeps the
            // receiver's section 2 values.
            m_dataToSend.LocationTechnologySet2 = response.LocationTechnologySet2;

            // invoke the UI to show this info
            this.BeginInvoke(new EventHandler(delegate(object sender, EventArgs e)
            {
                // restore the default cursor
                this.Cursor = System.Windows.Forms.Cursors.Default;

                // enable controls
                EnableDisableControls(true);

                // restore state
                ViewCurrentSettings(m_dataToSend.LocationTechnologySet1);
            }));
        }

        /// <summary>
        /// Called with false from the constructor, and with true only after current settings have
        /// been loaded.
        /// </summary>
        private void EnableDisableControls(bool state)
        {
            // send button
            this.button_Send.Enabled = state;

            //Global Navigation 
            this.groupBox_GlobalNavigation.Enabled = state;

            // Regional navigation system
            this.groupBox_RegionalNavigation.Enabled = state;

            // Augmentation 
            this.groupBox_Augmentation.Enabled = state;
        }

        private void SendData(string rawString)
        {
            m_comm.WriteData(rawString);
        }

        /// <summary>
        /// Runs on a thread pool thread so the request does not block the UI. The form is updated
        /// later through BeginInvoke in OnDataUpdated.
        /// </summary>
        private void SendRequestInThread(object stateInfo)
        {
            m_comm.LocationTechnologyManager.SendRequest();
        }
  
        #endregion


    }
}
