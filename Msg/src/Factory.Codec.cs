using System;
using System.IO;

namespace Msg
{
    /// <summary>
    /// The clean (unframed) encoding of the factory: id, the sub id where the id has one, then
    /// the message data in the protocol's byte order. BaseFactory adds the frame around it.
    /// </summary>
    public partial class Factory
    {
        public override bool HasSubId(byte id)
        {
            return HasSubIdCS(id);
        }

        public override BaseMessage CreateFromCleanBinary(byte[] binary)
        {
            BinaryReaderWriter bin = new BinaryReaderWriter(new MemoryStream(binary));
            byte id = 0;
            if (!bin.Read(ref id))
                throw new EWrongFormat("Empty message");
            byte subId = 0;
            if (HasSubId(id) && !bin.Read(ref subId))
                throw new EWrongFormat("Invalid message length " + BinaryToGp2(binary));

            BaseMessage res = CreateMessageById(id, subId);
            if (!res.GetData().LoadFromBinary(bin))
                throw new EWrongFormat("Invalid message " + id + "," + subId + " data " + BinaryToGp2(binary));
            return res;
        }

        public override byte[] MessageToCleanBinary(BaseMessage msg)
        {
            MemoryStream m = new MemoryStream();
            BinaryReaderWriter bin = new BinaryReaderWriter(m);
            bin.Write(msg.Id);
            if (HasSubId(msg.Id))
                bin.Write(msg.SubId);
            msg.GetData().SaveToBinary(bin);
            return m.ToArray();
        }

        public override string MessageToGps(BaseMessage msg)
        {
            return MessageToString(msg);
        }

        public override string CleanBinaryToGps(byte[] binary)
        {
            return MessageToGps(CreateFromCleanBinary(binary));
        }
    }
}
