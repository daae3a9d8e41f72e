/*
 * Drives an oven over a socket from a single background worker thread that takes messages one at a
 * time from a blocking queue. Public calls and timer callbacks only post messages; the worker
 * connects, splits an executed script on ';' into tokens and runs them in order. Each RAMP or SET
 * token ramps toward a target and is checked each minute; each SOAK token first reaches its
 * target, then holds it for a set number of minutes. Overshoot or a stalled temperature aborts,
 * which drains the queue and disconnects. Connect must succeed before ExecuteCommand has any
 * effect.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;

using SolraRel.Classes.OvenManager;

namespace SolraRel.Classes
{
    /// <summary>
    /// Singleton controller: one instance owns the socket, the command interface, the queue and the
    /// worker thread created in the constructor.
    /// </summary>
    public class OvenController : SingletonBase<OvenController>, IDisposable
    {
        /// <summary>
        /// Timer periods are in milliseconds, so MINUTE is 60 seconds; the ramp and soak-monitor
        /// timers fire once per MINUTE.
        /// </summary>
        const int MINUTE = 60000;
        const int SEC = 1000;
        /// <summary>
        /// Stall limit used by ProcessMonitorTimeout: the ramp aborts once sameTempItr exceeds this
        /// value, i.e. on the seventh stalled check in a row.
        /// </summary>
        const int RETRYCOUNT = 5;

        bool disposed = false;
        /// <summary>
        /// Taken by the worker thread for its whole life; nothing else locks it.
        /// </summary>
        readonly object lockObject = new object();
        
        OvenSocket ovenSocket = null;
        OvenCommandInterface ovenInterface = null;

        /// <summary>
        /// Every state change goes through this queue so oven I/O happens only on the worker
        /// thread, in the order the messages were posted.
        /// </summary>
        BlockingCollection<OvenControllerMsg> MsgQueue = null;
        Thread workerThread = null;

        /// <summary>
        /// Checked only after Take returns, so clearing it stops the worker only once another
        /// message arrives.
        /// </summary>
        bool mThreadMustRun;

        /// <summary>
        /// Each timer callback only posts a message; the Stop methods disable and dispose these
        /// timers.
        /// </summary>
        System.Threading.Timer SoakMoniterTimer;
        System.Threading.Timer SoakTimer;
        System.Threading.Timer RampTimer;

        /// <summary>
        /// Written by the worker and read by the public getters on other threads, hence volatile.
        /// </summary>
        volatile float CurrentOvenTemperature = 0;
        volatile float FinalOvenTemperature = -15;

        volatile float PrevTemperature = 0;
        
        /// <summary>
        /// Count of consecutive monitor checks where the distance to target changed by less than
        /// one degree; reset when it changes by a degree or more.
        /// </summary>
        int sameTempItr = 0;
        /// <summary>
        /// Absolute distance between final and current temperature at the last check; below 1 the
        /// target counts as reached.
        /// </summary>
        volatile float TemperatureDifference = 0;
        volatile float PrevTemperatureDifference = 0;

        /// <summary>
        /// Set by FindRampDirection when a ramp starts; decides which side of the target counts as
        /// an overshoot.
        /// </summary>
        bool isPositiveRamp = true;
        /// <summary>
        /// True until the first monitor check of a ramp, which only records the baseline distance.
        /// </summary>
        volatile bool iSFirstTimeWhileRamping = true;

        int CurrentFinalTemperature = 0;
        string strExecCompleteCommand = string.Empty;

        /// <summary>
        /// Token being run now; kept so a SOAK that had to ramp first can be resumed from
        /// ProcessMonitorTimeout.
        /// </summary>
        string strExecCommandToken = string.Empty;

        /// <summary>
        /// Tokens from the last executed script and the index of the next one to run.
        /// </summary>
        string[] strCommands;
        int CurrentCommandItr = 0;

        OvenState ovenState = null;

        /// <summary>
        /// Connect waits on this until the worker has handled the CONNECT message.
        /// </summary>
        public OvenEventBase OvenConnectEvent;

        /// <summary>
        /// Raised on the worker thread, so handlers that touch UI must marshal to their own thread.
        /// </summary>
        public event TemperatureEventHandler NotifyTemperature;

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern void OutputDebugString(string message);
        /// <summary>
        /// Calls to this method are removed by the compiler in builds without DEBUG defined.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        public void OvenDebugString(string str)
        {
            OvenController.OutputDebugString(str);
        }

        /// <summary>
        /// Starts the worker at construction; as a background thread it does not keep the process
        /// alive.
        /// </summary>
        public OvenController()
        {
            MsgQueue = new BlockingCollection<OvenControllerMsg>();
            ovenState = new OvenState();
            OvenConnectEvent = new OvenEventBase(true); //Manual Event is used to 
            mThreadMustRun = true;
            workerThread = new Thread(new ThreadStart(OvenControllerThread));
            workerThread.IsBackground = true;
            workerThread.Start();
        }

        /// <summary>
        /// Shows the dialog on its own thread so the modal box does not block the worker loop that
        /// calls this.
        /// </summary>
        public void ShowMessageBox(string strMsg)
        {
            Thread ExceptionMessage = new Thread(
                delegate()
                {
                    MessageBox.Show(strMsg,
                        "SolraRel - OvenController",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                   );
            ExceptionMessage.Start();
        }

        /// <summary>
        /// Blocking call: posts a CONNECT message and waits until the worker signals completion,
        /// then reports success only if the state ended as CONNECTED. If the state was not
        /// DISCONNECTED on entry, nothing is posted and the result depends only on the current
        /// state.
        /// </summary>
        public bool Connect(string IPAddress, int Port)
        {
            bool bReturn = false;
            
            try
            {
                if (ovenState.State == OvenControllerState.DISCONNECTED)
                {
                    //Create a socket connection and Send the Connect Message Event to Post Event
                    ConnectMessage ConnectMsg = new ConnectMessage(IPAddress, Port);

                    MsgQueue.Add(ConnectMsg);

                    // Released by the worker after ProcessConnectMessage, or by the worker's catch
                    // block if connecting threw.
                    OvenConnectEvent.Wait();
                }
            }
            catch (System.ObjectDisposedException /*ode*/)
            {
                return false;
            }
            catch (System.InvalidOperationException /*ioe*/)
            {
                return false;
            }
            catch (System.Exception)
            {
            }
            finally
            {
                // Any result other than CONNECTED, including a rejected oven or a queue exception,
                // resets the state, disposes the socket and shows an error.
                if (ovenState.State == OvenControllerState.CONNECTED)
                {
                    bReturn = true;
                }
                else
                {
                    ovenState.State = OvenControllerState.DISCONNECTED;
                    ovenSocket.Dispose();
                    bReturn = false;
                    MessageBox.Show("Not able to connect to Oven", "SolraRel - OvenController", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }


            return bReturn;
        }

        /// <summary>
        /// Only posts the request; the worker does the actual shutdown later, so the return value
        /// says the message was queued, not that the oven is disconnected.
        /// </summary>
        public bool Disconnect()
        {
            try
            {
                if (ovenState.State != OvenControllerState.DISCONNECTED)
                {
                    //Post the Event Message
                    DisconnectMessage disconnectMessage = new DisconnectMessage();
                    MsgQueue.Add(disconnectMessage);
                }
            }
            catch (System.ObjectDisposedException /*ode*/)
            {
                return false;
            }
            catch (System.InvalidOperationException /*ioe*/)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Timers are stopped here on the caller's thread so no further timer messages are queued
        /// behind the abort; the worker then drains the queue and posts a disconnect.
        /// </summary>
        public void Abort()
        {
            try
            {
                if (ovenState.State != OvenControllerState.DISCONNECTED)
                {
                    StopRampTimer();
                    StopSoakTimer();

                    //Post the Event Message
                    AbortMessage abortMessage = new AbortMessage();
                    MsgQueue.Add(abortMessage);
                }
            }
            catch (System.ObjectDisposedException /*ode*/)
            {
                return;
            }
            catch (System.InvalidOperationException /*ioe*/)
            {
                return;
            }

        }

        /// <summary>
        /// Queues the whole script string; the worker ignores it unless the state is exactly
        /// CONNECTED, i.e. idle, so a script sent while another is running is dropped.
        /// </summary>
        public bool ExecuteCommand(string strCommand)
        {
            try
            {
                ExecuteMessage executeMessage = new ExecuteMessage(strCommand);
                MsgQueue.Add(executeMessage);
            }
            catch (System.ObjectDisposedException /*ode*/)
            {
                // If the queue was disposed or completed, the controller is torn down the same way
                // as a failed run.
                Abort();
                return false;
            }
            catch (System.InvalidOperationException /*ioe*/)
            {
                Abort();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Called each minute while soaking: reads both temperatures and reports them to listeners;
        /// read errors are ignored so a soak is not interrupted by one failed poll.
        /// </summary>
        private void ProcessMonitorSoakCommandMessage()
        {
             try
             {
                 CurrentOvenTemperature = ovenInterface.GetCurrentTemperature();
                 FinalOvenTemperature = ovenInterface.GetFinalTemperature();
                 TemperatureEventArgs e = new TemperatureEventArgs(CurrentOvenTemperature,
                                                                    FinalOvenTemperature);
                 if (NotifyTemperature != null) NotifyTemperature(this, e);
             }
             catch (System.Exception)
             {
             }

            
        }
        /// <summary>
        /// Moves the script forward by queueing a message instead of recursing, so each token is
        /// handled as a separate step of the worker loop.
        /// </summary>
        private void ProcessNextCommand()
        {
            try
            {
                CommandMessage processNextCommandMessage = new CommandMessage();
                MsgQueue.Add(processNextCommandMessage);
            }
            catch (System.ObjectDisposedException /*ode*/)
            {
            }
            catch (System.InvalidOperationException /*ioe*/)
            {
            }
        }
        /// <summary>
        /// Used by the worker and by Close to request shutdown through the queue, so the socket is
        /// closed only on the worker thread.
        /// </summary>
        private bool sendDisconnectMessage()
        {
            //Post the Event Message
            try
            {
                if (ovenState.State != OvenControllerState.DISCONNECTED)
                {
                    DisconnectMessage disconnectMessage = new DisconnectMessage();
                    MsgQueue.Add(disconnectMessage);
                }
            }
            catch (System.ObjectDisposedException /*ode*/)
            {
                return false;
            }
            catch (System.InvalidOperationException /*ioe*/)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Token format is comma-separated with the rate at index 1 and the target at index 2, e.g.
        /// "RAMP,2,100" ramps at rate 2 toward 100. The oven is stopped, given the new target and
        /// restarted in manual mode before the rate is set.
        /// </summary>
        private void RampOven(string ovenCommand)
        {
            try
            {
                ovenInterface.StopOven();
                string[] rampCommand = ovenCommand.Split(',');

                // The target must parse as an integer; text such as "100.5" throws and ends in
                // Abort.
                CurrentFinalTemperature = Convert.ToInt32(rampCommand[2]);

                ovenInterface.SetFinalTemperature(CurrentFinalTemperature);
                ovenInterface.SetTemperature(CurrentFinalTemperature);

                ovenInterface.RunOvenManualMode();

                // RAMP tokens use their own rate, parsed culture-invariantly; SET tokens, and SOAK
                // tokens that must first reach their target, use rate 4.
                if (ovenCommand.Contains("RAMP"))
                {
                    string rampMessage = "Ramping Rate is -" + rampCommand[1];
                    ovenInterface.RampTemperature(Convert.ToSingle(rampCommand[1], System.Globalization.CultureInfo.InvariantCulture));
                }
                else if (ovenCommand.Contains("SET") || ovenCommand.Contains("SOAK"))
                {
                    ovenInterface.RampTemperature(4); //Fastest Ramp Rate
                }
                //Start a Timer in separate thread for every minute that expires sent monitor timeout message
                //till in the Process Monitor Timeout we check if we reached the temparature target 
                //at that time goto process next command
                
                PrevTemperature = ovenInterface.GetCurrentTemperature();

                // First check comes one MINUTE after the ramp starts and then every MINUTE until
                // StopRampTimer.
                RampTimer = new System.Threading.Timer(new System.Threading.TimerCallback(Ramp_Timer_Elapsed),
                                                 "Ramp_Elapsed",
                                                 OvenController.MINUTE,
                                                 OvenController.MINUTE
                                                );

                //initialise the static information for Ramping Oven
                CurrentOvenTemperature = ovenInterface.GetCurrentTemperature();
                FinalOvenTemperature = ovenInterface.GetFinalTemperature();

                // Baseline for the monitor, e.g. final 100 and current 25 gives 75;
                // PrevTemperatureDifference is reset so the first check only stores a baseline.
                TemperatureDifference = Math.Abs(FinalOvenTemperature - CurrentOvenTemperature);
                PrevTemperatureDifference = 0;

                iSFirstTimeWhileRamping = true;
                sameTempItr = 0;
                // Must run after the temperatures above are read, since the direction is computed
                // from them.
                isPositiveRamp = FindRampDirection();
            }
            catch (System.Exception)
            {
                // Any failure while setting up the ramp ends the script and disconnects.
                Abort();
                ShowMessageBox("Exception in RAMP OVEN-- Please run the script again");
            }
        }
        /// <summary>
        /// Same token layout as a ramp, but index 1 is the soak time in minutes, e.g. "SOAK,30,100"
        /// holds 100 for 30 × 60000 = 1,800,000 ms. Minutes above 35791 do not fit in the int
        /// millisecond count.
        /// </summary>
        private void SoakOven(string ovenCommand)
        {
            try
            {
                string[] soakCommand = ovenCommand.Split(',');
                float currentTemperature = ovenInterface.GetCurrentTemperature();
                string msg = "The current temperature is " + currentTemperature.ToString();
                // Set before any branch so that, if a ramp is needed first, ProcessMonitorTimeout
                // sees SOAKING and calls back into SoakOven when the target is reached.
                ovenState.State = OvenControllerState.SOAKING;

                // Within one degree of the target the soak starts right away, e.g. current 99.4
                // with target 100 gives 0.6.
                if (Math.Abs(currentTemperature - Convert.ToSingle(soakCommand[2])) <= 1)
                {
                    // Fires once the soak time has passed; its period equals the soak time, but
                    // SOAK_TIMEOUT handling stops it on the first firing.
                    SoakTimer = new System.Threading.Timer(new System.Threading.TimerCallback(Soak_Timer_Elapsed),
                                                             "Soak_Elapsed",
                                                             Convert.ToInt32(soakCommand[1]) * OvenController.MINUTE,
                                                             Convert.ToInt32(soakCommand[1]) * OvenController.MINUTE
                                                            );

                    SoakMoniterTimer = new System.Threading.Timer(new System.Threading.TimerCallback(Soak_Moniter_Timer_Elapsed),
                                                                "Soak_Monitor_Elapsed",
                                                                OvenController.MINUTE,
                                                                OvenController.MINUTE
                                                               );
                }
                else
                {
                    // Too far from the target: ramp there first at the fixed rate; the ramp
                    // monitor later calls SoakOven again with the same token.
                    RampOven(ovenCommand);
                }
            }
            catch (System.Exception)
            {
                Abort();
                ShowMessageBox("Exception in SOAK OVEN-- Please run the script again");
            }
        }
        //Create a Timer to soak_complete the oven
        private void Soak_Timer_Elapsed(object data)
        {
            // Runs on a thread-pool thread, so it only queues a message and leaves the oven work
            // to the worker.
            SoakDoneMessage soakDoneMessage = new SoakDoneMessage();
            MsgQueue.Add(soakDoneMessage);
        }

        private void Soak_Moniter_Timer_Elapsed(object data)
        {
            // Posted every minute while soaking; handled by ProcessMonitorSoakCommandMessage to
            // report temperatures.
            SoakMonitorMessage monitorSoakMessage = new SoakMonitorMessage();
            MsgQueue.Add(monitorSoakMessage);
        }
        //Create a Timer that expires every one minute to check if we are ramping properly
        private void Ramp_Timer_Elapsed(object data)
        {
            // Queued every minute during a ramp or pre-soak ramp; the worker checks progress in
            // ProcessMonitorTimeout.
            RampElapsedMessage rampElapsedMessage = new RampElapsedMessage();
            MsgQueue.Add(rampElapsedMessage);
        }

        /// <summary>
        /// Runs on the worker. Leaves the state CONNECTED only if the socket connects and the
        /// oven's info string contains "3800"; otherwise the state stays or returns to
        /// DISCONNECTED, which Connect reports as failure.
        /// </summary>
        private void ProcessConnectMessage(OvenControllerMsg OvenMsg)
        {
            if (ovenState.State == OvenControllerState.DISCONNECTED)
            {
                ConnectMessage ConnectMsg = (ConnectMessage)OvenMsg;

                ovenSocket = new OvenSocket(ConnectMsg.IPAddress, ConnectMsg.Port);
                // Socket failures reported later go through AbortHandler, which aborts the running
                // script.
                ovenSocket.NotifySocketAbort += new OvenAbortEventHandler(AbortHandler);

                if (ovenSocket.Connect())
                {
                    PrevTemperature = 0.0f;
                    ovenInterface = new OvenCommandInterface(ovenSocket);
                    ovenState.State = OvenControllerState.CONNECTED;
                    //Test if its a 3800 boateaster
                    string InfoString = ovenInterface.GetOvenInfo();
                    // State is set to CONNECTED before this query so it can be reset if the oven
                    // is rejected.
                    if (!InfoString.Contains("3800"))
                    {
                        //Diconnect
                        ovenState.State = OvenControllerState.DISCONNECTED;
                        ovenSocket.Dispose();
                        return;
                    }
                    // Brings an accepted oven to a known state: stopped, initialised, then in
                    // manual mode, the mode RampOven later uses.
                    ovenInterface.StopOven();
                    ovenInterface.InitOven();
                    ovenInterface.RunOvenManualMode();
                }
            }
        }

        /// <summary>
        /// Full shutdown on the worker: timers first so no new messages arrive, then stop the oven
        /// and close the socket, then mark DISCONNECTED. Errors are ignored so the state and queue
        /// are still cleared where possible.
        /// </summary>
        private void ProcessDisconnectMessage()
        {
            try
            {
                StopRampTimer();
                StopSoakTimer();
                StopSoakMonitorTimer();

                //The current Iteration to be processed
                CurrentCommandItr = 0;

                // A connect that failed before its socket was created leaves ovenSocket null, so
                // there is nothing to stop.
                if (ovenSocket != null)
                {
                    //Stop the Oven and Switch off the connection
                    ovenInterface.StopOven();
                    ovenSocket.CloseSocket();
                    ovenSocket.Dispose();
                }
                ovenState.State = OvenControllerState.DISCONNECTED;

                // Drops whatever was queued for the old session, such as late timer messages or a
                // pending command.
                while (MsgQueue.Count > 0)
                {
                    OvenControllerMsg omsg = MsgQueue.Take();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true when the oven must heat, i.e. current is below final, e.g. final 100,
        /// current 25 gives true; final -15, current 20 gives false. When current equals final, the
        /// result is true for a negative final and false otherwise.
        /// </summary>
        private bool FindRampDirection()
        {
            bool isPosivite = false;

            if (FinalOvenTemperature < 0)
            {
                if (CurrentOvenTemperature >= 0)
                    isPosivite = false;
                else if (CurrentOvenTemperature > FinalOvenTemperature)
                    isPosivite = false;
                else
                    isPosivite = true;
            }
            else if (FinalOvenTemperature >= 0)
            {
                if (CurrentOvenTemperature < 0)
                    isPosivite = true;
                else if (CurrentOvenTemperature < FinalOvenTemperature)
                    isPosivite = true;
                else
                    isPosivite = false;
            }
            return isPosivite;
        }
        
        /// <summary>
        /// Per-minute check during a ramp. It first re-runs manual mode if the status is not 16. It
        /// then reads and reports both temperatures, aborts on an overshoot of more than one degree
        /// or on a stall, and when within one degree either moves to the next token or starts the
        /// soak.
        /// </summary>
        private void ProcessMonitorTimeout()
        {
            try
            {
                if ((ovenState.State == OvenControllerState.RAMPING)
                    || (ovenState.State == OvenControllerState.SOAKING))
                {
                    string Status = ovenInterface.GetOvenStatus();
                    // The status must be numeric text; anything Convert.ToInt16 cannot parse
                    // throws and lands in the general catch, which aborts.
                    if ((Convert.ToInt16(Status) != 16))
                    {
                        string m = "The status of oven controller is " + Status;
                        ShowMessageBox(m);
                        ovenInterface.RunOvenManualMode();
                    }

                    CurrentOvenTemperature = ovenInterface.GetCurrentTemperature();
                    FinalOvenTemperature = ovenInterface.GetFinalTemperature();

                    TemperatureDifference = Math.Abs(FinalOvenTemperature - CurrentOvenTemperature);
                    TemperatureEventArgs e = new TemperatureEventArgs(CurrentOvenTemperature, 
                                                                        FinalOvenTemperature);

                    if (NotifyTemperature != null) NotifyTemperature(this, e);

                    //Added if Oven Controller In RAMPING in positive direction
                    //should not cross Final If Crossed raise an exception
                    //The reason it was taking us in OverLimit state
                    //Added check to remove it.
                    if ((isPositiveRamp && (CurrentOvenTemperature > FinalOvenTemperature))
                        && (Math.Abs(CurrentOvenTemperature - FinalOvenTemperature) > 1) )
                    {
                        // Overshoot test example: positive ramp to 100, reading 101.5 is 1.5 past
                        // the target and throws; a reading of 100.8 is tolerated.
                        throw new OvenControllerNotRampingException
                            ("Oven Controller in Ramping in positive direction and not Ramping appropriately");
                    }

                    if ((!isPositiveRamp && (CurrentOvenTemperature < FinalOvenTemperature))
                        && (Math.Abs(CurrentOvenTemperature - FinalOvenTemperature) > 1))
                    {
                        throw new OvenControllerNotRampingException
                            ("Oven Controller in Ramping in negative direction and not Ramping appropriately");
                    }

                    // Example: a baseline distance of 40 is followed by 39.5, a change of 0.5, so
                    // that check counts as stalled; 38 would reset the count and become the new
                    // baseline.
                    if (TemperatureDifference >= 1)
                    {
                        if (iSFirstTimeWhileRamping)
                        {
                            iSFirstTimeWhileRamping = false;
                            PrevTemperatureDifference = TemperatureDifference;
                        }
                        else
                        {
                            if ((Math.Abs(TemperatureDifference - PrevTemperatureDifference) >= 0)
                            && (Math.Abs(TemperatureDifference - PrevTemperatureDifference) < 1))
                            {
                                // Aborts only after six stalled checks have already been counted,
                                // so the seventh stalled minute in a row throws.
                                if (sameTempItr > RETRYCOUNT)
                                {
                                    throw new OvenControllerNotRampingException("Oven Controller is not Ramping appropriately");
                                }
                                sameTempItr++;
                            }
                            else
                            {
                                sameTempItr = 0;
                                PrevTemperatureDifference = TemperatureDifference;
                            }

                        }
                    }
                    else
                    {
                        //reched the temperarture
                        StopRampTimer();
                        // Reaching the target ends a RAMP or SET token; for a SOAK token it only
                        // ends the lead-in ramp, and SoakOven now finds the oven within a degree
                        // and starts the soak timers.
                        if (ovenState.State == OvenControllerState.RAMPING)
                        {
                            ovenState.State = OvenControllerState.PROCESS_COMMAND;
                            ProcessNextCommand();
                        }
                        else if (ovenState.State == OvenControllerState.SOAKING)
                        {
                            SoakOven(strExecCommandToken);
                        }
                    }
                }
            }
            catch(OvenControllerNotRampingException e)
            {
                // Abort stops the timers and queues the abort behind this message, so the
                // disconnect happens on a later pass of the loop.
                Abort();
                //send the Exception Description to Script
                ShowMessageBox(e.Message);
            }
            catch (System.Exception)
            {
                Abort();
            }
        }

        /// <summary>
        /// Worker loop: blocks on Take and dispatches by message type; every oven call happens
        /// here. The try wraps the whole loop, so an exception escaping a handler stops all timers
        /// and ends this thread, and queued messages are no longer processed.
        /// </summary>
        private void OvenControllerThread()
        {
            OvenControllerMsg message = null;
            try
            {
                lock (lockObject)
                {
                    message = null;

                    while (mThreadMustRun)
                    {
                        message = null;

                        // Blocks until a message is queued; this is also the only point where
                        // mThreadMustRun is rechecked.
                        message = MsgQueue.Take();

                        if (message != null)
                        {
                            switch (message.CmdMessage)
                            {
                                case CommandType.DISCONNECT:
                                    // Disconnect and abort are ignored once already disconnected,
                                    // so duplicate requests do nothing.
                                    if (ovenState.State == OvenControllerState.DISCONNECTED)
                                        break;
                                    ProcessDisconnectMessage();
                                    break;
                                case CommandType.ABORT:
                                    if (ovenState.State == OvenControllerState.DISCONNECTED)
                                        break;
                                    // Discards everything queued behind the abort, including
                                    // pending commands and timer messages, before posting the
                                    // disconnect.
                                    while (MsgQueue.Count > 0)
                                    {
                                        //take the message whatever is there in the message 
                                        message = MsgQueue.Take();
                                    }
                                    //Post the DisConnect Message
                                    sendDisconnectMessage();
                                    break;
                                case CommandType.CONNECT:
                                    ProcessConnectMessage(message);
                                    // Signalled whether or not the connect succeeded, so the
                                    // thread blocked in Connect always resumes when this case
                                    // returns normally.
                                    OvenConnectEvent.Complete();
                                    break;
                                case CommandType.EXECUTE:
                                    ExecuteMessage execMsg = (ExecuteMessage)message;
                                    // Only an idle, connected controller starts a script; the
                                    // CONNECTED state is what ProcessNextCommandMessage restores
                                    // at the end of a script.
                                    if (ovenState.State != OvenControllerState.CONNECTED)
                                        break;
                                    strExecCompleteCommand = execMsg.strCompleteCommand;
                                    // An empty token, e.g. after a trailing ';', matches no
                                    // keyword and is skipped by ProcessNextCommandMessage.
                                    strCommands = strExecCompleteCommand.Split(';');
                                    CurrentCommandItr = 0;//Set Current Command to be Executed
                                    ovenState.State = OvenControllerState.PROCESS_COMMAND;
                                    ProcessNextCommand();
                                    break;
                                case CommandType.PROCESS_NEXT_CMD:
                                    ProcessNextCommandMessage();
                                    break;
                                case CommandType.MONITOR_TIMOUT:
                                    // A ramp timer message left over after the state changed is
                                    // ignored here.
                                    if ((ovenState.State != OvenControllerState.RAMPING)
                                        && (ovenState.State != OvenControllerState.SOAKING))
                                    {
                                        break;
                                    }
                                    ProcessMonitorTimeout();
                                    break;
                                case CommandType.SOAK_TIMEOUT:
                                    // Only a soak still in progress advances the script; otherwise
                                    // the timers are just stopped.
                                    if (ovenState.State == OvenControllerState.SOAKING)
                                    {
                                        StopSoakTimer();
                                        StopSoakMonitorTimer();
                                        //Process Next Command
                                        ovenState.State = OvenControllerState.PROCESS_COMMAND;
                                        ProcessNextCommand();
                                    }
                                    else
                                    {
                                        StopSoakTimer();
                                        StopSoakMonitorTimer();
                                    }
                                    break;
                                case CommandType.MONITOR_SOAK_TIMOUT:
                                    // Handled in any state; its errors are caught inside the
                                    // method.
                                    ProcessMonitorSoakCommandMessage();
                                    break;
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // Shutdown path of the worker: timers are stopped so they do not keep queueing
                // messages nobody will take.
                StopSoakTimer();
                StopRampTimer();
                StopSoakMonitorTimer();

                // Releases a caller blocked in Connect if connecting was what failed.
                if (message != null && message.CmdMessage == CommandType.CONNECT)
                {
                    OvenConnectEvent.Complete();
                }

                ShowMessageBox("Exception in Oven Controller -- Please close SolraRel and Start Again");
            }

        }

        /// <summary>
        /// Runs one token from strCommands. Past the last token the state goes back to CONNECTED,
        /// which IsCommandExecutionCompleted reports. A token containing RAMP or SET ramps, one
        /// containing SOAK soaks, and anything else is skipped.
        /// </summary>
        private void ProcessNextCommandMessage()
        {
            if (ovenState.State == OvenControllerState.PROCESS_COMMAND)
            {
                // Example: with three tokens the indexes are 0 to 2, so at CurrentCommandItr 3 the
                // check 2 < 3 ends the script.
                if (strCommands.Length - 1 < CurrentCommandItr)
                {
                    ovenState.State = OvenControllerState.CONNECTED;
                    return;
                }
                strExecCommandToken = strCommands[CurrentCommandItr];
                CurrentCommandItr++;

                // Matching is by substring and RAMP/SET are checked first, so a token containing
                // both SET and SOAK runs as a ramp.
                if (strExecCommandToken.Contains("RAMP") || strExecCommandToken.Contains("SET"))
                {
                    ovenState.State = OvenControllerState.RAMPING;
                    RampOven(strExecCommandToken);
                }
                else if (strExecCommandToken.Contains("SOAK"))
                {
                    ovenState.State = OvenControllerState.SOAKING;
                    SoakOven(strExecCommandToken);
                }
                else
                {
                    // Unrecognised tokens are skipped by queueing the next step.
                    ProcessNextCommand();
                }
            }
        }

        /// <summary>
        /// Raised by the socket on its own terms; aborting here stops the timers and disconnects
        /// through the queue.
        /// </summary>
        private void AbortHandler(object sender, System.EventArgs e)
        {
           
            Abort();
            ShowMessageBox("Socket is either disconnected or not responding");
        }

        /// <summary>
        /// Change(-1, -1) disables the timer before it is disposed so no further callbacks are
        /// scheduled; a timer already disposed is ignored.
        /// </summary>
        private void StopRampTimer()
        {
            //if the Timer was active cancel it, in appropriate condition for eg abort condition
            //where we dont want the timer to elapse in its part we dont have the information 
            try
            {
                if (RampTimer != null)
                {
                    RampTimer.Change(-1, -1);
                    RampTimer.Dispose();
                }
            }
            catch (System.ObjectDisposedException /*ode*/)
            {
                
            }
        }

        private void StopSoakTimer()
        {
            try
            {
                if (SoakTimer != null)
                {
                    SoakTimer.Change(-1, -1);
                    SoakTimer.Dispose();
                }
            }
            catch (System.ObjectDisposedException /*ode*/)
            {

            }
        }

        private void StopSoakMonitorTimer()
        {
            try
            {
                if (SoakMoniterTimer != null)
                {
                    SoakMoniterTimer.Change(-1, -1);
                    SoakMoniterTimer.Dispose();
                }
            }
            catch (System.ObjectDisposedException /*ode*/)
            {

            }
        }
        /// <summary>
        /// True once a script has run to its end or no script has been started since connecting.
        /// </summary>
        public bool IsCommandExecutionCompleted()
        {
            return (ovenState.State == OvenControllerState.CONNECTED);
        }

        /// <summary>
        /// True after an abort, a disconnect or a failed connect, all of which end in DISCONNECTED.
        /// </summary>
        public bool IsCommandExecutionAborted()
        {
            return (ovenState.State == OvenControllerState.DISCONNECTED);
        }

        /// <summary>
        /// Returns the last value read by the worker, not a fresh reading from the oven.
        /// </summary>
        public float GetCurrentOvenTemperature()
        {
            return CurrentOvenTemperature;
        }
        public float GetFinalOvenTemperature()
        {
            return FinalOvenTemperature;
        }

        #region IDisposable Members

        /// <summary>
        /// Stops the worker loop and, if connected, queues a disconnect.
        /// </summary>
        public void Dispose()
        {
            // Dispose() calls Dispose(true)
            Dispose(true);
            // Take yourself off the Finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both the Dispose call and the finalizer route here; the disposed flag makes a second
        /// call do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.

            //Disposing Oven Controller is equivalent to calling exit at any given point of time
            //as Oven is not gettting closed

            if (!this.disposed)
            {
                // Cleared before the disconnect is queued, so the worker exits its loop after
                // handling that message.
                mThreadMustRun = false;
                Close();

                // Note disposing has been done.
                disposed = true;
            }
        }

        /// <summary>
        /// The finalizer runs on the finalizer thread and can only post to the queue, as Dispose
        /// does.
        /// </summary>
        ~OvenController()
        {
            // Do not re-create Dispose clean-up code here.
            // Finalization queue should not have elements
            Dispose(false);
        }

        /// <summary>
        /// Returns true only when a disconnect was queued; the shutdown itself happens later on the
        /// worker.
        /// </summary>
        public bool Close()
        {
            if (ovenState.State != OvenControllerState.DISCONNECTED)
            {
                sendDisconnectMessage();
                return true;
            }
            return false;
        }

        #endregion
    }
    /// <summary>
    /// Thrown inside ProcessMonitorTimeout when a ramp overshoots or stalls; caught there, its
    /// message is shown and the script is aborted.
    /// </summary>
    public class OvenControllerNotRampingException : Exception
    {
        public OvenControllerNotRampingException()
        {
        }

        public OvenControllerNotRampingException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// The message is built with string.Format, so the format text must match the number of
        /// args given.
        /// </summary>
        public OvenControllerNotRampingException(string format, params object[] args)
            : base(string.Format(format, args))
        {
        }

        public OvenControllerNotRampingException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public OvenControllerNotRampingException(string format, Exception innerException, params object[] args)
            : base(string.Format(format, args), innerException)
        {
        }
    }

}
