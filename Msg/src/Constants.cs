namespace Msg
{
    /// <summary>
    /// Native sizes of the primitive items, for the hand-computed offsets in SSBParameter.cs.
    /// </summary>
    public static class Constants
    {
        public enum Type
        {
            MIVOMEX_UINT8,
            MIVOMEX_UINT16,
            MIVOMEX_UINT32,
            MIVOMEX_INT16,
            MIVOMEX_INT32
        }

        public static int getSize(Type type)
        {
            switch (type)
            {
                case Type.MIVOMEX_UINT8:
                    return 1;
                case Type.MIVOMEX_UINT16:
                case Type.MIVOMEX_INT16:
                    return 2;
                default:
                    return 4;
            }
        }
    }
}
