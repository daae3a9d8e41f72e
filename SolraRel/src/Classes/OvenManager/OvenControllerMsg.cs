using System;

namespace SolraRel.Classes.OvenManager
{
    /// <summary>States of the oven controller's worker.</summary>
    public enum OvenControllerState
    {
        DISCONNECTED,
        CONNECTED,
        PROCESS_COMMAND,
        RAMPING,
        SOAKING
    }

    /// <summary>What a message to the oven controller's worker asks for.</summary>
    public enum CommandType
    {
        CONNECT,
        DISCONNECT,
        ABORT,
        EXECUTE,
        PROCESS_NEXT_CMD,
        MONITOR_TIMOUT,
        SOAK_TIMEOUT,
        MONITOR_SOAK_TIMOUT
    }

    /// <summary>A message queued to the oven controller's worker thread.</summary>
    public abstract class OvenControllerMsg
    {
        public readonly CommandType CmdMessage;

        protected OvenControllerMsg(CommandType cmdMessage)
        {
            CmdMessage = cmdMessage;
        }
    }

    /// <summary>Connect to the oven at IPAddress and Port.</summary>
    public class ConnectMessage : OvenControllerMsg
    {
        public readonly string IPAddress;
        public readonly int Port;

        public ConnectMessage(string ipAddress, int port)
            : base(CommandType.CONNECT)
        {
            IPAddress = ipAddress;
            Port = port;
        }
    }

    public class DisconnectMessage : OvenControllerMsg
    {
        public DisconnectMessage()
            : base(CommandType.DISCONNECT)
        {
        }
    }

    public class AbortMessage : OvenControllerMsg
    {
        public AbortMessage()
            : base(CommandType.ABORT)
        {
        }
    }

    /// <summary>Run a script of steps separated by ';', e.g. "RAMP,2,50;SOAK,30,50".</summary>
    public class ExecuteMessage : OvenControllerMsg
    {
        public readonly string strCompleteCommand;

        public ExecuteMessage(string completeCommand)
            : base(CommandType.EXECUTE)
        {
            strCompleteCommand = completeCommand;
        }
    }

    /// <summary>Go on with the script's next step.</summary>
    public class CommandMessage : OvenControllerMsg
    {
        public CommandMessage()
            : base(CommandType.PROCESS_NEXT_CMD)
        {
        }
    }

    /// <summary>The soak time of a step is over.</summary>
    public class SoakDoneMessage : OvenControllerMsg
    {
        public SoakDoneMessage()
            : base(CommandType.SOAK_TIMEOUT)
        {
        }
    }

    /// <summary>Time to read the temperatures while soaking.</summary>
    public class SoakMonitorMessage : OvenControllerMsg
    {
        public SoakMonitorMessage()
            : base(CommandType.MONITOR_SOAK_TIMOUT)
        {
        }
    }

    /// <summary>Time to check that a ramp makes progress.</summary>
    public class RampElapsedMessage : OvenControllerMsg
    {
        public RampElapsedMessage()
            : base(CommandType.MONITOR_TIMOUT)
        {
        }
    }

    /// <summary>The oven's current temperature and the one it heads for.</summary>
    public class TemperatureEventArgs : EventArgs
    {
        public readonly float CurrentTemperature;
        public readonly float FinalTemperature;

        public TemperatureEventArgs(float currentTemperature, float finalTemperature)
        {
            CurrentTemperature = currentTemperature;
            FinalTemperature = finalTemperature;
        }
    }

    public delegate void TemperatureEventHandler(object sender, TemperatureEventArgs e);

    /// <summary>The oven's socket broke or stopped answering.</summary>
    public delegate void OvenAbortEventHandler(object sender, EventArgs e);
}
