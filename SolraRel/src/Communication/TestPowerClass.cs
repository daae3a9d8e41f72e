/*
 * Describes the setup for power measurement on an LTC2499 converter, together with the decoded
 * result for one channel.
 */
using System;

namespace SolraRel.Communication
{
    public class CurrentMeaConfigs
    {
        /// <summary>
        /// Only the first of the eight slave address slots is filled, which matches NumOfSlaveAddrs
        /// of 1.
        /// </summary>
        public byte[] SlaveAddrs =
        { 0x76, 0, 0, 0, 0, 0, 0, 0 };
        /// <summary>
        /// Each of the eight channels uses the same index here and in ChannelSelects,
        /// ChannelValidData and Names, so the arrays must stay aligned.
        /// </summary>
        public byte[] DiffModeChanLTC2499 = 
        { 0xA0, 0xA1, 0xA2, 0xA3, 0xA4, 0xA5, 0xA6, 0xA7};
        public byte ConfigModeLTC2499 = 0x80;
        public bool[] ChannelSelects = new bool[8];
        public bool[] ChannelValidData = new bool[] { true, true, true, true, true, true, true, true };
        public string[] Names = new string[] { "VAUX", "VMAIN", "VIO", "VMEMS_IO", "VMEMS_ANA", "VACC_3V3", "VBIU_IO", "CAL" };
        public string PowerChipUsed = "LTC2499";
        public int NumOfSlaveAddrs = 1;
    }

    public class MeasPowerData
    {
        public UInt16 TotalCnt = 0;
        public UInt16 InvalidCnt = 0;
        public string ChannelName = "";
        public string DecodedHexStr = "";
        public double VoltOut = -9999; // Initialized with invalid VoltOut
        /// <summary>
        /// Starts at the same -9999 marker as VoltOut.
        /// </summary>
        public double CurrentOut = -9999;
    }
}
