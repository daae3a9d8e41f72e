/*
 * Defines an event-args type that can optionally make one thread wait until another marks the work
 * complete. It also defines a thin command layer that turns oven operations into
 * newline-terminated text commands sent over an OvenSocket. Queries go through Oven_Send_Receive
 * and return or parse the reply. Setters and control commands go through Oven_Send and read
 * nothing back. The command class keeps no state besides its socket, so the order of commands is
 * left to the caller.
 */
using System;

namespace SolraRel.Classes.OvenManager
{
    /// <summary>
    /// Carries a completion flag and, when built with synchronized set to true, an AutoResetEvent
    /// that lets one thread block in Wait until another calls Complete. Because the event is
    /// auto-reset, each Complete releases one Wait, and a Complete that comes first stays signaled
    /// until the next Wait consumes it.
    /// </summary>
    public class OvenEventBase : EventArgs, IDisposable
    {
        bool isComplete = false;
        /// <summary>
        /// Null unless the synchronized constructor was passed true, and set back to null by
        /// Dispose.
        /// </summary>
        System.Threading.AutoResetEvent syncEvent;

        public OvenEventBase()
        {
        }

        public OvenEventBase(bool synchronized)
        {
            if (synchronized)
            {
                syncEvent = new System.Threading.AutoResetEvent(false);
            }
        }

        public void Dispose()
        {
            syncEvent = null;
        }

        public bool IsComplete
        {
            get { return isComplete; }
            set { isComplete = value; }
        }

        /// <summary>
        /// An override must call this base method so that the signal is raised and the flag is set.
        /// </summary>
        public virtual void Complete()
        {
            if (syncEvent != null)
            {
                syncEvent.Set();
            }
            this.IsComplete = true;
        }

        /// <summary>
        /// Usable only on instances created with synchronized true and not yet disposed; otherwise
        /// syncEvent is null and this call throws a NullReferenceException.
        /// </summary>
        public void Wait()
        {
            syncEvent.WaitOne();
        }
    }

    class OvenCommandInterface
    {
        /// <summary>
        /// OvenCommandInterface(OvenSocket oSocket)
        /// </summary>
        /// <param name="oSocket"></param>
        OvenSocket ovenSocket;
        /// <summary>
        /// The socket is not checked here, so a null socket fails only when the first command is
        /// sent.
        /// </summary>
        public OvenCommandInterface(OvenSocket oSocket)
        {
            ovenSocket = oSocket;
        }

        /// <summary>
        /// GetOvenInfo()
        /// </summary>
        public string GetOvenInfo()
        {
            string strResult = string.Empty;
            // Returns the raw reply without parsing it.
            strResult = ovenSocket.Oven_Send_Receive("IDEN?\n");
            return strResult;
        }

        /// <summary>
        /// GetCurrentTemperature()
        /// </summary>
        public float GetCurrentTemperature()
        {
            string strResult = string.Empty;
            strResult = ovenSocket.Oven_Send_Receive("PVAR1?\n");
            // The reply must parse as a number in invariant format. An empty or non-numeric
            // reply makes Convert.ToSingle throw a FormatException.
            return Convert.ToSingle(strResult, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// GetFinalTemperature()
        /// </summary>
        public float GetFinalTemperature()
        {
            string strResult = string.Empty;
            strResult = ovenSocket.Oven_Send_Receive("FVAL1?\n");
            return Convert.ToSingle(strResult, System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// SetFinalTemperature(int iTemp)
        /// </summary>
        /// <param name="iTemp"></param>
        public void SetFinalTemperature(int iTemp)
        {
            String strCommand = string.Empty;
            // For example, SetFinalTemperature(65) sends "FVAL1,65\n", and no reply is read.
            strCommand = "FVAL1," + iTemp.ToString();
            strCommand += "\n";
            ovenSocket.Oven_Send(strCommand);

        }

        /// <summary>
        /// SetTemperature(int iTemp)
        /// </summary>
        /// <param name="iTemp"></param>
        public void SetTemperature(int iTemp)
        {
            String strCommand = string.Empty;
            strCommand = "setp1," + iTemp.ToString();
            strCommand += "\n";
            ovenSocket.Oven_Send(strCommand);

        }

        /// <summary>
        /// RampTemperature(float increaseRate)
        /// </summary>
        /// <param name="increaseRate"></param>
        public void RampTemperature(float increaseRate)
        {
            string strCommand = string.Empty;

            // The rate is formatted with the invariant culture, so 2.5 is always sent as
            // "MRMP1,2.5".
            strCommand = "MRMP1," + increaseRate.ToString(System.Globalization.CultureInfo.InvariantCulture);
            strCommand += "\n";

            ovenSocket.Oven_Send(strCommand);
        }

        /// <summary>
        /// RunOvenManualMode
        /// </summary>
        public void RunOvenManualMode()
        {
            string strCommand = "runm\n";
            ovenSocket.Oven_Send(strCommand);
        }

        /// <summary>
        /// GetOvenStatus()
        /// </summary>
        public string GetOvenStatus()
        {
            string strCommand = "STAT?\n";
            string strResult = string.Empty;
            strResult = ovenSocket.Oven_Send_Receive(strCommand);
            return strResult;
        }

        /// <summary>
        /// StopOven()
        /// </summary>
        public void StopOven()
        {
            string strCommand = "stop\n";
            ovenSocket.Oven_Send(strCommand);
        }

        /// <summary>
        /// InitOven()
        /// </summary>
        public void InitOven()
        {
            string strCommand = "INIT\n";
            ovenSocket.Oven_Send(strCommand);
            // After sending, the calling thread is blocked for 120000 ms, which is two minutes.
            System.Threading.Thread.Sleep(120000);
        }

        /// <summary>
        /// HoldOven()
        /// </summary>
        public void HoldOven()
        {
            string strCommand = "HOLD\n";
            ovenSocket.Oven_Send(strCommand);
        }

        /// <summary>
        /// ResumeOven()
        /// </summary>
        public void ResumeOven()
        {
            string strCommand = "RESM\n";
            ovenSocket.Oven_Send(strCommand);
        }

        /// <summary>
        /// DeviateOven()
        /// </summary>
        public void DeviateOven()
        {
            // Like every other command here, this string ends with a newline.
            string strCommand = "DEVN1,1\n";
            ovenSocket.Oven_Send(strCommand);
        }

        public void OvenOptions(string strOptions)
        {
            // No separator is added after "optn", so the caller supplies any leading comma:
            // passing ",,,N" sends "optn,,,N\n".
            string strCommand = "optn" + strOptions;
            strCommand += "\n";
            ovenSocket.Oven_Send(strCommand);
        }
    }
}
