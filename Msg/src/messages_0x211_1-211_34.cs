/*
 * Declares fourteen message classes under first number 211, all with dedicated payload types and
 * none with EmptyData. Several payload type names differ from their message names. (211,1) uses
 * tMIVOMEX_MSG_SSB_SET_IONO_DATA, (211,3) tMIVOMEX_MSG_SSB_SET_ALMANAC_ASSIST_DATA, (211,6)
 * tMIVOMEX_MSG_SSB_UTC_MODEL_RSP and (211,9) tMIVOMEX_MSG_SSB_PUSH_AIDING_AVAILABILITY_REQ. The
 * payload type therefore cannot be worked out from the name string alone. Each class follows the
 * same pattern of field initializer, base call and GetData.
 */
namespace Msg
{
	#region _MIVOMEX_MSG_SSB_SET_IONO(211,1)
	[MessageAttribute(211,1,"MIVOMEX_MSG_SSB_SET_IONO")]
		public class Message_211_1:BaseMessage
	{
		/// <summary>
		/// The payload type adds a DATA suffix that the name string SET_IONO lacks.
		/// </summary>
		public   tMIVOMEX_MSG_SSB_SET_IONO_DATA Data=new tMIVOMEX_MSG_SSB_SET_IONO_DATA();
		/// <summary>
		/// The pair passed here must be edited together with the attribute pair; the class itself
		/// does not compare them.
		/// </summary>
		public Message_211_1()
			:base(211,1,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_SET_EPH_CLK(211,2)
	[MessageAttribute(211,2,"MIVOMEX_MSG_SSB_SET_EPH_CLK")]
		public class Message_211_2:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_SET_EPH_CLK Data=new tMIVOMEX_MSG_SSB_SET_EPH_CLK();
		public Message_211_2()
			:base(211,2,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_SET_ALM(211,3)
	[MessageAttribute(211,3,"MIVOMEX_MSG_SSB_SET_ALM")]
		public class Message_211_3:BaseMessage
	{
		/// <summary>
		/// The name string says SET_ALM while the payload type is
		/// tMIVOMEX_MSG_SSB_SET_ALMANAC_ASSIST_DATA.
		/// </summary>
		public   tMIVOMEX_MSG_SSB_SET_ALMANAC_ASSIST_DATA Data=new tMIVOMEX_MSG_SSB_SET_ALMANAC_ASSIST_DATA();
		public Message_211_3()
			:base(211,3,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_SET_ACQ_ASSIST(211,4)
	[MessageAttribute(211,4,"MIVOMEX_MSG_SSB_SET_ACQ_ASSIST")]
		public class Message_211_4:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_SET_ACQ_ASSIST_DATA Data=new tMIVOMEX_MSG_SSB_SET_ACQ_ASSIST_DATA();
		public Message_211_4()
			:base(211,4,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_SET_RT_INTEG(211,5)
	[MessageAttribute(211,5,"MIVOMEX_MSG_SSB_SET_RT_INTEG")]
		public class Message_211_5:BaseMessage
	{
		/// <summary>
		/// The payload type name is longer than the SET_RT_INTEG name string, so searching by the
		/// name string will not find it.
		/// </summary>
		public   tMIVOMEX_MSG_SSB_SET_RT_INTEGRITY Data=new tMIVOMEX_MSG_SSB_SET_RT_INTEGRITY();
		public Message_211_5()
			:base(211,5,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_SET_UTC_MODEL(211,6)
	[MessageAttribute(211,6,"MIVOMEX_MSG_SSB_SET_UTC_MODEL")]
		public class Message_211_6:BaseMessage
	{
		/// <summary>
		/// The message name says SET_UTC_MODEL while its payload is the type named
		/// tMIVOMEX_MSG_SSB_UTC_MODEL_RSP.
		/// </summary>
		public   tMIVOMEX_MSG_SSB_UTC_MODEL_RSP Data=new tMIVOMEX_MSG_SSB_UTC_MODEL_RSP();
		public Message_211_6()
			:base(211,6,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_SET_GPS_TOW_ASSIST(211,7)
	[MessageAttribute(211,7,"MIVOMEX_MSG_SSB_SET_GPS_TOW_ASSIST")]
		public class Message_211_7:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_SET_GPS_TOW_ASSIST Data=new tMIVOMEX_MSG_SSB_SET_GPS_TOW_ASSIST();
		public Message_211_7()
			:base(211,7,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_SET_AUX_NAV(211,8)
	[MessageAttribute(211,8,"MIVOMEX_MSG_SSB_SET_AUX_NAV")]
		public class Message_211_8:BaseMessage
	{
		/// <summary>
		/// The payload type is tMIVOMEX_MSG_SSB_SET_AUXILIARY_NAV_PARAMS, a longer name than the
		/// SET_AUX_NAV name string.
		/// </summary>
		public   tMIVOMEX_MSG_SSB_SET_AUXILIARY_NAV_PARAMS Data=new tMIVOMEX_MSG_SSB_SET_AUXILIARY_NAV_PARAMS();
		public Message_211_8()
			:base(211,8,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_SET_AIDING_AVAIL(211,9)
	[MessageAttribute(211,9,"MIVOMEX_MSG_SSB_SET_AIDING_AVAIL")]
		public class Message_211_9:BaseMessage
	{
		/// <summary>
		/// The name string says SET_AIDING_AVAIL while Data is a
		/// tMIVOMEX_MSG_SSB_PUSH_AIDING_AVAILABILITY_REQ.
		/// </summary>
		public   tMIVOMEX_MSG_SSB_PUSH_AIDING_AVAILABILITY_REQ Data=new tMIVOMEX_MSG_SSB_PUSH_AIDING_AVAILABILITY_REQ();
		public Message_211_9()
			:base(211,9,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_SET_GLO_RAW_EPH(211,10)
	[MessageAttribute(211,10,"MIVOMEX_MSG_SSB_SET_GLO_RAW_EPH")]
		public class Message_211_10:BaseMessage
	{
		/// <summary>
		/// (211,10) through (211,12) and (211,14) each use a payload type named exactly after the
		/// message.
		/// </summary>
		public   tMIVOMEX_MSG_SSB_SET_GLO_RAW_EPH Data=new tMIVOMEX_MSG_SSB_SET_GLO_RAW_EPH();
		public Message_211_10()
			:base(211,10,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_SET_GLO_XYZ_EPH(211,11)
	[MessageAttribute(211,11,"MIVOMEX_MSG_SSB_SET_GLO_XYZ_EPH")]
		public class Message_211_11:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_SET_GLO_XYZ_EPH Data=new tMIVOMEX_MSG_SSB_SET_GLO_XYZ_EPH();
		public Message_211_11()
			:base(211,11,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_SET_GLO_CLOCK_INFO(211,12)
	[MessageAttribute(211,12,"MIVOMEX_MSG_SSB_SET_GLO_CLOCK_INFO")]
		public class Message_211_12:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_SET_GLO_CLOCK_INFO Data=new tMIVOMEX_MSG_SSB_SET_GLO_CLOCK_INFO();
		public Message_211_12()
			:base(211,12,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_SET_GLO_TIME_RSP(211,14)
	[MessageAttribute(211,14,"MIVOMEX_MSG_SSB_SET_GLO_TIME_RSP")]
		public class Message_211_14:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_SET_GLO_TIME_RSP Data=new tMIVOMEX_MSG_SSB_SET_GLO_TIME_RSP();
		public Message_211_14()
			:base(211,14,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_SET_EPH_CLK_EXT(211,34)
	[MessageAttribute(211,34,"MIVOMEX_MSG_SSB_SET_EPH_CLK_EXT")]
		public class Message_211_34:BaseMessage
	{
		/// <summary>
		/// (211,34) has its own type, tMIVOMEX_MSG_SSB_SET_EPH_CLK_EXT, distinct from the
		/// tMIVOMEX_MSG_SSB_SET_EPH_CLK used by (211,2).
		/// </summary>
		public   tMIVOMEX_MSG_SSB_SET_EPH_CLK_EXT Data=new tMIVOMEX_MSG_SSB_SET_EPH_CLK_EXT();
		public Message_211_34()
			:base(211,34,Factory.Instance()){}
		/// <summary>
		/// Returns the current Data value as a BaseDataItem, so a replaced Data is what callers
		/// get.
		/// </summary>
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

}
