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
            FillBitsToSatelites(list1, General.clsGlobal.MIN_SVID_GPS, General.clsGlobal.MAX_SVID_GPS, satData.Satellites);

            uint list2 = data.sv_list_2;
            FillBitsToSatelites(list2 & 0x0007FFFF, General.clsGlobal.MIN_SVID_SBAS, General.clsGlobal.MAX_SVID_SBAS, satData.Satellites);
            FillBitsToSatelites(list2 >> 19, General.clsGlobal.MIN_SVID_GAL_SV2, General.clsGlobal.MAX_SVID_GAL_SV2, satData.Satellites);

            uint list3 = data.sv_list_3;
            FillBitsToSatelites(list3 & 0x00FFFFFF, General.clsGlobal.GlonassSlotToPrn(General.clsGlobal.MIN_SLOT_GLO), General.clsGlobal.GlonassSlotToPrn(General.clsGlobal.MAX_SLOT_GLO), satData.Satellites);
            FillBitsToSatelites(list3 >> 24, General.clsGlobal.MIN_SVID_GAL_SV3, General.clsGlobal.MAX_SVID_GAL_SV3, satData.Satellites);

            uint list4 = data.sv_list_4;
            FillBitsToSatelites(list4 & 0x000003FF, General.clsGlobal.MIN_SVID_QZSS, General.clsGlobal.MAX_SVID_QZSS, satData.Satellites);
            FillBitsToSatelites((list4 >> 10) & 0x1F, General.clsGlobal.MIN_SVID_BDS_GEO, General.clsGlobal.MAX_SVID_BDS_GEO, satData.Satellites);
            FillBitsToSatelites(list4 >> 15, General.clsGlobal.MIN_SVID_GAL_SV4, General.clsGlobal.MAX_SVID_GAL_SV4, satData.Satellites);

            uint list5 = data.sv_list_5;
            FillBitsToSatelites(list5 & 0x1F, General.clsGlobal.MIN_SVID_BDS_HR_MEOorIGSO, General.clsGlobal.MAX_SVID_BDS_HR_MEOorIGSO, satData.Satellites);
            FillBitsToSatelites(list5 >> 5, General.clsGlobal.MIN_SVID_BDS_LR_MEOorIGSO, General.clsGlobal.MAX_SVID_BDS_LR_MEOorIGSO, satData.Satellites);

            uint list6 = data.additional_info;
            FillBitsToSatelites(list6 >> 20, General.clsGlobal.MIN_SVID_GAL_SV6, General.clsGlobal.MAX_SVID_GAL_SV6, satData.Satellites);
            return satData;
        }
    }
}
