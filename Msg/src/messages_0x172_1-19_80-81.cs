/*
 * Declares thirteen message classes under first number 172, all built the same way. The attribute
 * and the base constructor each receive the same number pair, and a public Data field holds one
 * payload object created with the message. GetData returns that field as a BaseDataItem. The
 * classes differ only in their pair, name string and payload type; (172,6) and (172,7) carry
 * EmptyData, and the rest carry dedicated types.
 */
namespace Msg
{
	#region _MIVOMEX_MSG_SSB_DR_SET_NAV_INIT(172,1)
	/// <summary>
	/// The pair here is written separately from the pair in the base call below and from the one in
	/// the class name, so an edit to one has to be repeated in the others; nothing in the class
	/// checks that they agree.
	/// </summary>
	[MessageAttribute(172,1,"MIVOMEX_MSG_SSB_DR_SET_NAV_INIT")]
		public class Message_172_1:BaseMessage
	{
		/// <summary>
		/// Data is public and not readonly, so code that assigns a new object to it changes what
		/// GetData returns from then on.
		/// </summary>
		public   tMIVOMEX_MSG_SSB_DR_SET_NAV_INIT Data=new tMIVOMEX_MSG_SSB_DR_SET_NAV_INIT();
		/// <summary>
		/// In C# field initializers run before this base call, so Data is already assigned when the
		/// BaseMessage constructor runs; Factory.Instance() is called again for every message
		/// constructed.
		/// </summary>
		public Message_172_1()
			:base(172,1,Factory.Instance()){}
		/// <summary>
		/// Returns whatever Data currently holds, typed as BaseDataItem, so a caller holding only a
		/// BaseMessage can reach the payload without knowing this class.
		/// </summary>
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_DR_SET_NAV_MODE(172,2)
	[MessageAttribute(172,2,"MIVOMEX_MSG_SSB_DR_SET_NAV_MODE")]
		public class Message_172_2:BaseMessage
	{
		/// <summary>
		/// Each message instance gets its own new payload object, so two messages share a Data
		/// object only if code assigns one to the other.
		/// </summary>
		public   tMIVOMEX_MSG_SSB_DR_SET_NAV_MODE Data=new tMIVOMEX_MSG_SSB_DR_SET_NAV_MODE();
		public Message_172_2()
			:base(172,2,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_DR_SET_GYR_FACT_CAL(172,3)
	[MessageAttribute(172,3,"MIVOMEX_MSG_SSB_DR_SET_GYR_FACT_CAL")]
		public class Message_172_3:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_DR_SET_GYR_FACT_CAL Data=new tMIVOMEX_MSG_SSB_DR_SET_GYR_FACT_CAL();
		public Message_172_3()
			:base(172,3,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_DR_SET_SENS_PARAM(172,4)
	[MessageAttribute(172,4,"MIVOMEX_MSG_SSB_DR_SET_SENS_PARAM")]
		public class Message_172_4:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_DR_SET_SENS_PARAM Data=new tMIVOMEX_MSG_SSB_DR_SET_SENS_PARAM();
		public Message_172_4()
			:base(172,4,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_DR_POLL_VALID(172,5)
	[MessageAttribute(172,5,"MIVOMEX_MSG_SSB_DR_POLL_VALID")]
		public class Message_172_5:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_DR_POLL_VALID Data=new tMIVOMEX_MSG_SSB_DR_POLL_VALID();
		public Message_172_5()
			:base(172,5,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_DR_POLL_GYR_FACT_CAL(172,6)
	[MessageAttribute(172,6,"MIVOMEX_MSG_SSB_DR_POLL_GYR_FACT_CAL")]
		public class Message_172_6:BaseMessage
	{
		/// <summary>
		/// (172,6) and (172,7) take EmptyData instead of a dedicated type, so only their pair and
		/// name string set them apart.
		/// </summary>
		public EmptyData	 Data=new EmptyData();
		public Message_172_6()
			:base(172,6,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_DR_POLL_SENS_PARAM(172,7)
	[MessageAttribute(172,7,"MIVOMEX_MSG_SSB_DR_POLL_SENS_PARAM")]
		public class Message_172_7:BaseMessage
	{
		public EmptyData	 Data=new EmptyData();
		public Message_172_7()
			:base(172,7,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_DR_CAR_BUS_DATA(172,9)
	[MessageAttribute(172,9,"MIVOMEX_MSG_SSB_DR_CAR_BUS_DATA")]
		public class Message_172_9:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_DR_CAR_BUS_DATA Data=new tMIVOMEX_MSG_SSB_DR_CAR_BUS_DATA();
		public Message_172_9()
			:base(172,9,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_DR_CAR_BUS_ENABLED(172,10)
	/// <summary>
	/// (172,10) and (172,11) each have their own payload type, tMIVOMEX_MSG_SSB_DR_CAR_BUS_ENABLED
	/// and tMIVOMEX_MSG_SSB_DR_CAR_BUS_DISABLED, rather than sharing one.
	/// </summary>
	[MessageAttribute(172,10,"MIVOMEX_MSG_SSB_DR_CAR_BUS_ENABLED")]
		public class Message_172_10:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_DR_CAR_BUS_ENABLED Data=new tMIVOMEX_MSG_SSB_DR_CAR_BUS_ENABLED();
		public Message_172_10()
			:base(172,10,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_DR_CAR_BUS_DISABLED(172,11)
	[MessageAttribute(172,11,"MIVOMEX_MSG_SSB_DR_CAR_BUS_DISABLED")]
		public class Message_172_11:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_DR_CAR_BUS_DISABLED Data=new tMIVOMEX_MSG_SSB_DR_CAR_BUS_DISABLED();
		public Message_172_11()
			:base(172,11,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_DR_SENSOR_DATA(172,19)
	[MessageAttribute(172,19,"MIVOMEX_MSG_SSB_DR_SENSOR_DATA")]
		public class Message_172_19:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_DR_SENSOR_DATA Data=new tMIVOMEX_MSG_SSB_DR_SENSOR_DATA();
		public Message_172_19()
			:base(172,19,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_MMF_DATA(172,80)
	/// <summary>
	/// (172,80) and (172,81) follow the same pattern; only their name strings drop the DR part used
	/// by the other classes in this file.
	/// </summary>
	[MessageAttribute(172,80,"MIVOMEX_MSG_SSB_MMF_DATA")]
		public class Message_172_80:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_MMF_DATA Data=new tMIVOMEX_MSG_SSB_MMF_DATA();
		public Message_172_80()
			:base(172,80,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_MMF_SET_MODE(172,81)
	[MessageAttribute(172,81,"MIVOMEX_MSG_SSB_MMF_SET_MODE")]
		public class Message_172_81:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_MMF_SET_MODE Data=new tMIVOMEX_MSG_SSB_MMF_SET_MODE();
		public Message_172_81()
			:base(172,81,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

}
