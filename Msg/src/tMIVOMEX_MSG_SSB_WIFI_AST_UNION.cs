/*
 * Chooses among three message layouts by a type value from an outside item: 0 gives the boundary,
 * 1 the AP list and 255 the reference position, and any other value throws. All three members are
 * allocated up front, and only the selected one is returned.
 */
using Msg;
using System;

namespace Msg
{
	////////////////////////////////////////////////////////////////////////////////
	// tMIVOMEX_MSG_SSB_WIFI_AST_UNION
	////////////////////////////////////////////////////////////////////////////////

	[DataItemAttribute("WiFi Assistance Response", "" )]
	public class tMIVOMEX_MSG_SSB_WIFI_AST_UNION: BaseUnionType
	{
		public tMIVOMEX_MSG_SSB_WIFI_AST_BOUNDARY boundary = new tMIVOMEX_MSG_SSB_WIFI_AST_BOUNDARY();
		public tMIVOMEX_MSG_SSB_WIFI_AST_APLIST apList = new tMIVOMEX_MSG_SSB_WIFI_AST_APLIST();
		public tMIVOMEX_MSG_SSB_WIFI_AST_REF_POS pos = new tMIVOMEX_MSG_SSB_WIFI_AST_REF_POS();
		
		public tMIVOMEX_MSG_SSB_WIFI_AST_UNION(SimpleDataItem typeProvider): base(typeProvider)  
		{
		// Writes 0 into the provider, so boundary is active until another value is loaded.
		typeProvider.FromDouble(0.000000);
		}

		public override BaseDataItem GetActiveItem()
{
	switch(TypeValue)
    {
	case 0:
	return boundary;
	case 1:
	return apList;
	case 255:
	return pos;
	default:
	throw new InvalidOperationException("Unexpected union TypeValue " + TypeValue);
    }
}

public override int GetNativeSize()
{
	return 2064;
}

/// <summary>
/// Must list exactly the values GetActiveItem handles.
/// </summary>
public override int[] GetAllowedTypeValues()
{
	return new int[] { 0, 1, 255 } ;
}
	}
}
