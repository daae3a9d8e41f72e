/*
 * Declares the (206,0) and (207,0) messages, each holding its own dedicated payload type in a
 * public Data field that GetData returns. Each class passes its number pair and Factory.Instance()
 * to BaseMessage.
 */
namespace Msg
{
	#region _MIVOMEX_MSG_SSB_TRK_HW_CONFIG(206,0)
	[MessageAttribute(206,0,"MIVOMEX_MSG_SSB_TRK_HW_CONFIG")]
		public class Message_206_0:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_TRK_HW_CONFIG Data=new tMIVOMEX_MSG_SSB_TRK_HW_CONFIG();
		public Message_206_0()
			:base(206,0,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_TRK_HW_TEST_CONFIG(207,0)
	[MessageAttribute(207,0,"MIVOMEX_MSG_SSB_TRK_HW_TEST_CONFIG")]
		public class Message_207_0:BaseMessage
	{
		/// <summary>
		/// A fresh tMIVOMEX_MSG_SSB_TRK_HW_TEST_CONFIG is created for each message instance,
		/// separate from the (206,0) payload type.
		/// </summary>
		public   tMIVOMEX_MSG_SSB_TRK_HW_TEST_CONFIG Data=new tMIVOMEX_MSG_SSB_TRK_HW_TEST_CONFIG();
		public Message_207_0()
			:base(207,0,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

}
