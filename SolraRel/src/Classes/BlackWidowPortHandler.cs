/*
 * Opens, closes and drives the control lines of one serial port held for the life of the object.
 * OpenPort takes the first run of digits in the given name as the COM number and opens it at 9600
 * baud, no parity, 8 data bits and 1 stop bit. Callers get a success flag or a message box, never
 * an exception. CurrentBlackWidowPort records the open port's name and is cleared on a successful
 * close. EnableRTS, DisableRTS, EnableDTR and DisableDTR only set the RTS and DTR flags on that
 * same port instance.
 */
using System;
using System.Windows.Forms;
using SolraRel.Utilities;
using System.IO;
using System.Text.RegularExpressions;
using SolraRel.General;
using System.IO.Ports;

namespace SolraRel.Classes
{
    public class BlackWidowPortHandler
    {
        SerialPort _port = new SerialPort();

        /// <summary>
        /// Set to the COM name only after the port reports open; emptied by ClosePort when closing
        /// succeeds.
        /// </summary>
        public string CurrentBlackWidowPort = string.Empty;
        /// <summary>
        /// Read once per OpenPort call.
        /// </summary>
        private int BaudRate=9600;
        public bool BlackWidowHndlrSetRFOn = false;
        public bool BlackWidowSetHndlrRelayOn = false;

        public bool OpenPort(string PortName) {
            bool ret = false;
            try {
                var p=(SolraRel.General.PortManager)clsGlobal.g_objfrmMDIMain.PortManagerHash[PortName];

                // Example: "Port 12 (USB)" becomes "COM12". A name with no digits gives "COM", so
                // Open throws and the catch below handles it.
                _port.PortName = "COM" + Regex.Match(PortName, @"\d+").Value;

                // Allow the user to set the appropriate properties.
                _port.BaudRate = Convert.ToInt32(BaudRate);
                _port.Parity = Parity.None;
                _port.DataBits = 8;
                _port.StopBits = StopBits.One;

                // Open the port for communications
                _port.Open();
                // ret stays false unless IsOpen is true after Open, so the port name is recorded
                // only for a port that really opened.
                if (_port.IsOpen)
                {
                    CurrentBlackWidowPort = _port.PortName;
                    ret = true;
                }
            } catch {
                // Any failure, including the hash lookup or cast above, ends here and returns
                // false.
                MessageBox.Show("Error Opening serial port " + _port.PortName);
            }
            return ret;
        }

        public bool ClosePort() {
            bool ret = true;
            try {
                if (_port.IsOpen)
                {
                    // Both inner handlers show the error and rethrow. The outer catch then shows a
                    // second message and returns false, and CurrentBlackWidowPort keeps its old
                    // value.
                    try
                    {
                        _port.Close();
                    }
                    catch (System.IO.IOException ex)
                    {
                        MessageBox.Show("Error : " + ex.Message);
                        throw;
                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show("Error : " + ex1.Message);
                        throw;
                    }
                }
                // Also reached when the port was already closed, so the result is true and the
                // name is cleared.
                CurrentBlackWidowPort = string.Empty;
            } catch {
                MessageBox.Show("Error while closing serial port");
                ret = false;
            }
            return ret;
        }

        public void EnableRTS() {
            try {
                _port.RtsEnable = true;
            }
            catch (Exception) {
                MessageBox.Show("Exception in Enable RTS");
            }
        }

        public void DisableRTS() {
            try {
                _port.RtsEnable = false;
            }
            catch (Exception) {
                MessageBox.Show("Exception in Disable RTS");
            }
        }

        public void EnableDTR() {
            try {
                _port.DtrEnable = true;
            }
            catch (Exception) {
                MessageBox.Show("Exception in Enable DTR");
            }
        }

        public void DisableDTR() {
            try {
                _port.DtrEnable = false;
            }
            catch (Exception) {
                MessageBox.Show("Exception in Disable DTR");
            }
        }
    }
}
