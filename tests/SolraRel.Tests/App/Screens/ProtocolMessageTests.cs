using System.Collections;
using System.Windows.Forms;
using Msg;
using SolraRel.General;
using SolraRel.GUI;
using SolraRel.MessageHandling;
using SolraRel.Tests.App.Communication;
using Xunit;

namespace SolraRel.Tests.App.Screens
{
    /// <summary>
    /// The messages the screens build by name from Protocols.xml, read back framed at the
    /// receiver's end, and the DR messages the receiver sends, decoded by name into the DR views'
    /// data. clsGlobal is static, so these run one at a time.
    /// </summary>
    [Collection("clsGlobal")]
    public class ProtocolMessageTests
    {
        [Fact]
        public void FERScreensSendTheirConfigurationAndTestModeRequests()
        {
            using (ScreenRig rig = new ScreenRig("OSP"))
            {
                frmCommGSMFer gsm = new frmCommGSMFer(rig.Comm);
                gsm.Show();
                ScreenRig.Field<NumericUpDown>(gsm, "numericUpDown_gsmBand").Value = 8;
                ScreenRig.Field<NumericUpDown>(gsm, "numericUpDown_mode").Value = 1;
                ScreenRig.Field<NumericUpDown>(gsm, "numericUpDown_numArfcns").Value = 2;
                ScreenRig.Field<TextBox>(gsm, "textBox_measArfcns").Text = "10,600";
                ScreenRig.Field<ComboBox>(gsm, "comboBox_gsmConfig").Text = "Cellular FFA/FTA";
                ScreenRig.Click(gsm, "button_config_Click");
                // 222,2: technology 2048, 0, band (2 bytes), mode, ARFCN count, ARFCNs (2 bytes each).
                Assert.Equal(CommTestData.Frame(new byte[] { 222, 2, 0x08, 0x00, 0, 0, 8, 1, 2, 0, 10, 0x02, 0x58 }), rig.ReadFrame());
                gsm.Close();

                frmCommWiFiFER wifi = new frmCommWiFiFER(rig.Comm);
                wifi.Show();
                // Unchecked "new config": the SNF test mode FER start (MEI 73) goes inside an
                // Encapsulated MEI message: destination 0, MEI size 17, then 73, start, Wi-Fi,
                // channel and scan count (4 bytes each) and the BSSID.
                ScreenRig.Field<TextBox>(wifi, "textBox_bssid").Text = "00:11:22:aa:bb:cc";
                ScreenRig.Field<TextBox>(wifi, "textBox_measChans").Text = "6";
                ScreenRig.Field<NumericUpDown>(wifi, "numericUpDown_numScans").Value = 50;
                ScreenRig.Click(wifi, "button_config_Click");
                Assert.Equal(CommTestData.Frame(new byte[] { 222, 162, 0, 0, 17, 73, 1, 0, 0, 0, 0, 6, 0, 0, 0, 50, 0x00, 0x11, 0x22, 0xAA, 0xBB, 0xCC }),
                    rig.ReadFrame());

                // Checked: 222,2 with technology 4096, 0, dwell, scans, channel count, channels.
                ScreenRig.Field<CheckBox>(wifi, "checkBox_newConfig").Checked = true;
                ScreenRig.Field<NumericUpDown>(wifi, "numericUpDown_scanDwellTime").Value = 50;
                ScreenRig.Field<NumericUpDown>(wifi, "numericUpDown_numScans").Value = 20;
                ScreenRig.Field<NumericUpDown>(wifi, "numericUpDown_numChans").Value = 2;
                ScreenRig.Field<TextBox>(wifi, "textBox_measChans").Text = "1,6";
                ScreenRig.Click(wifi, "button_config_Click");
                Assert.Equal(CommTestData.Frame(new byte[] { 222, 2, 0x10, 0x00, 0, 50, 20, 2, 1, 6 }), rig.ReadFrame());
                wifi.Close();
            }
        }

        [Fact]
        public void WiFiFERReportsFromTheReceiverFillTheFERData()
        {
            using (ScreenRig rig = new ScreenRig("OSP"))
            {
                frmCommWiFiFER wifi = new frmCommWiFiFER(rig.Comm);
                wifi.Show();
                rig.Comm.Log.OpenFile(CommTestData.TempFile(".gps"));
                // 78,163, the MEI size (one byte more than the MEI message), then MEI 73: Tech 0,
                // NumFrmRx (4), LastReport, MaxRssi -38, MinRssi -47, MeanRssi -42.5 in Q7.8 (2),
                // first and last GSM frame (4 each).
                rig.Answer(CommTestData.Frame(new byte[] { 78, 163, 0, 20, 73, 0, 0, 0, 0, 9, 0, 0xDA, 0xD1, 0xD5, 0x80, 0, 0, 0, 1, 0, 0, 0, 2, 0 }));
                rig.Answer(CommTestData.Frame(new byte[] { 78, 163, 0, 20, 73, 0, 0, 0, 0, 19, 1, 0xDA, 0xD1, 0xD5, 0x80, 0, 0, 0, 1, 0, 0, 0, 3, 0 }));

                Assert.True(ScreenRig.WaitFor(() => rig.Comm.WiFiFERData.TotalMeasInGroupCnt == 2));
                Assert.Equal(9u, rig.Comm.WiFiFERData.TOTAL_NUM_FRM_RX);
                Assert.Equal(19u, rig.Comm.WiFiFERData.TOTAL_NUM_N_FRM_RX);
                Assert.Equal(-42.5, rig.Comm.WiFiFERData.RSSI);
                Assert.Equal(3, rig.Comm.WiFiFERData.FERStopTime);
                Assert.True(ScreenRig.WaitFor(() => CommTestData.ReadShared(rig.Comm.Log.filename).Contains("78,163,20,I")));
                wifi.Close();
            }
        }

        [Fact]
        public void WiFiAssistDataSetSendsASequenceAndItsAccessPointsInOneResponse()
        {
            using (ScreenRig rig = new ScreenRig("OSP"))
            {
                frmSetWiFiAssistData form = new frmSetWiFiAssistData();
                form.Show();
                ScreenRig.Field<ComboBox>(form, "availablePortsComboBox").Text = rig.Comm.sourceDeviceName;
                DataGridView grid = ScreenRig.Field<DataGridView>(form, "dataGridView1");
                // SeqNo, EndSeqNo, action type, scale unit, ref lat, lon, alt, APs; BSSID, channel,
                // relative power, north, east, uncertainty, relative altitude.
                grid.Rows.Add("0", "0", "5", "2", "439041101", "-1000000", "30", "2", "00:11:22:33:44:55", "6", "-10", "-20", "300", "50", "-3");
                grid.Rows.Add("0", "0", "5", "2", "439041101", "-1000000", "30", "2", "66:77:88:99:AA:BB", "11", "5", "100", "-200", "25", "4");
                ScreenRig.Click(form, "setBtn_Click");

                // The action type is sent as 0 and the format as 1 (AP list).
                byte[] payload = {
                    222, 128, 0, 0, 0, 2, 1, 0x1A, 0x2B, 0x3C, 0x4D, 0xFF, 0xF0, 0xBD, 0xC0, 0x00, 0x1E, 2,
                    0x00, 0x11, 0x22, 0x33, 0x44, 0x55, 6, 0xF6, 0xFF, 0xEC, 0x01, 0x2C, 0x00, 0x32, 0xFD,
                    0x66, 0x77, 0x88, 0x99, 0xAA, 0xBB, 11, 0x05, 0x00, 0x64, 0xFF, 0x38, 0x00, 0x19, 0x04 };
                Assert.Equal(CommTestData.Frame(payload), rig.ReadFrame());
                form.Close();
            }
        }

        [Fact]
        public void DRMessagesFromTheReceiverDecodeByTheMsgLibraryLayoutAndFillTheDRViews()
        {
            using (ScreenRig rig = new ScreenRig("OSP"))
            {
                frmCommDriveTestDR view = new frmCommDriveTestDR();
                view.CommWindow = rig.Comm;
                view.Show();

                Message_48_1 status = new Message_48_1();
                status.Data.gps_upd_hd.Value = 1;
                status.Data.dws_spd_s_f_cal_upd.Value = 3;
                Message_48_2 state = new Message_48_2();
                state.Data.spd.Value = 600;
                state.Data.hd.Value = 4500;
                state.Data.front_axle_hd_rt_err.Value = 77;
                Message_48_3 subsystem = new Message_48_3();
                subsystem.Data.gps_spd.Value = 610;
                subsystem.Data.dr_cal_percent.Value = 87;
                Message_172_19 sensors = new Message_172_19();
                sensors.Data.sensor_data_type.Value = 2;
                sensors.Data.num_of_data_sets.Value = 2;
                sensors.Data.data_set[1].sensor[8].Value = -5;
                Message_172_9 carBus = new Message_172_9();
                carBus.Data.sensor_data_type.Value = 1;
                carBus.Data.num_of_data_sets.Value = 1;
                carBus.Data.data[0].odometer_speed.Value = 600;
                carBus.Data.data[0].data4.Value = -7;

                BaseMessage[] played = { status, state, subsystem, sensors, carBus };
                foreach (BaseMessage message in played)
                    rig.Answer(Factory.Instance().MessageToBinary(message));

                Assert.True(ScreenRig.WaitFor(() => rig.Comm.DriveTestDRSensorLst.Count > 0 && rig.Comm.ArrayListDRSensorData_19.Count > 0));
                // Each message decodes to the fields it carries, read back by name.
                Assert.Equal("3", Field(status, "DWS Speed Scale Factor Calibration Updated"));
                Assert.Equal("4500", Field(state, "DR Heading"));
                Assert.Equal("77", Field(state, "Front Axle Heading Rate Error"));
                Assert.Equal("87", Field(subsystem, "DR Calibration Percent"));
                Assert.Equal("-5", Field(sensors, "Sensor9_2"));
                Assert.Equal("-7", Field(carBus, "Data4_1"));
                Assert.Null(Field(carBus, "Data4_2"));

                // The DR views' data: navigation state and subsystem lists, the data sets.
                Assert.NotEmpty(rig.Comm.DriveTestDRStateLst);
                Assert.NotEmpty(rig.Comm.DriveTestData_48_3Lst);
                Assert.Equal(2, rig.Comm.ArrayListDRSensorData_19.Count);
                Assert.Equal("1", rig.Comm.DriveTestDRSensorLst[0]);
                Assert.Equal("600.00", rig.Comm.DriveTestDRSensorLst[2]);
                view.Close();
            }
        }

        private static string Field(BaseMessage message, string name)
        {
            Hashtable fields = clsGlobal.g_Protocols.ConvertRawToHash(Factory.Instance().MessageToBinary(message), "OSP");
            return fields.ContainsKey(name) ? ((OutputMsg)fields[name]).decodeValue : null;
        }
    }
}
