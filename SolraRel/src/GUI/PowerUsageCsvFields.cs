/*
 * Defines one CSV row of power measurements: a TOW column followed by eight named values, which
 * the ReportFields base turns into caption and value strings in the order GetFields returns.
 * CreateFrom fills the eight values from a PowerMeasurementData record.
 */
using SolraRel.Data;
using SolraRel.Reporting;

namespace SolraRel.GUI
{
    public class PowerUsageCsvFields : ReportFields
    {
        protected override ReportField[] GetFields()
        {
            // This order is the column order for CaptionString, ToString and FromString. The base
            // caches this array on first use, so the field members must not be replaced with new
            // objects afterwards.
            return new ReportField[]
                       {
                            Tow,
                            VAUX, VMAIN, VIO, VMEMS_IO, VMEMS_ANA,
                            VACC_3V3, VBIU_IO, CAL
                        };
        }

        public DoubleReportField Tow = new DoubleReportField("TOW", "F3");

        public SDoubleReportField 
            VAUX = new SDoubleReportField("VAUX", "F6"),
            VMAIN = new SDoubleReportField("VMAIN", "F6"),
            VIO = new SDoubleReportField("VIO", "F6"),
            VMEMS_IO = new SDoubleReportField("VMEMS_IO", "F6"),
            VMEMS_ANA = new SDoubleReportField("VMEMS_ANA", "F6"),
            VACC_3V3 = new SDoubleReportField("VACC_3V3", "F6"),
            VBIU_IO = new SDoubleReportField("VBIU_IO", "F6"),
            CAL = new SDoubleReportField("CAL", "F6");

        public static PowerUsageCsvFields CreateFrom(PowerMeasurementData data)
        {
            // The nested initializers set Value on the field objects the field initializers
            // already created, so the cached array stays valid. Tow is not set here and keeps
            // whatever value its constructor gave it.
            var ret = new PowerUsageCsvFields
                          {
                              VAUX = {Value = data.VAUX},
                              VMAIN = { Value = data.VMAIN},
                              VIO = { Value = data.VIO},
                              VMEMS_IO = { Value = data.VMEMS_IO},
                              VMEMS_ANA = { Value = data.VMEMS_ANA},
                              VACC_3V3 = { Value = data.VACC_3V3},
                              VBIU_IO = { Value = data.VBIU_IO},
                              CAL = { Value = data.CAL},
                          };

            return ret;

        }
    }
}
