/*
 * Drives the receiver screens and checks the bytes that reach the far end of the link. Each test
 * opens a ScreenRig for one protocol and builds a form on rig.Comm. It reaches the form's private
 * controls by field name through ScreenRig.Field and runs its handlers by name through
 * ScreenRig.Click. rig.ReadFrame or rig.ReadLine then reads what the receiver got, and rig.Answer
 * injects what the receiver says back. Modal boxes would block the calls that open them, so timers
 * (ModalCloser or a local Timer) answer or close them from the message loop while they are open.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolraRel.General;
using SolraRel.GUI;
using SolraRel.GUI.DlgsInputMsg;
using SolraRel.Tests.App.Communication;
using Xunit;

namespace SolraRel.Tests.App.Screens
{
    /// <summary>
    /// The commands the receiver screens build and send to the port, read back at the receiver's
    /// end of the link. clsGlobal is static, so these run one at a time.
    /// </summary>
    [Collection("clsGlobal")]
    public class ScreenMessageTests
    {
        private static string InstalledFile(string folder, string name)
        {
            // The path is built as InstalledDirectory, then the folder, then the file name.
            return Path.Combine(Path.Combine(clsGlobal.InstalledDirectory, folder), name);
        }

        [Fact]
        public void SnifferTraceSendsTheCheckedBitsAsModuleMasksAndKeepsThemForNextTime()
        {
            using (ScreenRig rig = new ScreenRig("OSP"))
            {
                // The form is pointed at a temp copy of the installed default. Saving the sent
                // mask on close then changes only the copy, which the second window reads back.
                string restore = CommTestData.TempFile(".xml");
                File.Copy(InstalledFile("Config", "SnifferTraceControlDefault.xml"), restore);
                frmCommSnifferTrace form = new frmCommSnifferTrace(rig.Comm);
                form.SnifferTraceCtrlRestoredFilePath = restore;
                form.Show();
                // Field reads a private member by name, here the grid that holds one row per
                // module and one column per bit.
                DataGridView grid = ScreenRig.Field<DataGridView>(form, "dataGridView1");
                // Row 1 is the first module (ATX); "Bit 1" and "Bit 3" are columns 2 and 4.
                grid.Rows[1].Cells[2].Value = true;
                grid.Rows[1].Cells[4].Value = true;
                // Click runs the named handler as if its button had been pressed.
                ScreenRig.Click(form, "SetButton_Click");

                // DE A2 00, payload size, 46, the default payload with its enable byte set to 1 and
                // one little-endian mask a module: Bit k is bit k of the mask.
                byte[] payload = new byte[5 + 37];
                // The last byte is the first module's mask. Bits 1 and 3 give 2 + 8 = 10, which is
                // 0x0A.
                new byte[] { 0xDE, 0xA2, 0x00, 0x00, 0x25, 0x46, 0x01, 0x00, 0x01, 0x00, 0x0A }.CopyTo(payload, 0);
                Assert.Equal(CommTestData.Frame(payload), rig.ReadFrame());

                // Closing keeps the mask sent; the next window starts from it.
                form.Close();
                frmCommSnifferTrace again = new frmCommSnifferTrace(rig.Comm);
                again.SnifferTraceCtrlRestoredFilePath = restore;
                again.Show();
                DataGridView grid2 = ScreenRig.Field<DataGridView>(again, "dataGridView1");
                // Bits 1 and 3 come back checked and bit 2 unchecked, and the next module's row
                // stays clear. This shows the whole mask was kept and not merely every bit set.
                Assert.Equal(true, grid2.Rows[1].Cells[2].Value);
                Assert.Equal(false, grid2.Rows[1].Cells[3].Value);
                Assert.Equal(true, grid2.Rows[1].Cells[4].Value);
                Assert.Equal(false, grid2.Rows[2].Cells[2].Value);
                again.Close();
            }
        }

        [Fact]
        public void FlashLogCommandsGoOutAsDataLoggingMessages()
        {
            using (ScreenRig rig = new ScreenRig("OSP"))
            {
                frmFlashLog form = new frmFlashLog(rig.Comm);
                // The interval typed is sent on its own and is the one the next start carries.
                ScreenRig.Field<TextBox>(form, "textBox_LogInterval").Text = "30";
                ScreenRig.Click(form, "button_Interval_Click");
                // Setting the interval sends message 177 with the value 30 in the last byte.
                Assert.Equal(CommTestData.Frame(new byte[] { 177, 65, 0, 30 }), rig.ReadFrame());
                ScreenRig.Click(form, "btn_StartDataLog_Click");
                // Start carries the 30 set just before. The third byte tells the commands apart: 0
                // for start, 1 for stop, 4 for status.
                Assert.Equal(CommTestData.Frame(new byte[] { 177, 64, 0, 0, 30 }), rig.ReadFrame());
                ScreenRig.Click(form, "btn_StopDataLog_Click");
                Assert.Equal(CommTestData.Frame(new byte[] { 177, 64, 1, 0, 0 }), rig.ReadFrame());
                ScreenRig.Click(form, "flashLogStatusBtn_Click");
                Assert.Equal(CommTestData.Frame(new byte[] { 177, 64, 4, 0, 0 }), rig.ReadFrame());

                // An interval of 0 is refused and nothing is sent.
                ScreenRig.Field<TextBox>(form, "textBox_LogInterval").Text = "0";
                // The refusal box is modal and would block Click. ModalCloser closes it so that
                // the call returns.
                using (new ModalCloser())
                {
                    ScreenRig.Click(form, "button_Interval_Click");
                }
                // Silent checks that nothing more arrives at the receiver end, so the refused
                // interval sent nothing.
                Assert.True(rig.Silent(300));
                form.Dispose();
            }
        }

        [Fact]
        public void FlashLogSendsNMEASentencesToAnNMEAReceiver()
        {
            using (ScreenRig rig = new ScreenRig("NMEA"))
            {
                frmFlashLog form = new frmFlashLog(rig.Comm);
                ScreenRig.Click(form, "btn_ClearDataLog_Click");
                // $PSRF121,2,0 with its checksum (XOR of the characters between $ and *).
                Assert.Equal("$PSRF121,2,0*27", rig.ReadLine());
                form.Dispose();
            }
        }

        [Fact]
        public void NMEAReceiverIsStillReadAfterASentenceWithoutChecksumOverrunsTheBuffer()
        {
            using (ScreenRig rig = new ScreenRig("NMEA"))
            {
                // Output is allowed at the start. The sentence below must be parsed for this to
                // turn false.
                Assert.True(rig.Comm.OK_TO_SEND);
                // 12000 characters with no checksum or line end overrun the read buffer.
                rig.Answer(System.Text.Encoding.ASCII.GetBytes("$GPGGA," + new string('1', 12000)));
                // This gives the reader time to take in the overlong data before the next sentence
                // arrives.
                System.Threading.Thread.Sleep(500);
                // $PSRF150,0 pauses the program's output.
                rig.Answer(System.Text.Encoding.ASCII.GetBytes("$PSRF150,0*3F\r\n"));
                // WaitFor polls until the condition holds. OK_TO_SEND turning false shows the port
                // still parsed a sentence after the overrun.
                Assert.True(ScreenRig.WaitFor(() => !rig.Comm.OK_TO_SEND));
            }
        }

        [Fact]
        public void PowerModeSendsTheUpdateRateAndReductionLevelChosen()
        {
            using (ScreenRig rig = new ScreenRig("OSP"))
            {
                frmLowPowerManage form = new frmLowPowerManage(rig.Comm);
                form.Show();
                // Update rate entry 1 (5 Hz) is an interval of 2 (tenths of a second); reduction level
                // "None" (0) is sent as 1.
                ScreenRig.Field<ComboBox>(form, "updateRateCboBox").SelectedIndex = 1;
                ScreenRig.Field<ComboBox>(form, "qualityOfPosCboBox").SelectedIndex = 0;
                ScreenRig.Click(form, "frmLowPowerOkBtn_Click");
                // Message 218 with sub-id 8 carries interval 2 and level 1. The same interval is
                // also kept in LowPowerParams, as the next line checks.
                Assert.Equal(CommTestData.Frame(new byte[] { 0xDA, 8, 0, 2, 1, 0 }), rig.ReadFrame());
                Assert.Equal(2, rig.Comm.LowPowerParams.Msg218Sid8Interval);
            }
        }

        [Fact]
        public void SatelliteSettingsAskTheReceiverAndSendItsSettingsBackWithTheConstellationChosen()
        {
            using (ScreenRig rig = new ScreenRig("OSP"))
            {
                Exception failure = null;
                // ShowForm below is modal and does not return until the dialog closes. This
                // timer's tick runs inside the dialog's message loop and plays the receiver's
                // part.
                Timer answer = new Timer();
                answer.Interval = 50;
                answer.Tick += delegate
                {
                    // The timer is stopped at once so the tick runs only one time.
                    answer.Stop();
                    Form dialog = null;
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open is frmCommSetSatelliteSettings)
                            dialog = open;
                    }
                    try
                    {
                        // The dialog asks for the location technology usage status (222,17).
                        byte[] request = rig.ReadFrame();
                        // Indexes 4 and 5 are the first two payload bytes, after the four header
                        // bytes.
                        Assert.Equal(222, request[4]);
                        Assert.Equal(17, request[5]);
                        // The receiver answers (78,17: request id, week, seconds, set 1, set 2)
                        // with GPS and SBAS in set 1.
                        rig.Answer(CommTestData.Frame(new byte[] { 78, 17, 0, 0, 0, 0, 0, 0, 0, 0x00, 0x11, 0x00, 0x00 }));
                        // The dialog enables Send only once it has taken in the answer. Waiting
                        // for that avoids reading the controls too early.
                        Assert.True(ScreenRig.WaitFor(() => ScreenRig.Field<Button>(dialog, "button_Send").Enabled));
                        Assert.True(ScreenRig.Field<RadioButton>(dialog, "radioButton_GPS").Checked);
                        Assert.True(ScreenRig.Field<CheckBox>(dialog, "checkBox_SBAS").Checked);
                        ScreenRig.Field<RadioButton>(dialog, "radioButton_GPS_GLONASS").Checked = true;
                        ScreenRig.Click(dialog, "button_Send_Click");
                    }
                    catch (Exception ex)
                    {
                        // A failed assertion is stored and the dialog is closed, so that ShowForm
                        // returns. The failure is then thrown again on the test's own path.
                        failure = ex;
                        dialog.Close();
                    }
                };
                answer.Start();
                frmCommSetSatelliteSettings.ShowForm(rig.Main, rig.Comm);
                if (failure != null)
                    throw failure;

                // 222,16: scoping mode, request id, default override, set 1 = GPS, GLONASS and SBAS.
                byte[] sent = rig.ReadFrame();
                Assert.Equal(222, sent[4]);
                Assert.Equal(16, sent[5]);
                Assert.Equal(0x00, sent[10]);
                // In set 1, GPS with SBAS was 0x11 and adding GLONASS gives 0x13, so the added
                // GLONASS is the 0x02 bit.
                Assert.Equal(0x13, sent[11]);
            }
        }

        [Fact]
        public void FieldTestViewShowsTheTOWOf41InSeconds()
        {
            using (ScreenRig rig = new ScreenRig("OSP"))
            {
                // 41 carries TOW 345600000 ms.
                rig.Answer(CommTestData.Frame(CommTestData.Payload41()));
                // LocationText is null until the view has text. Waiting for it keeps the check
                // below from reading too early.
                Assert.True(ScreenRig.WaitFor(() => CommViewPainter.LocationText(rig.Comm) != null));
                // The 345600000 ms is shown in seconds with three decimals, as 345600.000.
                Assert.Contains("Week/TOW:  2190 / 345600.000\r\n", CommViewPainter.LocationText(rig.Comm));
            }
        }

        [Fact]
        public void WindowTitlesKeepTheirBaseTitleEachTimeTheVersionArrives()
        {
            using (ScreenRig rig = new ScreenRig("OSP"))
            {
                Form view = new Form();
                view.Text = rig.Comm.sourceDeviceName + ": Raw View";
                // The view is registered under this port's PortManager, so the version message can
                // find it and update its title.
                rig.Main.ShowPortWindow(view, (PortManager)rig.Main.PortManagerHash[rig.Comm.sourceDeviceName]);
                foreach (string version in new[] { "GSD4e_4.1.2", "GSD4e_4.1.3" })
                {
                    // 6: version length, customer version length, version.
                    byte[] payload = new byte[3 + version.Length];
                    payload[0] = 6;
                    payload[1] = (byte)version.Length;
                    System.Text.Encoding.ASCII.GetBytes(version).CopyTo(payload, 3);
                    rig.Answer(CommTestData.Frame(payload));
                    // The view's title is passed as the failure message, so a failed wait shows
                    // the title as it stood.
                    Assert.True(ScreenRig.WaitFor(() => view.Text.Contains(version)), view.Text);
                }
                // After two versions, the title holds only the second one on the base title, not
                // the first one followed by the second.
                Assert.Equal(rig.Comm.sourceDeviceName + " SW Version: GSD4e_4.1.3: Raw View", view.Text);
            }
        }

        [Fact]
        public void TCPIPViewShowsWhatTheTCPLinkReceivesAndSends()
        {
            using (ScreenRig rig = new ScreenRig("OSP"))
            {
                // The main form is shown before the TCP/IP view is opened in it as a port window
                // with no PortManager.
                rig.Main.Show();
                frmMainTCPIPView view = frmMainTCPIPView.GetChildInstance();
                rig.Main.ShowPortWindow(view, null);
                byte[] frame = CommTestData.Frame(new byte[] { 11, 128 });
                rig.Answer(frame);
                rig.Comm.WriteData("A0 A2 00 02 84 00 00 84 B0 B3");
                string hex = CommTestData.Hex(frame, 0, frame.Length);
                // The received frame must appear tagged (0) and the sent text tagged (1), each
                // after a tab.
                Assert.True(ScreenRig.WaitFor(() => view.Display.Text.Contains("\t(0)\t" + hex) && view.Display.Text.Contains("\t(1)\tA0 A2 00 02 84 00 00 84 B0 B3")), view.Display.Text);
                view.Close();
            }
        }

        [Fact]
        public void ChipPowerOnOffPatchTakesTheFolderTypedForItsLogs()
        {
            using (ScreenRig rig = new ScreenRig("OSP"))
            {
                frmChipPowerOnOffPatch form = new frmChipPowerOnOffPatch(rig.Comm);
                ScreenRig.Field<TextBox>(form, "textBox_powerOnOffDirectory").Text = Path.GetTempPath();
                // No on/off controller port can be had here: the start stops at opening it, after
                // the checks.
                ScreenRig.Field<ComboBox>(form, "comboBox_OnOffPort").Text = "COM99";
                // Reflection wraps the exception thrown inside the handler in a
                // TargetInvocationException.
                Assert.Throws<System.Reflection.TargetInvocationException>(() => ScreenRig.Click(form, "button_Start_Click"));
                // _logDir was already taken from the typed folder before the start failed.
                Assert.Equal(Path.GetTempPath(), ScreenRig.Field<string>(form, "_logDir"));
                form.Dispose();
            }
        }

        [Fact]
        public void WiFiLocationMapKeepsItsRadiusWhenZeroIsEntered()
        {
            using (ScreenRig rig = new ScreenRig("OSP"))
            {
                rig.Main.Show();
                SolraRel.GUI.Communication.frmCommWiFiLocation form = new SolraRel.GUI.Communication.frmCommWiFiLocation();
                form.CommMgr = rig.Comm;
                form.Show();
                // 78,134: timestamp, ref lat/lon/alt, 5 reserved bytes, 1 AP of 15 bytes: technology,
                // BSSID (6), delta lat, delta lon, delta alt, RSSI, uncertainty.
                rig.Answer(CommTestData.Frame(new byte[] { 78, 134, 0, 0, 0x10, 0, 0x16, 0x4E, 0x3F, 0x18, 0xB7, 0x3B, 0x6B, 0xD8, 0x00, 0x0F, 0, 0, 0, 0, 0, 1,
                    0, 0x00, 0x11, 0x22, 0x33, 0x44, 0x55, 0x00, 0x0A, 0xFF, 0xF6, 0xFE, 0xC4, 0x00, 0x32 }));
                // The answer is the message 78,134 described above, which carries one access
                // point. The grid must show it before the radius is changed.
                Assert.True(ScreenRig.WaitFor(() => ScreenRig.Field<DataGridView>(form, "dataGridView1").Rows.Count >= 1));

                // The radius box gets 0 and OK; the error that follows is closed.
                Timer enter = new Timer();
                enter.Interval = 50;
                // While the change-radius dialog is open, each tick types 0 and confirms. The next
                // modal found is the error box, which is closed, and the timer then stops.
                enter.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open.Modal && open.Text == "Change Radius")
                        {
                            open.Controls.OfType<TextBox>().Single().Text = "0";
                            open.DialogResult = DialogResult.OK;
                            break;
                        }
                        else if (open.Modal)
                        {
                            enter.Stop();
                            open.Close();
                            break;
                        }
                    }
                };
                enter.Start();
                ScreenRig.Click(form, "changeRadiusToolStripMenuItem_Click");
                // The timer is stopped here too, in case the error box never appeared.
                enter.Stop();

                // The radius is still 100, so the entered 0 was refused.
                Assert.Equal(100, ScreenRig.Field<int>(form, "_Radius"));
                Panel map = ScreenRig.Field<SplitContainer>(form, "splitContainer2").Panel2;
                using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(map.Width, map.Height))
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(image))
                {
                    // The map panel's paint handler is called directly on a bitmap, so drawing
                    // runs with the radius that was kept. An exception here fails the test.
                    form.GetType().GetMethod("splitContainer2_Panel2_Paint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(form, new object[] { map, new PaintEventArgs(graphics, new System.Drawing.Rectangle(0, 0, map.Width, map.Height)) });
                }
                form.Close();
            }
        }

        /// <summary>Closes the message boxes a screen shows while it is alive.</summary>
        internal sealed class ModalCloser : IDisposable
        {
            /// <summary>
            /// This is a Windows Forms timer, so its ticks run on the UI thread's message loop.
            /// That is where the modal boxes are open.
            /// </summary>
            private readonly Timer _timer = new Timer();

            /// <summary>The titles of the boxes closed, in order.</summary>
            public readonly System.Collections.Generic.List<string> Closed = new System.Collections.Generic.List<string>();

            public ModalCloser()
            {
                _timer.Interval = 100;
                // Each tick closes at most one modal form and records its title. Several boxes are
                // closed over successive ticks.
                _timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form.Modal)
                        {
                            Closed.Add(form.Text);
                            form.Close();
                            break;
                        }
                    }
                };
                _timer.Start();
            }

            /// <summary>
            /// Stopping the timer ends the closing. Boxes opened after this call stay open.
            /// </summary>
            public void Dispose()
            {
                _timer.Stop();
                _timer.Dispose();
            }
        }
    }
}
