/*
 * Checks the Msg library's message codec: the Factory singleton maps id pairs to message classes
 * and converts messages to and from binary frames, clean binary, GP2 hex lines, comma text and
 * native memory. Most tests build a message, convert it one way and back, and compare both with
 * Equals, then corrupt the input and expect EWrongFormat. The smaller tests cover the building
 * blocks these conversions use: scaled, enum, variable-array and union items, and 24-bit reads and
 * writes.
 */
using System;
using System.Linq;
using Msg;
using Xunit;

// Not SolraRel.Tests.Msg: that name would hide the library namespace Msg from the other test folders.
namespace SolraRel.Tests.MsgCodec
{
    public class MsgCodecTests
    {
        /// <summary>
        /// Fills only four fields of message 67,1; every other field keeps its default value, which
        /// the round trips must also preserve.
        /// </summary>
        private static Message_67_1 NavMessage()
        {
            var msg = new Message_67_1();
            msg.Data.gps_week.Value = 2100;
            msg.Data.tow.Value = 345600.5;
            msg.Data.lat.Value = -33.8688197;
            msg.Data.num_svs_in_sol.Value = 9;
            return msg;
        }

        [Fact]
        public void FactoryCreatesEveryMessageClassByItsIds()
        {
            var types = typeof(Factory).Assembly.GetTypes()
                .Where(t => typeof(BaseMessage).IsAssignableFrom(t) && !t.IsAbstract).ToList();

            foreach (var t in types)
            {
                // Single throws unless each concrete message class carries exactly one
                // MessageAttribute.
                var a = (MessageAttribute)t.GetCustomAttributes(typeof(MessageAttribute), false).Single();
                BaseMessage msg = Factory.Instance().CreateMessageById(a.Id, a.SubId);
                Assert.IsType(t, msg);
                Assert.Equal(a.Id, msg.Id);
                Assert.Equal(a.SubId, msg.SubId);
            }
            Assert.True(types.Count > 300);
            // Assert.Throws checks the exact type, so an unknown id pair must raise a plain
            // Exception and not a subclass of it.
            Assert.Throws<Exception>(() => Factory.Instance().CreateMessageById(138, 0));
        }

        [Fact]
        public void BinaryFrameIsBigEndianWithPayloadChecksumAndReadsBack()
        {
            var msg = NavMessage();

            byte[] frame = Factory.Instance().MessageToBinary(msg);

            // A frame is two start bytes, a two-byte length, the payload, a two-byte checksum and
            // two end bytes, so the payload length is the frame length minus 8.
            int len = frame.Length - 8;
            Assert.Equal(new byte[] { 0xA0, 0xA2, (byte)(len >> 8), (byte)len, 67, 1 }, frame.Take(6));
            Assert.Equal(new byte[] { 0x08, 0x34 }, frame.Skip(14).Take(2));                 // gps_week 2100
            Assert.Equal(new byte[] { 0x14, 0x99, 0x71, 0xF4 }, frame.Skip(16).Take(4));     // tow 345600500 ms
            // The checksum is the sum of the payload bytes kept to 15 bits, written high byte
            // first before the 0xB0 0xB3 trailer.
            int sum = frame.Skip(4).Take(len).Aggregate(0, (s, b) => (s + b) & 0x7FFF);
            Assert.Equal(new byte[] { (byte)(sum >> 8), (byte)sum, 0xB0, 0xB3 }, frame.Skip(frame.Length - 4));

            var back = (Message_67_1)Factory.Instance().CreateFromBinary(frame);
            Assert.Equal(msg, back);
            Assert.Equal(345600.5, ((ScaledDataItem)back.Data.tow).Value);
            Assert.Equal(msg, Factory.Instance().CreateFromBinaryCS(Factory.Instance().MessageToBinaryCS(msg)));
        }

        [Fact]
        public void BadChecksumShortFrameAndWrongLengthAreWrongFormat()
        {
            byte[] frame = Factory.Instance().MessageToBinary(NavMessage());
            byte[] badSum = (byte[])frame.Clone();
            // This flips the low bit of the checksum's low byte, which sits three bytes from the
            // end.
            badSum[badSum.Length - 3] ^= 1;
            byte[] badLen = (byte[])frame.Clone();
            // This flips the low bit of the length's low byte, so the stated length no longer
            // matches the bytes present.
            badLen[3] ^= 1;

            Assert.Throws<EWrongFormat>(() => Factory.Instance().CreateFromBinary(badSum));
            Assert.Throws<EWrongFormat>(() => Factory.Instance().CreateFromBinary(badLen));
            Assert.Throws<EWrongFormat>(() => Factory.Instance().CreateFromBinary(new byte[] { 0xA0, 0xA2, 0, 0, 0, 0, 0xB0 }));
            // A frame whose payload ends before the message's fields do.
            Assert.Throws<EWrongFormat>(() => Factory.Instance().CreateFromBinary(new byte[] { 0xA0, 0xA2, 0, 2, 67, 1, 0, 68, 0xB0, 0xB3 }));
        }

        [Fact]
        public void Gp2LineRoundTrip()
        {
            var msg = NavMessage();

            string line = Factory.Instance().MessageToOutputGp2(msg);

            // A GP2 line is a parenthesised number, a tab, then the frame bytes as space-separated
            // upper-case hex.
            Assert.StartsWith("(0)\tA0 A2 00 ", line);
            Assert.True(BaseFactory.IsGp2OutputMessageLine(line));
            Assert.Equal(msg, Factory.Instance().CreateFromGp2(line));
            Assert.Throws<EWrongFormat>(() => Factory.Instance().CreateFromGp2("(0)\tB0 B3"));
        }

        [Fact]
        public void TextFormRoundTripThroughToStringAndCreateFromString()
        {
            var msg = NavMessage();

            string text = msg.ToString();
            BaseMessage back = Factory.Instance().CreateFromString(text);
            var other = new Message_67_1();
            other.FromString(text);

            // The text form starts with the id and sub id, then two zeros, then gps_week and tow;
            // every text producer checked below must give this same string.
            Assert.StartsWith("67,1,0,0,2100,345600.5,", text);
            Assert.Equal(msg, back);
            Assert.Equal(msg, other);
            Assert.Equal(text, Factory.Instance().MessageToGps(msg));
            Assert.Equal(text, Factory.Instance().BinaryToGps(msg.ToBinary()));
            Assert.Equal(text, msg.ToDefaultNativeGps());
        }

        [Fact]
        public void TextOfAnotherMessageOrBadFieldIsWrongFormat()
        {
            string text = NavMessage().ToString();

            Assert.Throws<EWrongFormat>(() => new Message_67_16().FromString(text));
            // A non-numeric field and a line cut off after four values must both be rejected.
            Assert.Throws<EWrongFormat>(() => Factory.Instance().CreateFromString(text.Replace(",2100,", ",x,")));
            Assert.Throws<EWrongFormat>(() => Factory.Instance().CreateFromString("67,1,0,0"));
        }

        [Fact]
        public void ScaledItemStoresValueTimesScaleAndConverts()
        {
            var item = new tSIRF_INT32_S(10000000.0);
            // The value is stored as -122.3456789 × 10000000 = -1223456789, which is 0xB71387EB in
            // two's complement and is written high byte first.
            item.Value = -122.3456789;
            var stream = new System.IO.MemoryStream();
            item.SaveToBinary(new BinaryReaderWriter(stream));
            var data = new tSIRF_MSG_SSB_GNSS_NAV_DATA();
            data.sv_list_1 = 0x80000001u;
            uint svList = data.sv_list_1;

            Assert.Equal(-1223456789, item.NotScaled);
            Assert.Equal(new byte[] { 0xB7, 0x13, 0x87, 0xEB }, stream.ToArray());
            // Converting back through the scale matches to 7 decimal places.
            Assert.Equal(-122.3456789, (double)item, 7);
            // The top bit of the field set to 0x80000001 must survive the read as an unsigned
            // value.
            Assert.Equal(0x80000001u, svList);
            Assert.Equal(250.0, Convert.ToDouble(new tSIRF_UINT16_S(1) { Value = 250 }));
        }

        [Fact]
        public void VariableArrayCarriesAsManyElementsAsItsSizeField()
        {
            var msg = new Message_232_30();
            msg.Data.size.Value = 3;
            for (int i = 0; i < 3; i++) msg.Data.pktData[i].Value = (byte)(10 + i);

            byte[] clean = Factory.Instance().MessageToCleanBinary(msg);
            var back = (Message_232_30)Factory.Instance().CreateFromCleanBinary(clean);
            // This change comes after the clean binary was made, so back still holds 3 elements,
            // and only the round trip below sees a size of 401.
            msg.Data.size.Value = 401;

            // The 10 bytes before the array come ahead of its 3 one-byte elements.
            Assert.Equal(2 + 2 + 2 + 4 + 3, clean.Length);
            Assert.Equal(new byte[] { 10, 11, 12 }, clean.Skip(10));
            Assert.Equal(3, back.Data.pktData.Count);
            Assert.Equal(12, back.Data.pktData[2].Value);
            Assert.Equal(400, back.Data.pktData.MaxCount);
            // A size of 401 is above MaxCount 400, so this round trip must throw EWrongFormat.
            Assert.Throws<EWrongFormat>(() => Factory.Instance().CreateFromCleanBinary(Factory.Instance().MessageToCleanBinary(msg)));
        }

        [Fact]
        public void UnionReadsTheItemItsTypeFieldChooses()
        {
            var msg = new Message_78_132();
            msg.Data.fmt.Value = 1;
            msg.Data.payload.apList.nWifiAPs.Value = 0;

            byte[] apList = Factory.Instance().MessageToCleanBinary(msg);
            var back = (Message_78_132)Factory.Instance().CreateFromCleanBinary(apList);
            msg.Data.fmt.Value = 0;
            byte[] boundary = Factory.Instance().MessageToCleanBinary(msg);
            byte[] unknown = (byte[])apList.Clone();
            // Changing byte 5 to 7 must leave a buffer that the reader rejects.
            unknown[5] = 7;

            // With fmt 1, the read-back union's active item must be the very apList object.
            Assert.Same(back.Data.payload.apList, back.Data.payload.GetActiveItem());
            // Switching fmt to 0 changes the active item and so the encoded length.
            Assert.NotEqual(apList.Length, boundary.Length);
            Assert.Throws<EWrongFormat>(() => Factory.Instance().CreateFromCleanBinary(unknown));
        }

        [Fact]
        public void EnumItemIsOneByteOnTheWireAndReadsNumberOrName()
        {
            var parity = new tUSER_PARITY();
            parity.Value = tUSER_PARITY_VALUES.USR_PARITY_EVEN;
            var stream = new System.IO.MemoryStream();
            parity.SaveToBinary(new BinaryReaderWriter(stream));
            var fromName = new tUSER_PARITY();
            // LoadFromStringList moves index along by ref, so it is set back to 0 before the
            // second call.
            int index = 0;

            // USR_PARITY_EVEN is written as the single byte 3, and ToString gives the number
            // rather than the name.
            Assert.Equal(new byte[] { 3 }, stream.ToArray());
            Assert.Equal("3", parity.ToString());
            Assert.True(fromName.LoadFromStringList(new[] { "USR_PARITY_MARK" }, ref index));
            Assert.Equal(tUSER_PARITY_VALUES.USR_PARITY_MARK, fromName.Value);
            index = 0;
            Assert.False(fromName.LoadFromStringList(new[] { "USR_NO_SUCH" }, ref index));
        }

        [Fact]
        public void SensorMessagesCreateTheirDataWithLinkedSizes()
        {
            var readings = new Message_72_1();
            readings.Data.numDataSet.Value = 1;
            readings.Data.dataLength.Value = 2;
            // The two size fields set above decide how many data sets and data elements are
            // written, so the second element exists to hold 0x55.
            readings.Data.dataSet[0].data[1].Value = 0x55;

            var back = (Message_72_1)Factory.Instance().CreateFromBinary(readings.ToBinary());

            Assert.NotNull(new Message_72_0().Data);
            Assert.Equal(2, back.Data.dataSet[0].data.Count);
            Assert.Equal(0x55, back.Data.dataSet[0].data[1].Value);
        }

        [Fact]
        public void Read24SignExtendsAndWrite24KeepsThreeBytes()
        {
            var stream = new System.IO.MemoryStream();
            var rw = new BinaryReaderWriter(stream);
            // Only three bytes are written, and reading them back must restore -2, so the top bit
            // of the third byte is extended as the sign.
            rw.Write24(-2);
            stream.Position = 0;
            int value = 0;

            Assert.True(rw.Read24(ref value));
            Assert.Equal(-2, value);
            Assert.Equal(3, stream.Length);
            // A read with no bytes left returns false instead of throwing.
            Assert.False(rw.Read24(ref value));
        }

        /// <summary>
        /// Writes the item into a block of unmanaged memory of its native size, checks that reading
        /// it back into a new instance of the same type gives an equal item, and returns the 32-bit
        /// integer at the given byte offset; the block is freed even when an assertion fails.
        /// </summary>
        private static int NativeInt32(BaseDataItem item, int offset)
        {
            int size = item.GetNativeSize();
            IntPtr native = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            try
            {
                item.ToNative(native);
                var back = (BaseDataItem)Activator.CreateInstance(item.GetType());
                back.FromNative(native, size);
                Assert.Equal(item, back);
                return System.Runtime.InteropServices.Marshal.ReadInt32(native, offset);
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(native);
            }
        }

        [Fact]
        public void NativeRecordsPutTheirLastFieldAtItsByteOffset()
        {
            var rec2 = new tSIRF_MSG_SSB_DL_REC2();
            rec2.crc32.Value = 0x01020304;
            var rec3 = new tSIRF_MSG_SSB_DL_REC3();
            rec3.crc32.Value = 0x05060708;
            var eph = new tSIRF_MSG_SSB_EXTENDED_EPHEMERIS();
            eph.age.Value = 9;

            Assert.Equal(0x01020304, NativeInt32(rec2, 20));
            Assert.Equal(0x05060708, NativeInt32(rec3, 24));
            // Only the low byte of the integer read is compared, so the bytes after the field at
            // offset 68 do not affect the check.
            Assert.Equal(9, NativeInt32(eph, 68) & 0xFF);
        }
    }
}
