/*
 * Declares eleven message classes, (212,1) through (212,11), under first number 212. Six carry
 * EmptyData: (212,1), (212,2), (212,6), (212,7), (212,10) and (212,11). Five carry dedicated
 * request types, some named differently from their message; for example (212,3) uses
 * tMIVOMEX_MSG_SSB_BE_REQ and (212,5) tMIVOMEX_MSG_SSB_CHANNEL_LOAD_QUERY. Each class follows the
 * shared pattern of a payload field, a base call with Factory.Instance(), and GetData returning
 * the field.
 */
namespace Msg
{
	#region _MIVOMEX_MSG_SSB_EPH_REQ(212,1)
	[MessageAttribute(212,1,"MIVOMEX_MSG_SSB_EPH_REQ")]
		public class Message_212_1:BaseMessage
	{
		/// <summary>
		/// Empty payload, so GetData gives an EmptyData and the message is told apart only by its
		/// pair and name string.
		/// </summary>
		public EmptyData	 Data=new EmptyData();
		public Message_212_1()
			:base(212,1,Factory.Instance()){}
		/// <summary>
		/// Returns Data as a BaseDataItem; callers that need the concrete type read the Data field
		/// directly.
		/// </summary>
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_ALM_REQ(212,2)
	[MessageAttribute(212,2,"MIVOMEX_MSG_SSB_ALM_REQ")]
		public class Message_212_2:BaseMessage
	{
		public EmptyData	 Data=new EmptyData();
		public Message_212_2()
			:base(212,2,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_B_EPH_REQ(212,3)
	[MessageAttribute(212,3,"MIVOMEX_MSG_SSB_B_EPH_REQ")]
		public class Message_212_3:BaseMessage
	{
		/// <summary>
		/// The name string says B_EPH_REQ while the payload type is tMIVOMEX_MSG_SSB_BE_REQ.
		/// </summary>
		public   tMIVOMEX_MSG_SSB_BE_REQ Data=new tMIVOMEX_MSG_SSB_BE_REQ();
		public Message_212_3()
			:base(212,3,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_TIME_FREQ_APPROX_POS_REQ(212,4)
	[MessageAttribute(212,4,"MIVOMEX_MSG_SSB_TIME_FREQ_APPROX_POS_REQ")]
		public class Message_212_4:BaseMessage
	{
		/// <summary>
		/// The payload type name spells APROX where the name string spells APPROX, so the two
		/// differ by one letter.
		/// </summary>
		public   tMIVOMEX_MSG_SSB_TIME_FREQ_APROX_POS_REQ Data=new tMIVOMEX_MSG_SSB_TIME_FREQ_APROX_POS_REQ();
		public Message_212_4()
			:base(212,4,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_CH_LOAD_REQ(212,5)
	[MessageAttribute(212,5,"MIVOMEX_MSG_SSB_CH_LOAD_REQ")]
		public class Message_212_5:BaseMessage
	{
		/// <summary>
		/// The name string says CH_LOAD_REQ while Data is a tMIVOMEX_MSG_SSB_CHANNEL_LOAD_QUERY.
		/// </summary>
		public   tMIVOMEX_MSG_SSB_CHANNEL_LOAD_QUERY Data=new tMIVOMEX_MSG_SSB_CHANNEL_LOAD_QUERY();
		public Message_212_5()
			:base(212,5,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_CLIENT_STATUS_REQ(212,6)
	[MessageAttribute(212,6,"MIVOMEX_MSG_SSB_CLIENT_STATUS_REQ")]
		public class Message_212_6:BaseMessage
	{
		public EmptyData	 Data=new EmptyData();
		public Message_212_6()
			:base(212,6,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_OSP_REV_REQ(212,7)
	[MessageAttribute(212,7,"MIVOMEX_MSG_SSB_OSP_REV_REQ")]
		public class Message_212_7:BaseMessage
	{
		public EmptyData	 Data=new EmptyData();
		public Message_212_7()
			:base(212,7,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_SERIAL_SETTING_REQ(212,8)
	[MessageAttribute(212,8,"MIVOMEX_MSG_SSB_SERIAL_SETTING_REQ")]
		public class Message_212_8:BaseMessage
	{
		/// <summary>
		/// The payload type is tMIVOMEX_MSG_SSB_SERIAL_PORT_SETTING_REQ, longer than the
		/// SERIAL_SETTING_REQ name string.
		/// </summary>
		public   tMIVOMEX_MSG_SSB_SERIAL_PORT_SETTING_REQ Data=new tMIVOMEX_MSG_SSB_SERIAL_PORT_SETTING_REQ();
		public Message_212_8()
			:base(212,8,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_TX_BLANKING_REQ(212,9)
	[MessageAttribute(212,9,"MIVOMEX_MSG_SSB_TX_BLANKING_REQ")]
		public class Message_212_9:BaseMessage
	{
		/// <summary>
		/// The name string says TX_BLANKING_REQ while the payload type is
		/// tMIVOMEX_MSG_SSB_TX_BLANK_REQ.
		/// </summary>
		public   tMIVOMEX_MSG_SSB_TX_BLANK_REQ Data=new tMIVOMEX_MSG_SSB_TX_BLANK_REQ();
		public Message_212_9()
			:base(212,9,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_GLO_EPH_STATUS_REQ(212,10)
	[MessageAttribute(212,10,"MIVOMEX_MSG_SSB_GLO_EPH_STATUS_REQ")]
		public class Message_212_10:BaseMessage
	{
		public EmptyData	 Data=new EmptyData();
		public Message_212_10()
			:base(212,10,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_GLO_ALM_REQ(212,11)
	[MessageAttribute(212,11,"MIVOMEX_MSG_SSB_GLO_ALM_REQ")]
		public class Message_212_11:BaseMessage
	{
		/// <summary>
		/// Like (212,10), this carries EmptyData, so GetData returns an object with no
		/// message-specific type.
		/// </summary>
		public EmptyData	 Data=new EmptyData();
		public Message_212_11()
			:base(212,11,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

}
