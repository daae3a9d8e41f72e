/*
 * Declares four message classes, (177,64) through (177,67), each holding its own dedicated payload
 * type in a public Data field that GetData returns. Each repeats its number pair in its attribute
 * and in its base constructor call.
 */
namespace Msg
{
	#region _MIVOMEX_MSG_SSB_DL_CONTROL(177,64)
	[MessageAttribute(177,64,"MIVOMEX_MSG_SSB_DL_CONTROL")]
		public class Message_177_64:BaseMessage
	{
		/// <summary>
		/// A new payload object is created for every message instance by this initializer, before
		/// the base constructor runs.
		/// </summary>
		public   tMIVOMEX_MSG_SSB_DL_CONTROL Data=new tMIVOMEX_MSG_SSB_DL_CONTROL();
		public Message_177_64()
			:base(177,64,Factory.Instance()){}
		/// <summary>
		/// Returns the current value of Data, so code that has replaced Data sees its replacement
		/// here.
		/// </summary>
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_DL_INTRVL(177,65)
	[MessageAttribute(177,65,"MIVOMEX_MSG_SSB_DL_INTRVL")]
		public class Message_177_65:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_DL_INTRVL Data=new tMIVOMEX_MSG_SSB_DL_INTRVL();
		public Message_177_65()
			:base(177,65,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_DL_THRESH(177,66)
	[MessageAttribute(177,66,"MIVOMEX_MSG_SSB_DL_THRESH")]
		public class Message_177_66:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_DL_THRESH Data=new tMIVOMEX_MSG_SSB_DL_THRESH();
		public Message_177_66()
			:base(177,66,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_DL_MEM(177,67)
	[MessageAttribute(177,67,"MIVOMEX_MSG_SSB_DL_MEM")]
		public class Message_177_67:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_DL_MEM Data=new tMIVOMEX_MSG_SSB_DL_MEM();
		public Message_177_67()
			:base(177,67,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

}
