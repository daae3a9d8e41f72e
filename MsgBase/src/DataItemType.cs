/*
 * Lists the kinds of data items, each mapped to a fixed integer code from 0 to 9.
 */
using System;

namespace Msg
{
    public enum DataItemType
    {
        Union = 9,
        Array2 = 8,
        ArrayVariable = 7,
        Array = 6,
        Empty = 5,
        Variable = 4,
        Enum = 3,
        Double = 2,
        Integer = 1,
        Structure = 0
    }

}
