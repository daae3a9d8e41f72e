/*
 * Collects register data text in a StringBuilder, along with a received-message counter and an
 * in-progress flag. Init resets only those three and leaves BaseAddr, Version and Max_REG_CNT
 * unchanged.
 */
using System;
using System.Text;

namespace SolraRel.Communication
{
    public class EfuseDataClass
    {
        public bool CheckInprogress = false;
        public int MsgRx = 0;
        public uint BaseAddr = 0x80040000;
        public string Version = "";
        public int Max_REG_CNT = 8;

        public StringBuilder RegsData = new StringBuilder();

        public void Init()
        {
            MsgRx = 0;
            CheckInprogress = false;
            // Remove(0, Length) empties the builder but keeps the same instance, so any reference
            // a caller holds to RegsData stays valid.
            RegsData.Remove(0, RegsData.Length);
        }
    }
}
