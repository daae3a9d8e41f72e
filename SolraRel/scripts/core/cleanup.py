# Clean-up of a script run: closes the receivers core\portSetup.py connected.
import scriptGlobals

mainFrame.SetScriptDone(False)
try:
    for portName in scriptGlobals.OpenedPorts:
        if mainFrame.PortManagerHash.ContainsKey(portName):
            port = mainFrame.PortManagerHash[portName]
            if port is not None and port.comm is not None:
                port.comm.ClosePort()
            mainFrame.PortManagerHash.Remove(portName)
            print("cleanup: %s closed" % portName)
    scriptGlobals.OpenedPorts = []
    mainFrame.UpdateGUIFromScript()
except Exception as e:
    print("cleanup: %s" % e)
finally:
    mainFrame.SetScriptDone(True)
