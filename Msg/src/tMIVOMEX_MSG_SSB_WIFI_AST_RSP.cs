/*
 * Holds a WiFi assistance response: a four-byte header of sequence, end-sequence, action and
 * format bytes, then a payload whose shape depends on the format byte. The payload union is built
 * on fmt as its type provider, so every method handles fmt just before payload. The native block
 * is 2068 bytes: the header at offsets 0 to 3 and the 2064-byte union from offset 4.
 */
using Msg;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Msg
{
	////////////////////////////////////////////////////////////////////////////////
	// tMIVOMEX_MSG_SSB_WIFI_AST_RSP
	////////////////////////////////////////////////////////////////////////////////

	[DataItemAttribute("WiFi Assistance Response", "" )]
	public class tMIVOMEX_MSG_SSB_WIFI_AST_RSP: BaseDataItem
	{
		[DataItemAttribute("seqNo", "Message sequence number within data set" )]
		public tMIVOMEX_UINT8 seqNo;
		[DataItemAttribute("endSeqNo", "Sequence number of last response in data set" )]
		public tMIVOMEX_UINT8 endSeqNo;
		[DataItemAttribute("actionType", "used to indicate whether the ASG is attempting to fetch more information from the server" )]
		public tMIVOMEX_UINT8 actionType;
		/// <summary>
		/// The attribute's values 0, 1 and 0xFF match the union's cases for boundary, AP list and
		/// reference position. With any other value the union throws when its active member is
		/// asked for.
		/// </summary>
		[DataItemAttribute("scaleUnit", "0=boundary, 1=AP List, 0xFF=Fallback Pos" )]
		public tMIVOMEX_UINT8 fmt;
public tMIVOMEX_MSG_SSB_WIFI_AST_UNION payload;
		
		/// <summary>
		/// fmt must exist before the union is built. The union constructor also writes 0 into fmt,
		/// so a fresh response starts in the boundary format.
		/// </summary>
		public tMIVOMEX_MSG_SSB_WIFI_AST_RSP(): base()  
		{
		seqNo = new tMIVOMEX_UINT8();
		endSeqNo = new tMIVOMEX_UINT8();
		actionType = new tMIVOMEX_UINT8();
		fmt = new tMIVOMEX_UINT8();
		payload = new tMIVOMEX_MSG_SSB_WIFI_AST_UNION(fmt);
		}

		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
{
	IntPtr offsetted;
	offsetted = new System.IntPtr(native.ToPointer());
	seqNo.FromNative(offsetted, fullNativeSize);
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 1));
	endSeqNo.FromNative(offsetted, fullNativeSize);
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 2));
	actionType.FromNative(offsetted, fullNativeSize);
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 3));
	fmt.FromNative(offsetted, fullNativeSize);
	// The payload starts right after the four header bytes; ToNative uses the same offset 4.
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 4));
	payload.FromNative(offsetted, fullNativeSize);
}

public override unsafe void ToNative(IntPtr native)
{
	IntPtr offsetted;
	offsetted = new System.IntPtr(native.ToPointer());
	seqNo.ToNative(offsetted);
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 1));
	endSeqNo.ToNative(offsetted);
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 2));
	actionType.ToNative(offsetted);
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 3));
	fmt.ToNative(offsetted);
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 4));
	payload.ToNative(offsetted);
}

/// <summary>
/// 2068 is the 4 header bytes plus the union's 2064.
/// </summary>
public override int GetNativeSize()
{
	return 2068;
}

/// <summary>
/// fmt is loaded before payload, so it already holds the new format when the union reads its
/// entries. Any failure stops loading and returns false.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
public override bool LoadFromStringList(IList<string> strings, ref int index)
{
	if (!seqNo.LoadFromStringList(strings, ref index))
	{
		return false;
	}
	if (!endSeqNo.LoadFromStringList(strings, ref index))
	{
		return false;
	}
	if (!actionType.LoadFromStringList(strings, ref index))
	{
		return false;
	}
	if (!fmt.LoadFromStringList(strings, ref index))
	{
		return false;
	}
	if (!payload.LoadFromStringList(strings, ref index))
	{
		return false;
	}
	return true;
}
/// <summary>
/// Write order must match the loaders, with fmt before payload, so a saved list reloads under the
/// right format.
/// </summary>
public override void SaveToStringList(IList<string> strings)
{
	seqNo.SaveToStringList(strings);
	endSeqNo.SaveToStringList(strings);
	actionType.SaveToStringList(strings);
	fmt.SaveToStringList(strings);
	payload.SaveToStringList(strings);
}
/// <summary>
/// Header bytes are compared before the payload. Two responses whose fmt differs are unequal
/// without their payloads being compared.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
public override bool Equals(Object obj)
{
	tMIVOMEX_MSG_SSB_WIFI_AST_RSP o = obj as tMIVOMEX_MSG_SSB_WIFI_AST_RSP;
	if ((object) o == null)
	{
	return false;
	}
	if (!seqNo.Equals(o.seqNo))
	{
		return false;
	}
	if (!endSeqNo.Equals(o.endSeqNo))
	{
		return false;
	}
	if (!actionType.Equals(o.actionType))
	{
		return false;
	}
	if (!fmt.Equals(o.fmt))
	{
		return false;
	}
	if (!payload.Equals(o.payload))
	{
		return false;
	}
	return true;
}
/// <summary>
/// The union is returned as one child after fmt, not as its active member.
/// </summary>
public override IList<BaseDataItem> GetChildItems()
{
	IList<BaseDataItem> children = new List<BaseDataItem>();
	children.Add(seqNo);
	children.Add(endSeqNo);
	children.Add(actionType);
	children.Add(fmt);
	children.Add(payload);
	return children;
}
[return: MarshalAs(UnmanagedType.U1)]
public override bool LoadFromBinary(BinaryReaderWriter stream)
{
	// Same order as SaveToBinary, so fmt comes off the stream before the union is read.
	if (!seqNo.LoadFromBinary(stream))
	{
		return false;
	}
	if (!endSeqNo.LoadFromBinary(stream))
	{
		return false;
	}
	if (!actionType.LoadFromBinary(stream))
	{
		return false;
	}
	if (!fmt.LoadFromBinary(stream))
	{
		return false;
	}
	if (!payload.LoadFromBinary(stream))
	{
		return false;
	}
	return true;
}
public override void SaveToBinary(BinaryReaderWriter stream)
{
	seqNo.SaveToBinary(stream);
	endSeqNo.SaveToBinary(stream);
	actionType.SaveToBinary(stream);
	fmt.SaveToBinary(stream);
	payload.SaveToBinary(stream);
}
	}
}
