# Port set-up of a script run: connects each receiver rxSetup.py read and registers it with the
# main window (PortManagerHash), as File > Connect does.
import scriptGlobals
import scriptUtilities
from SolraRel.General import clsGlobal, PortManager
from SolraRel.Communication import CommunicationManager

mainFrame.SetScriptDone(False)
try:
    for i in range(len(scriptGlobals.ActivePorts)):
        portName = "COM" + scriptGlobals.ActivePorts[i]
        if mainFrame.PortManagerHash.ContainsKey(portName):
            continue
        comm = CommunicationManager()
        comm.PortName = portName
        comm.BaudRate = scriptGlobals.BaudRates[i]
        comm.MessageProtocol = scriptGlobals.Protocols[i]
        comm.RxName = scriptGlobals.RxNames[i]
        comm.SetupRxCtrl()
        comm.ReadAutoReplyData(scriptGlobals.AutoReplySetupFile, i)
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
