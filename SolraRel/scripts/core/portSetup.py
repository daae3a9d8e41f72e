# Port set-up of a script run: connects each receiver rxSetup.py read and registers it with the
# main window (PortManagerHash), as File > Connect does.
import scriptGlobals
import scriptUtilities
from SolraRel.General import clsGlobal, PortManager
from SolraRel.Communication import CommunicationManager
from CommonClassLibrary import CommonClass

mainFrame.SetScriptDone(False)
try:
    for i in range(len(scriptGlobals.ActivePorts)):
        entry = scriptGlobals.ActivePorts[i]
        comm = CommunicationManager()
        if ":" in entry:
            # host:port, a receiver reached in TCP client mode
            host, tcpPort = entry.rsplit(":", 1)
            comm.InputDeviceMode = CommonClass.InputDeviceModes.TCPIP_CLIENT
            comm.CMC.HostAppClient.TCPClientHostName = host
            comm.CMC.HostAppClient.TCPClientPortNum = int(tcpPort)
            portName = "TCP" + tcpPort
        else:
            portName = "COM" + entry
        if mainFrame.PortManagerHash.ContainsKey(portName):
            comm.Dispose()
            continue
        comm.PortName = portName
        comm.BaudRate = scriptGlobals.BaudRates[i]
        comm.MessageProtocol = scriptGlobals.Protocols[i]
        comm.RxName = scriptGlobals.RxNames[i]
        comm.SetupRxCtrl()
        try:
            comm.ReadAutoReplyData(scriptGlobals.AutoReplySetupFile, i)
        except Exception:
            pass
        port = PortManager()
        port.comm = comm
        mainFrame.PortManagerHash.Add(portName, port)
        if comm.OpenPort():
            scriptGlobals.OpenedPorts.append(portName)
            print("portSetup: %s open" % portName)
        else:
            mainFrame.PortManagerHash.Remove(portName)
            clsGlobal.ScriptError = True
            print("portSetup: cannot open %s" % portName)
    mainFrame.UpdateGUIFromScript()
except Exception as e:
    clsGlobal.ScriptError = True
    print("portSetup: %s" % e)
finally:
    mainFrame.SetScriptDone(True)
