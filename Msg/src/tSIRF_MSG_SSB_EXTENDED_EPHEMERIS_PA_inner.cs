/*
 * Union of three ephemeris layouts sharing one 88-byte native slot. The value in the supplied
 * discriminator item picks the active member: 0 is the CGEE form, 1 the plain form, and 2 the form
 * defined in tPER_SV_GLO_B_EPHEMERIS.
 */
using System;
using System.Windows.Forms;

namespace Msg
{
    [DataItemAttribute("", "")]
    public class tSIRF_MSG_SSB_EXTENDED_EPHEMERIS_PA_inner : BaseUnionType
    {
        public tPER_SV_EPHEMERIS_CGEE compCgeeEphem = new tPER_SV_EPHEMERIS_CGEE();
        public tPER_SV_EPHEMERIS compEphem = new tPER_SV_EPHEMERIS();
        public tPER_SV_GLO_B_EPHEMERIS compEphemGloBe = new tPER_SV_GLO_B_EPHEMERIS();

        public tSIRF_MSG_SSB_EXTENDED_EPHEMERIS_PA_inner(SimpleDataItem typeProvider)
            : base(typeProvider)
        {
            // Sets the discriminator to 0 on construction, making compCgeeEphem active by default.
            typeProvider.FromDouble(0); 
        }

        public override BaseDataItem GetActiveItem()
        {
            switch (this.TypeValue)
            {
                case (int)(0):
                    return compCgeeEphem;
                case (int)(1):
                    return compEphem;
                case (int)(2):
                    return compEphemGloBe;
                default:
                    // Values outside 0 to 2 throw; GetAllowedTypeValues must list the same three
                    // values.
                    throw new InvalidOperationException("Unexpected union TypeValue " + this.TypeValue.ToString());
            }
        }

        public override int GetNativeSize()
        {
            return 88;
        }

        public override int[] GetAllowedTypeValues()
        {
            return new int[] {
                (int)(0)
,                (int)(1)
,                (int)(2)
                };
        }
    }
}
