# Commands of the script wizard (Cmd...) and the helpers the core scripts use.
import time
import scriptGlobals
from SolraRel.General import clsGlobal
from System.IO import File


def ReadIniSection(path, section):
    """Returns the key=value pairs of one [section] of an ini file as a dict."""
    values = {}
    current = None
    for line in File.ReadAllLines(path):
        line = line.strip()
        if line == "" or line.startswith(";") or line.startswith("#"):
            continue
        if line.startswith("[") and line.endswith("]"):
            current = line[1:-1].strip()
            continue
        if current == section and "=" in line:
            key, value = line.split("=", 1)
            values[key.strip()] = value.strip()
    return values


def SplitList(text):
    """"1,2,3" -> ["1", "2", "3"]; an empty text gives an empty list."""
    return [item.strip() for item in text.split(",") if item.strip() != ""]


def ConnectedPorts():
    """The PortManagers of the receivers the main window holds."""
    ports = []
    for key in list(scriptGlobals.MainFrame.PortManagerHash.Keys):
        port = scriptGlobals.MainFrame.PortManagerHash[key]
        if port is not None and port.comm is not None:
            ports.append(port)
    return ports


def CheckAbort():
    if clsGlobal.Abort or clsGlobal.AbortSingle:
        scriptGlobals.TestAborted = True
    return scriptGlobals.TestAborted


def CmdWait(seconds):
    """Waits the given number of seconds, or until the scripts are aborted."""
    end = time.time() + float(seconds)
    while time.time() < end and not CheckAbort():
        time.sleep(0.1)


def CmdReset(resetType="HOT"):
    """Resets every connected receiver (HOT, WARM_INIT, WARM_NO_INIT, COLD, FACTORY ...)."""
    for port in ConnectedPorts():
        port.comm.RxCtrl.ResetCtrl.Reset(resetType)
        print("%s: %s reset" % (port.comm.sourceDeviceName, resetType))


def CmdLog(text):
    """Writes a note to the script console."""
    print(text)
