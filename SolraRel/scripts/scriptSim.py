# Signal simulator control of the scripts. No simulator is set up in
# SolraRelAutomationSetup.cfg ([SIM] SIM_ENABLE=0), so the scripts run on live signal.
import scriptGlobals
import scriptUtilities

SimEnabled = False


def ReadSetup():
    global SimEnabled
    sim = scriptUtilities.ReadIniSection(scriptGlobals.StationSetupFile, "SIM")
    SimEnabled = sim.get("SIM_ENABLE", "0") == "1"
    return SimEnabled
