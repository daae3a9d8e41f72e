// Stand-in for QXDMLib, the COM automation interface of the QXDM diagnostic host program (with
// QPST), which cannot run here. Only the interfaces and members SolraRel calls
// (CommunicationManager.cs/.12/.19, LogManager) are declared. SolraRel obtains the application
// object from COM by its class id (Activator.CreateInstance on Type.GetTypeFromCLSID); where no
// QXDM is registered that fails, and SolraRel reports "No QXDM found".
using System;

namespace QXDMLib
{
    /// <summary>The QXDM application object (COM class id 10101010-1962-448A-8604-C35FDDA7C5A1).</summary>
    public interface QXDMAutoApplication
    {
        AutomationWindow GetAutomationWindow();
    }

    /// <summary>The automation window of a running QXDM: diag commands, log clients, NV items.</summary>
    public interface AutomationWindow
    {
        string GetQXDMVersion();
        void SetVisible(bool visible);
        bool SetComPort(uint port);
        void LoadConfig(string dmcFile);
        void SaveItemStore(string isfFile);
        void SendScript(string script);
        bool ResetPhone();
        bool OfflineDigital();
        /// <summary>Sends one diag request packet and returns the response packet (bytes).</summary>
        Array SendDmIcdPacketEx(byte[] request, uint timeoutMs);

        uint RegisterClient(string name, bool show);
        uint RegisterQueueClient(uint queueSize);
        void UnregisterClient(uint handle);
        AutomationConfigClient ConfigureClientByKeys(uint handle);
        uint GetClientItemCount(uint handle);
        AutomationColorItem GetClientItem(uint handle, uint index);
        void ClearClientItems(uint handle);

        uint ClientRequestNVName(uint handle, uint nvId, ref object nvName);
        uint ClientRequestNVRead(uint handle, string nvName, string fields, bool wait, uint timeoutMs, bool dump, uint reserved, ref string error);
        uint ClientRequestNVWrite(uint handle, string nvName, string value, bool wait, uint timeoutMs, bool dump, uint reserved, ref string error);
    }

    /// <summary>Configuration of a log client: the log codes it collects.</summary>
    public interface AutomationConfigClient
    {
        void AddLog(uint logCode);
        void CommitConfig();
    }

    /// <summary>One item (log packet, NV response ...) collected by a client.</summary>
    public interface AutomationColorItem
    {
        object GetItemBuffer(bool raw);
        AutomationItemFields GetItemFields(uint id);
    }

    public interface AutomationItemFields
    {
        uint GetFieldCount();
        object GetFieldValue(uint index);
    }
}
