/*
 * Wraps the 64-byte log record as a union whose type value picks the active record. The only
 * allowed value is 5, which selects dlType5.
 */
using System;

namespace Msg
{
  [DataItemAttribute("Flash Extended Data Log Record", @"")]
	public class tMIVOMEX_MSG_SSB_DL_REC_EXT : BaseUnionType
	{
		public tMIVOMEX_MSG_SSB_DL_REC5 dlType5 = new tMIVOMEX_MSG_SSB_DL_REC5();

		public tMIVOMEX_MSG_SSB_DL_REC_EXT(SimpleDataItem typeProvider)
			: base(typeProvider)
 		{
			// Presets the provider to 5 so GetActiveItem succeeds. Any other value throws.
			typeProvider.FromDouble(5);
 		}

		public override BaseDataItem GetActiveItem()
		{

			switch (this.TypeValue)
			{
				case 5:
				{
					return dlType5;
				}
				default:
				throw new InvalidOperationException("Unexpected union TypeValue " + this.TypeValue);
			}
		}

		public override int GetNativeSize()
		{
			return 64;
		}

		public override int[] GetAllowedTypeValues()
		{
			return new int[] { 5 };
		}
	}   
}
