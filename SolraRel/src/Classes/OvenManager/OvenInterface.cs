using System;
using System.Net;

namespace SolraRel.Classes.OvenManager
{
    /// <summary>
    /// Summary description for OvenInterface.
    /// </summary>
    public class OvenInterface
    {
        /// <summary>
        /// Wraps OvenSocket and OvenCommandInterface behind one object. Open must succeed before
        /// any other call, because each method dereferences the command interface that Open
        /// creates.
        /// </summary>
        IPAddress ovenIP;
        int iPort;

        OvenSocket ovenSocket;
        OvenCommandInterface ovenCmdInterface;

        private bool m_bOpened;



        public OvenInterface()
        {
        }

        /// <summary>
        /// IsOpened()
        /// </summary>
        public bool IsOpened()
        {
            return m_bOpened;
        }

        /// <summary>
        /// Open(IPAddress ipaddress, int port)
        /// </summary>
        /// <param name="ipaddress"></param>
        /// <param name="port"></param>
        public string Open(IPAddress ipaddress, int port)
        {
            ovenIP = ipaddress;
            iPort = port;
            m_bOpened = false;
            // An existing socket is reused even when a different address or port is passed.
            // Close() clears it so the next Open builds a new socket.
            if (ovenSocket == null)
                ovenSocket = new OvenSocket(ovenIP.ToString(), iPort);
            // The command interface is rebuilt on every Open so that it always points at the
            // current socket.
            ovenCmdInterface = new OvenCommandInterface(ovenSocket);
            string retMessage = string.Empty;
            retMessage = ovenSocket.Connect() ? OvenErrorMessage.msgConnectSuccess : string.Empty;
            if (retMessage == OvenErrorMessage.msgConnectSuccess)
            {
                // The chamber is configured only on a successful connect. The result of SetupOven
                // is ignored, so a failure during setup does not change what Open returns.
                SetupOven();
                m_bOpened = true;
            }
            // A failed connect returns an empty message and leaves IsOpened() false.
            return retMessage;
           
        }

        public void Close()
        {
            // Throws if Open was never called or Close was already called, because ovenSocket is
            // then null.
            ovenSocket.CloseSocket();
            ovenSocket = null;
            m_bOpened = false;
        }

        /// <summary>
        /// Startup sequence: options, final temperature 65, ramp rate 2, then manual run mode. Run
        /// mode is sent last so the targets are already in place when the chamber starts. Returns 1
        /// on success and -1 if any send throws a SystemException.
        /// </summary>
        private int SetupOven()
        {
            try
            {
                ovenCmdInterface.OvenOptions(",,,N");
                ovenCmdInterface.SetFinalTemperature(65);
                ovenCmdInterface.RampTemperature(2);
                ovenCmdInterface.RunOvenManualMode();
                return 1;
            }
            catch (SystemException err)
            {
                return -1;
            }

        }

       
        /// <summary>
        /// GetOvenInfo()
        /// </summary>
        public string GetOvenInfo()
        {
            return ovenCmdInterface.GetOvenInfo();
        }

        /// <summary>
        /// GetCurrentTemperature()
        /// </summary>
        public float GetCurrentTemperature()
        {
            return ovenCmdInterface.GetCurrentTemperature();
        }

        /// <summary>
        /// GetFinalTemperature()
        /// </summary>
        public float GetFinalTemperature()
        {
            return ovenCmdInterface.GetFinalTemperature();
        }

        /// <summary>
        /// SetFinalTemperature(int iTemp)
        /// </summary>
        /// <param name="iTemp"></param>
        public void SetFinalTemperature(int iTemp)
        {
            ovenCmdInterface.SetFinalTemperature(iTemp);
        }

        /// <summary>
        /// SetTemperature(int iTemp)
        /// </summary>
        /// <param name="iTemp"></param>
        public void SetTemperature(int iTemp)
        {
            ovenCmdInterface.SetTemperature(iTemp);
        }

        /// <summary>
        /// RampTemperature(float increaseRate)
        /// </summary>
        /// <param name="increaseRate"></param>
        public void RampTemperature(float increaseRate)
        {
            ovenCmdInterface.RampTemperature(increaseRate);
        }

        /// <summary>
        /// RunOvenManualMode()
        /// </summary>
        public void RunOvenManualMode()
        {
            ovenCmdInterface.RunOvenManualMode();
        }

        /// <summary>
        /// GetOvenStatus()
        /// </summary>
        public string GetOvenStatus()
        {
            return ovenCmdInterface.GetOvenStatus();
        }

        /// <summary>
        /// To stop the oven.
        /// </summary>
        public void StopOven()
        {
            ovenCmdInterface.StopOven();
        }

        /// <summary>
        /// HoldOven()
        /// </summary>
        public void HoldOven()
        {
            ovenCmdInterface.HoldOven();
        }

        /// <summary>
        /// ResumeOven()
        /// </summary>
        public void ResumeOven()
        {
            ovenCmdInterface.ResumeOven();
        }

        /// <summary>
        /// DeviateOven()
        /// </summary>
        public void DeviateOven()
        {
            ovenCmdInterface.DeviateOven();
        }

    }
}
