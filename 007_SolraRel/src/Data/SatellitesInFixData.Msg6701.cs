namespace SolraRel.Data
{
    public partial class SatellitesInFixData
    {
        /// <summary>
        /// Reads the satellites used in the fix from the sv_list words of message 67,1, the
        /// reverse of SaveSatellites: each PRN range is read from its own bit offset. A fix type of
        /// 0 in the low three bits of solution_info means no fix; the result then has TOW set but
        /// no satellites.
        /// </summary>
        public static SatellitesInFixData GetDataFromMsg6701(Msg.BaseMessage msgBase)
        {
            var msg = msgBase as Msg.Message_67_1;
            if (msg == null)
            {
                throw new WrongMessageError("Wrong message: " + msgBase);
            }
            var satData = new SatellitesInFixData();
            var data = msg.Data;
            satData.TOW = data.tow;
            if (((uint)data.solution_info & 0x7) == 0)
            {
                return satData;
            }
            uint list1 = data.sv_list_1;
            FillBitsToSatelites(list1, 1, 32, satData.Satellites);

            uint list2 = data.sv_list_2;
            FillBitsToSatelites(list2 & 0x0007FFFF, 120, 138, satData.Satellites);
            FillBitsToSatelites(list2 >> 19, 205, 217, satData.Satellites);

            uint list3 = data.sv_list_3;
            FillBitsToSatelites(list3 & 0x00FFFFFF, General.clsGlobal.GlonassSlotToPrn(1), General.clsGlobal.GlonassSlotToPrn(24), satData.Satellites);
            FillBitsToSatelites(list3 >> 24, 218, 225, satData.Satellites);

            uint list4 = data.sv_list_4;
            FillBitsToSatelites(list4 & 0x000003FF, 193, 202, satData.Satellites);
            FillBitsToSatelites((list4 >> 10) & 0x1F, 150, 154, satData.Satellites);
            FillBitsToSatelites(list4 >> 15, 226, 242, satData.Satellites);

            uint list5 = data.sv_list_5;
            FillBitsToSatelites(list5 & 0x1F, 155, 159, satData.Satellites);
            FillBitsToSatelites(list5 >> 5, 38, 64, satData.Satellites);

            uint list6 = data.additional_info;
            FillBitsToSatelites(list6 >> 20, 243, 254, satData.Satellites);
            return satData;
        }
    }
}
