/*
 * Declares the (180,0) message, whose VariableData payload is created with each instance and
 * handed out by GetData.
 */
namespace Msg
{
	#region _MIVOMEX_MSG_SSB_PASSTHRU_INPUT_BEGIN(180,0)
	[MessageAttribute(180,0,"MIVOMEX_MSG_SSB_PASSTHRU_INPUT_BEGIN")]
		public class Message_180_0:BaseMessage
	{
		public VariableData	 Data=new VariableData();
		public Message_180_0()
			:base(180,0,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

}
