using System;
using System.Collections.Generic;
using System.Reflection;

namespace Msg
{
    /// <summary>
    /// Shared helpers of the factories: the platform flag, the start of a frame in a GP2 text
    /// line, the payload checksum, and which messages have a native layout.
    /// </summary>
    public static class Module1
    {
        /// <summary>
        /// 1 while decoding data of a non-QDR platform, 0 for a QDR platform.
        /// </summary>
        public static int IsNonQDRPlatform = 1;

        /// <summary>
        /// Index of the frame start "A0 A2" in a GP2 line such as "(0)\tA0 A2 00 02 ...", or -1
        /// when the line holds no frame.
        /// </summary>
        public static int FindFrameStart(string gp2line)
        {
            if (gp2line == null) return -1;
            return gp2line.IndexOf("A0 A2", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Checksum of a payload: the sum of its bytes kept to 15 bits.
        /// </summary>
        public static ushort PayloadChecksum(byte[] payload)
        {
            ushort sum = 0;
            for (int i = 0; i < payload.Length; ++i)
            {
                sum = (ushort)((payload[i] + sum) & 0x7FFF);
            }
            return sum;
        }

        private static readonly Dictionary<int, bool> _nativeSupport = new Dictionary<int, bool>();

        /// <summary>
        /// True when a loaded message class (in an assembly built on MsgBase) carries
        /// [Message(id, subId)] and its data has a fixed native layout (anything but VariableData).
        /// </summary>
        public static bool HasNativeLayout(byte id, byte subId)
        {
            int key = (id << 8) | subId;
            lock (_nativeSupport)
            {
                bool res;
                if (_nativeSupport.TryGetValue(key, out res)) return res;
                res = false;
                string msgBase = typeof(BaseMessage).Assembly.GetName().Name;
                foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (asm.GetName().Name != msgBase
                        && Array.FindIndex(asm.GetReferencedAssemblies(), r => r.Name == msgBase) < 0) continue;
                    Type[] types;
                    try { types = asm.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types; }
                    foreach (Type t in types)
                    {
                        if (t == null || t.IsAbstract || !typeof(BaseMessage).IsAssignableFrom(t)) continue;
                        foreach (MessageAttribute a in t.GetCustomAttributes(typeof(MessageAttribute), false))
                        {
                            if (a.Id != id || a.SubId != subId) continue;
                            BaseMessage m = (BaseMessage)Activator.CreateInstance(t);
                            res = m.GetData().GetDataItemType() != DataItemType.Variable;
                        }
                    }
                }
                _nativeSupport[key] = res;
                return res;
            }
        }
    }
}
