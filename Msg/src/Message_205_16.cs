/*
 * Declares the (205,16) message, which carries an EmptyData payload created with it and returned
 * by GetData.
 */
namespace Msg
{
	#region _MIVOMEX_MSG_SSB_SW_COMMANDED_OFF(205,16)
	[MessageAttribute(205,16,"MIVOMEX_MSG_SSB_SW_COMMANDED_OFF")]
		public class Message_205_16:BaseMessage
	{
		public EmptyData	 Data=new EmptyData();
		public Message_205_16()
			:base(205,16,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

}
