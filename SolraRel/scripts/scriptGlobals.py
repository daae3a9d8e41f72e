# Values the SolraRel test scripts share: the main window, the station set-up read by
# core\rxSetup.py and the state of the running script.
from SolraRel.General import clsGlobal
from System.IO import Path

MainFrame = clsGlobal.g_objfrmMDIMain
ScriptsDirectory = Path.Combine(clsGlobal.InstalledDirectory, "scripts")
StationSetupFile = Path.Combine(ScriptsDirectory, "SolraRelAutomationSetup.cfg")
AutoReplySetupFile = Path.Combine(ScriptsDirectory, "SolraRelAutomationSetupAutoReply.cfg")

ScriptName = ""
ScriptConfigFilePath = ""
ScriptDone = True
TestAborted = False

# One entry per receiver of [RX_SETUP]; filled by core\rxSetup.py.
ActivePorts = []
BaudRates = []
Protocols = []
RxNames = []
# The ports core\portSetup.py opened; core\cleanup.py closes them.
OpenedPorts = []
