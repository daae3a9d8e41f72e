/*
 * Declares twenty message classes under first number 178, listed in the file out of numeric order.
 * Each ties one number pair and name string to a payload. Six classes use EmptyData: (178,62),
 * (178,9), (178,15), (178,11), (178,38) and (178,40). The rest use dedicated types, and (178,70)
 * and (178,71) share one. Every class creates its payload in a field initializer, passes its pair
 * and Factory.Instance() to BaseMessage, and returns the payload from GetData.
 */
namespace Msg
{
	#region _MIVOMEX_MSG_SSB_TRKR_CUSTOMIO(178,1)
	/// <summary>
	/// The attribute pair and the base-call pair are written separately, so an edit to one has to
	/// be repeated in the other.
	/// </summary>
	[MessageAttribute(178,1,"MIVOMEX_MSG_SSB_TRKR_CUSTOMIO")]
		public class Message_178_1:BaseMessage
	{
		/// <summary>
		/// The payload type here carries a SEL1 suffix that the message name does not.
		/// </summary>
		public   tMIVOMEX_MSG_SSB_TRKR_CUSTOMIO_SEL1 Data=new tMIVOMEX_MSG_SSB_TRKR_CUSTOMIO_SEL1();
		public Message_178_1()
			:base(178,1,Factory.Instance()){}
		/// <summary>
		/// Returns Data typed as BaseDataItem; the concrete payload type is visible only through
		/// the Data field.
		/// </summary>
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_TRKR_CONFIG(178,70)
	[MessageAttribute(178,70,"MIVOMEX_MSG_SSB_TRKR_CONFIG")]
		public class Message_178_70:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_TRKR_CONFIG Data=new tMIVOMEX_MSG_SSB_TRKR_CONFIG();
		public Message_178_70()
			:base(178,70,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_TRKR_CONFIG1(178,71)
	[MessageAttribute(178,71,"MIVOMEX_MSG_SSB_TRKR_CONFIG1")]
		public class Message_178_71:BaseMessage
	{
		/// <summary>
		/// (178,70) and (178,71) both hold a tMIVOMEX_MSG_SSB_TRKR_CONFIG, so code that reads Data
		/// cannot tell them apart by payload type and has to go by the message class or its pair.
		/// </summary>
		public   tMIVOMEX_MSG_SSB_TRKR_CONFIG Data=new tMIVOMEX_MSG_SSB_TRKR_CONFIG();
		public Message_178_71()
			:base(178,71,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_TRKR_PEEKPOKE_CMD(178,3)
	[MessageAttribute(178,3,"MIVOMEX_MSG_SSB_TRKR_PEEKPOKE_CMD")]
		public class Message_178_3:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_TRKR_PEEKPOKE_CMD Data=new tMIVOMEX_MSG_SSB_TRKR_PEEKPOKE_CMD();
		public Message_178_3()
			:base(178,3,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_GPIO_WRITE(178,48)
	[MessageAttribute(178,48,"MIVOMEX_MSG_SSB_GPIO_WRITE")]
		public class Message_178_48:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_GPIO_WRITE Data=new tMIVOMEX_MSG_SSB_GPIO_WRITE();
		public Message_178_48()
			:base(178,48,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_GPIO_MODE_SET(178,49)
	[MessageAttribute(178,49,"MIVOMEX_MSG_SSB_GPIO_MODE_SET")]
		public class Message_178_49:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_GPIO_MODE_SET Data=new tMIVOMEX_MSG_SSB_GPIO_MODE_SET();
		public Message_178_49()
			:base(178,49,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_HOSTWAKE_CONFIG(178,50)
	[MessageAttribute(178,50,"MIVOMEX_MSG_SSB_HOSTWAKE_CONFIG")]
		public class Message_178_50:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_HOSTWAKE_CONFIG Data=new tMIVOMEX_MSG_SSB_HOSTWAKE_CONFIG();
		public Message_178_50()
			:base(178,50,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_GPIO_TRIG_SOURCE_REQ(178,62)
	[MessageAttribute(178,62,"MIVOMEX_MSG_SSB_GPIO_TRIG_SOURCE_REQ")]
		public class Message_178_62:BaseMessage
	{
		/// <summary>
		/// Empty payload: GetData returns an EmptyData, so only the pair and name string
		/// distinguish this message.
		/// </summary>
		public EmptyData	 Data=new EmptyData();
		public Message_178_62()
			:base(178,62,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_TRKR_CONFIG_POLL(178,9)
	[MessageAttribute(178,9,"MIVOMEX_MSG_SSB_TRKR_CONFIG_POLL")]
		public class Message_178_9:BaseMessage
	{
		/// <summary>
		/// (178,9), (178,15) and (178,11) all carry EmptyData, so they differ only in pair and name
		/// string.
		/// </summary>
		public EmptyData	 Data=new EmptyData();
		public Message_178_9()
			:base(178,9,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_TRKR_CONFIG1_POLL(178,15)
	[MessageAttribute(178,15,"MIVOMEX_MSG_SSB_TRKR_CONFIG1_POLL")]
		public class Message_178_15:BaseMessage
	{
		public EmptyData	 Data=new EmptyData();
		public Message_178_15()
			:base(178,15,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_CCK_POLL(178,11)
	[MessageAttribute(178,11,"MIVOMEX_MSG_SSB_CCK_POLL")]
		public class Message_178_11:BaseMessage
	{
		public EmptyData	 Data=new EmptyData();
		public Message_178_11()
			:base(178,11,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_PATCH_STORAGE_CONTROL(178,20)
	[MessageAttribute(178,20,"MIVOMEX_MSG_SSB_PATCH_STORAGE_CONTROL")]
		public class Message_178_20:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_PATCH_STORAGE_CONTROL Data=new tMIVOMEX_MSG_SSB_PATCH_STORAGE_CONTROL();
		public Message_178_20()
			:base(178,20,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_ENB_ALM2FLASH(178,64)
	[MessageAttribute(178,64,"MIVOMEX_MSG_SSB_ENB_ALM2FLASH")]
		public class Message_178_64:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_ENB_ALM2FLASH Data=new tMIVOMEX_MSG_SSB_ENB_ALM2FLASH();
		public Message_178_64()
			:base(178,64,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_TRACKER_ONLY_MODE(178,67)
	[MessageAttribute(178,67,"MIVOMEX_MSG_SSB_TRACKER_ONLY_MODE")]
		public class Message_178_67:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_TRACKER_ONLY_MODE Data=new tMIVOMEX_MSG_SSB_TRACKER_ONLY_MODE();
		public Message_178_67()
			:base(178,67,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_SWTB_PMLOAD_IN(178,34)
	[MessageAttribute(178,34,"MIVOMEX_MSG_SSB_SWTB_PMLOAD_IN")]
		public class Message_178_34:BaseMessage
	{
		/// <summary>
		/// (178,34) has a dedicated tMIVOMEX_MSG_SSB_SWTB_PMLOAD_IN payload, while (178,38) and
		/// (178,40), which share the SWTB prefix, carry EmptyData.
		/// </summary>
		public   tMIVOMEX_MSG_SSB_SWTB_PMLOAD_IN Data=new tMIVOMEX_MSG_SSB_SWTB_PMLOAD_IN();
		public Message_178_34()
			:base(178,34,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_SWTB_PMEXIT_IN(178,38)
	[MessageAttribute(178,38,"MIVOMEX_MSG_SSB_SWTB_PMEXIT_IN")]
		public class Message_178_38:BaseMessage
	{
		public EmptyData	 Data=new EmptyData();
		public Message_178_38()
			:base(178,38,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_SWTB_PMSTART_IN(178,40)
	[MessageAttribute(178,40,"MIVOMEX_MSG_SSB_SWTB_PMSTART_IN")]
		public class Message_178_40:BaseMessage
	{
		public EmptyData	 Data=new EmptyData();
		public Message_178_40()
			:base(178,40,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_BBRAM_BACK_CMD_CONFIG(178,74)
	[MessageAttribute(178,74,"MIVOMEX_MSG_SSB_BBRAM_BACK_CMD_CONFIG")]
		public class Message_178_74:BaseMessage
	{
		/// <summary>
		/// (178,74) through (178,76) each hold a dedicated payload type whose name matches its
		/// message name.
		/// </summary>
		public   tMIVOMEX_MSG_SSB_BBRAM_BACK_CMD_CONFIG Data=new tMIVOMEX_MSG_SSB_BBRAM_BACK_CMD_CONFIG();
		public Message_178_74()
			:base(178,74,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_BBRAM_REST_DATA_CONTENT(178,75)
	[MessageAttribute(178,75,"MIVOMEX_MSG_SSB_BBRAM_REST_DATA_CONTENT")]
		public class Message_178_75:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_BBRAM_REST_DATA_CONTENT Data=new tMIVOMEX_MSG_SSB_BBRAM_REST_DATA_CONTENT();
		public Message_178_75()
			:base(178,75,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

	#region _MIVOMEX_MSG_SSB_BBRAM_REST_DATA_TERM(178,76)
	[MessageAttribute(178,76,"MIVOMEX_MSG_SSB_BBRAM_REST_DATA_TERM")]
		public class Message_178_76:BaseMessage
	{
		public   tMIVOMEX_MSG_SSB_BBRAM_REST_DATA_TERM Data=new tMIVOMEX_MSG_SSB_BBRAM_REST_DATA_TERM();
		public Message_178_76()
			:base(178,76,Factory.Instance()){}
		public override BaseDataItem GetData()
			{return Data;}
	}
	#endregion

}
