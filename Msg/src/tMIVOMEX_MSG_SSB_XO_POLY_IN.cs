using System;
using System.Linq;
using System.Collections.Generic;

namespace Msg
{
    /// <summary>
    /// This class represents a XO learning input polynomial message.
    /// </summary>
    [DataItem("XO Learning Input XO Polynomial", "")]
    public class tMIVOMEX_MSG_SSB_XO_POLY_IN : BaseDataItem
    {        
        #region Generated from XML Polys(constructor)
        /// <summary>
        /// The array is created with four elements, and all conversions use its current size, so
        /// changing this length changes the native and binary layout of the message.
        /// </summary>
        [DataItem("C0", "* polynomial co-efficients")]
        public ArrayType<tMIVOMEX_INT32> C = new ArrayType<tMIVOMEX_INT32>(4);
        /// <summary>
        /// The display names are shifted relative to the fields: "C1" labels tempUnc, and "Temp
        /// uncert" labels spare2.
        /// </summary>
        [DataItem("C1", "* temperature uncertainty, copied to xoDefaults")]
        public tMIVOMEX_UINT16 tempUnc = new tMIVOMEX_UINT16();
        [DataItem("C2", "* Source of the initial Polynomial values")]
        public tMIVOMEX_UINT8 polySource = new tMIVOMEX_UINT8();
        [DataItem("C3", "")]
        public tMIVOMEX_INT8 spare1 = new tMIVOMEX_INT8();
        [DataItem("Temp uncert", "")]
        public tMIVOMEX_UINT32 spare2 = new tMIVOMEX_UINT32();
        #endregion

        /// <summary>
        /// Default constructor for the class.
        /// </summary>
		public tMIVOMEX_MSG_SSB_XO_POLY_IN()
        {
        }        

        /// <summary>
        /// Generic FromNative used for converting from native to C#.
        /// </summary>
        /// <param name="native"></param>
        public override void FromNative(System.IntPtr native, int fullNativeSize)
        {
            // C0
            C.FromNative(native, fullNativeSize);
            // Fields are packed back to back with no alignment padding: each pointer advance uses
            // only the previous field's native size, so the field order here must match the native
            // struct exactly, and ToNative, GetNativeSize, the string list and binary methods must
            // all keep this same order.
            native = new IntPtr(native.ToInt64() + C.GetNativeSize());
            // tempUnc
            ((SimpleDataItem)tempUnc).FromNative(native, fullNativeSize);
            // fullNativeSize is passed unchanged to every field rather than reduced by the offset
            // already consumed.
            native = new IntPtr(native.ToInt64() + ((SimpleDataItem)tempUnc).GetNativeSize());
            // polySource
            ((SimpleDataItem)polySource).FromNative(native, fullNativeSize);
            native = new IntPtr(native.ToInt64() + ((SimpleDataItem)polySource).GetNativeSize());
            // spare1
            ((SimpleDataItem)spare1).FromNative(native, fullNativeSize);
            native = new IntPtr(native.ToInt64() + ((SimpleDataItem)spare1).GetNativeSize());
            // spare2
            ((SimpleDataItem)spare2).FromNative(native, fullNativeSize);
        }

        /// <summary>
        /// Generic ToNative used for converting from C# to native.
        /// </summary>
        /// <param name="native"></param>
        public override void ToNative(System.IntPtr native)
        {
            // C0
            C.ToNative(native);
            // Writes use the same packed offsets as FromNative, so the buffer must hold at least
            // GetNativeSize() bytes; no bounds check is made here.
            native = new IntPtr(native.ToInt64() + C.GetNativeSize());
            // tempUnc
            ((SimpleDataItem)tempUnc).ToNative(native);
            native = new IntPtr(native.ToInt64() + ((SimpleDataItem)tempUnc).GetNativeSize());
            // polySource
            ((SimpleDataItem)polySource).ToNative(native);
            native = new IntPtr(native.ToInt64() + ((SimpleDataItem)polySource).GetNativeSize());
            // spare1
            ((SimpleDataItem)spare1).ToNative(native);
            native = new IntPtr(native.ToInt64() + ((SimpleDataItem)spare1).GetNativeSize());
            // spare2
            ((SimpleDataItem)spare2).ToNative(native);
        }

        /// <summary>
        /// Generic GetNativeSize used for converting from C# to native.  
        /// </summary>
        /// <returns></returns>
        public override int GetNativeSize()
        {
            // Summed as Int64 and cast to int at the end; for this message the total stays small,
            // since the array has four elements.
            Int64 offset = 0;
            // C0
		    offset += C.GetNativeSize();
            // tempUnc
            offset += ((SimpleDataItem)tempUnc).GetNativeSize();
            // polySource
            offset += ((SimpleDataItem)polySource).GetNativeSize();
            // spare1
            offset += ((SimpleDataItem)spare1).GetNativeSize();
            // spare2
            offset += ((SimpleDataItem)spare2).GetNativeSize();
            // The size is the plain sum of the field sizes, with no trailing padding added, so it
            // can differ from a padded native struct layout.
            return (int)(offset);
        }

        /// <summary>
        /// Load from comma delimited string list.
        /// </summary>
        /// <param name="strings"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // C0
            if (!C.LoadFromStringList(strings, index))
                return false;
            // tempUnc
            if (!((SimpleDataItem)tempUnc).LoadFromStringList(strings, index))
                return false;
            // polySource
            if (!((SimpleDataItem)polySource).LoadFromStringList(strings, index))
                return false;
            // spare1
            if (!((SimpleDataItem)spare1).LoadFromStringList(strings, index))
                return false;
            // spare2
            if (!((SimpleDataItem)spare2).LoadFromStringList(strings, index))
                return false;
            // Each field advances *index past the entries it consumed. On failure the method
            // returns at once, so earlier fields keep their loaded values and *index is left
            // partway through the list.
            return true;
        }



        /// <summary>
        /// Save to comma delimted string list.
        /// </summary>
        /// <param name="strings"></param>
        public override void SaveToStringList(IList<string> strings)
        {
            // C0
            C.SaveToStringList(strings);
            // tempUnc
            ((SimpleDataItem)tempUnc).SaveToStringList(strings);
            // polySource
            ((SimpleDataItem)polySource).SaveToStringList(strings);
            // spare1
            ((SimpleDataItem)spare1).SaveToStringList(strings);
            // spare2
            ((SimpleDataItem)spare2).SaveToStringList(strings);
        }

        /// <summary>
        /// Equals.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Only objects of this exact class or a subclass can compare equal, and a null
            // argument returns false.
            tMIVOMEX_MSG_SSB_XO_POLY_IN msg = obj as tMIVOMEX_MSG_SSB_XO_POLY_IN;
            // Every field, including the two spares, takes part in equality, so two messages that
            // differ only in spare bytes are not equal. GetHashCode is not overridden here.
            if (msg == null) return false;
            // C0
            if (!((ArrayType<tMIVOMEX_INT32>)C).Equals(msg.C))
                return false;			            
            // tempUnc
            if (!((tMIVOMEX_UINT16)tempUnc).Equals(msg.tempUnc))
                return false;			            
            // polySource
            if (!((tMIVOMEX_UINT8)polySource).Equals(msg.polySource))
                return false;			            
            // spare1
            if (!((tMIVOMEX_INT8)spare1).Equals(msg.spare1))
                return false;			            
            // spare2
            if (!((tMIVOMEX_UINT32)spare2).Equals(msg.spare2))
                return false;			            
            // Fields are compared in declaration order, and the first mismatch ends the
            // comparison.
            return true;
        }

        /// <summary>
        /// For generating a tree view for the messages.
        /// </summary>
        /// <returns></returns>
        public override IList<BaseDataItem> GetChildItems()
        {
            // A new list is built on each call, but it holds the live field objects, so editing a
            // child in the tree view changes this message.
            List<BaseDataItem> items = new List<BaseDataItem>();
            // C0
            items.Add(C);
            // tempUnc
            items.Add(tempUnc);
            // polySource
            items.Add(polySource);
            // spare1
            items.Add(spare1);
            // spare2
            items.Add(spare2);
            // Children are listed in the same order as the native layout.
            return items;
        }

        /// <summary>
        /// For LoadFromBinary
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // C0
            if (!C.LoadFromBinary(stream))
                return false;
            // tempUnc
            if (!((SimpleDataItem)tempUnc).LoadFromBinary(stream))
                return false;
            // polySource
            if (!((SimpleDataItem)polySource).LoadFromBinary(stream))
                return false;
            // spare1
            if (!((SimpleDataItem)spare1).LoadFromBinary(stream))
                return false;
            // spare2
            if (!((SimpleDataItem)spare2).LoadFromBinary(stream))
                return false;
            // As with the string list, a failed read leaves earlier fields updated and the stream
            // positioned after them.
            return true;
        }

        /// <summary>
        /// For SaveToBinary
        /// </summary>
        /// <param name="stream"></param>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            // C0
            C.SaveToBinary(stream);
            // tempUnc
            ((SimpleDataItem)tempUnc).SaveToBinary(stream);
            // polySource
            ((SimpleDataItem)polySource).SaveToBinary(stream);
            // spare1
            ((SimpleDataItem)spare1).SaveToBinary(stream);
            // spare2
            ((SimpleDataItem)spare2).SaveToBinary(stream);
        }
    }
}
