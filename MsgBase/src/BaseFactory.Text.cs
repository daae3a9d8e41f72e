using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Msg
{
    /// <summary>
    /// The text ("GPS line") side of the factory: "id[,subId],field,..." as MessageToString writes
    /// it.
    /// </summary>
    public abstract partial class BaseFactory
    {
        private static byte ParseIdField(string field, string text)
        {
            byte value;
            if (!byte.TryParse(field.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                throw new EWrongFormat("Invalid message id '" + field + "' in " + text);
            }
            return value;
        }

        /// <summary>
        /// Makes the message named by the leading id (and subId, where the id has one) and loads
        /// its fields from the rest of the line.
        /// </summary>
        public BaseMessage CreateFromString(string str)
        {
            if (str == null) throw new EWrongFormat("Empty message text");
            string[] fields = str.Split(',');
            byte id = ParseIdField(fields[0], str);
            byte subId = 0;
            if (this.HasSubId(id))
            {
                if (fields.Length < 2) throw new EWrongFormat("Missing sub id in " + str);
                subId = ParseIdField(fields[1], str);
            }
            BaseMessage msg = this.CreateMessageById(id, subId);
            LoadFromString(msg, str);
            return msg;
        }

        /// <summary>
        /// Loads msg's fields from its text; the ids in the text must be msg's. Fields past those
        /// the message holds are ignored.
        /// </summary>
        public void LoadFromString(BaseMessage msg, string str)
        {
            if (str == null) throw new EWrongFormat("Empty message text");
            List<string> fields = new List<string>(str.Split(','));
            int index = 0;
            byte id = ParseIdField(fields[index++], str);
            byte subId = 0;
            if (this.HasSubId(id))
            {
                if (fields.Count < 2) throw new EWrongFormat("Missing sub id in " + str);
                subId = ParseIdField(fields[index++], str);
            }
            if (id != msg.Id || subId != msg.SubId)
            {
                throw new EWrongFormat("Text of message " + id + "," + subId + " given to message " + msg.GetName());
            }
            if (!msg.GetData().LoadFromStringList(fields, ref index))
            {
                throw new EWrongFormat("Invalid fields of message " + msg.GetName() + " in " + str);
            }
        }

        /// <summary>
        /// Passes the message through its native (host memory) layout and gives the text of what
        /// comes back.
        /// </summary>
        public string ToDefaultNativeGps(BaseMessage msg)
        {
            if (!this.IsNativeSerializationSupported(msg.Id, msg.SubId))
            {
                throw new EUnsupported("No native layout for message " + msg.GetName());
            }
            int size = msg.GetData().GetNativeSize();
            IntPtr native = Marshal.AllocHGlobal(Math.Max(size, 1));
            try
            {
                for (int i = 0; i < size; ++i) Marshal.WriteByte(native, i, 0);
                msg.GetData().ToNative(native);
                BaseMessage copy = this.CreateMessageById(msg.Id, msg.SubId);
                copy.GetData().FromNative(native, size);
                return this.MessageToGps(copy);
            }
            finally
            {
                Marshal.FreeHGlobal(native);
            }
        }
    }
}
