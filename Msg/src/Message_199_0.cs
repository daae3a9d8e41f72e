/*
 * Declares the (199,0) message, pairing that number pair with a VariableData payload that GetData
 * returns.
 */
namespace Msg
{
	#region _MIVOMEX_MSG_SSB_PASSTHRU_INPUT_END(199,0)
	[MessageAttribute(199,0,"MIVOMEX_MSG_SSB_PASSTHRU_INPUT_END")]
		public class Message_199_0:BaseMessage
	{
		public VariableData	 Data=new VariableData();
		public Message_199_0()
			:base(199,0,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

}
