/*
 * Value types of tag data, coded 0 to 7 in declaration order, each with a Description caption
 * naming the type.
 */
using System.ComponentModel;

namespace Open.Kkm.Shtrih.Enums
    {
    /// <summary>
    /// Codes are explicit, so reordering members leaves stored values unchanged.
    /// </summary>
    public enum Shtrih_TagType : int
        {
        [Description("Тип Byte")]
        Byte = 0,

        [Description("Тип Uint16")]
        Uint16 = 1,

        [Description("Тип UInt32")]
        Uint32 = 2,

        [Description("Тип VLN")]
        VLN = 3,

        [Description("Тип FVLN")]
        FVLN = 4,

        [Description("Тип BitMask")]
        BitMask = 5,

        [Description("Тип UnixTime")]
        UnixTime = 6,

        [Description("Тип String")]
        String = 7,
        }
    }
