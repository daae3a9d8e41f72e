# Receiver set-up of a script run: reads the station set-up (scripts\SolraRelAutomationSetup.cfg,
# section RX_SETUP) into scriptGlobals.
import scriptGlobals
import scriptUtilities
import scriptSim
from SolraRel.General import clsGlobal

mainFrame.SetScriptDone(False)
clsGlobal.ScriptError = False
scriptGlobals.TestAborted = False
try:
    setup = scriptUtilities.ReadIniSection(scriptGlobals.StationSetupFile, "RX_SETUP")
    scriptGlobals.ActivePorts = scriptUtilities.SplitList(setup.get("ACTIVE_PORTS", ""))
    count = len(scriptGlobals.ActivePorts)

    def perPort(key, default):
        values = scriptUtilities.SplitList(setup.get(key, ""))
        return [values[i] if i < len(values) else (values[0] if values else default) for i in range(count)]

    scriptGlobals.BaudRates = perPort("BAUD_RATES", "115200")
    scriptGlobals.Protocols = perPort("PROTOCOLS", "OSP")
    scriptGlobals.RxNames = perPort("RX_NAMES", "MivoMex_EVK")
    scriptSim.ReadSetup()
    print("rxSetup: %d receiver(s) %s" % (count, ",".join(scriptGlobals.ActivePorts)))
except Exception as e:
    clsGlobal.ScriptError = True
    print("rxSetup: %s" % e)
finally:
    mainFrame.SetScriptDone(True)
