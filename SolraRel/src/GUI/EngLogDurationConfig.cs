/*
 * Plain settings holders: ReceiverConfig describes one receiver by port and version fields, and
 * EngLogDurationConfig groups a list of them with file-naming and auto-generate flags.
 */
using System;
using System.Collections.Generic;

namespace SolraRel.GUI
{
    public class ReceiverConfig
    {
        public string PortName = string.Empty;
        public string SwVersion = string.Empty;
        public string EvkType = string.Empty;
        public string Constellation = string.Empty;
        public string HwType = string.Empty;
        public string FwType = string.Empty;
        public string Antenna = string.Empty;
        public string FileName = string.Empty;
    }

    public class EngLogDurationConfig
    {
        public bool IsFileNameWithTimeStamp = false;
        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        public List<ReceiverConfig> RxConfigList = new List<ReceiverConfig>();
        public Boolean IsAutoGenerate = true;
    }
}
