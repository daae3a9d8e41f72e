/*
 * Declares the (210,0) message with a tMIVOMEX_MSG_SSB_POS_REQ payload, built at construction and
 * returned by GetData.
 */
namespace Msg
{
	#region _MIVOMEX_MSG_SSB_POS_REQ(210,0)
	[MessageAttribute(210,0,"MIVOMEX_MSG_SSB_POS_REQ")]
		public class Message_210_0:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_POS_REQ Data=new tMIVOMEX_MSG_SSB_POS_REQ();
		public Message_210_0()
			:base(210,0,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

}
