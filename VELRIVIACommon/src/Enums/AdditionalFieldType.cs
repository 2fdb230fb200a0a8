/*
 * Kinds of value an additional field holds; members count from zero, but Url is fixed at 12,
 * leaving 10 and 11 unused.
 */
using System.Diagnostics.CodeAnalysis;

namespace VELRIVIA.Common.Enums
{
    public enum AdditionalFieldType
    {
        Integer,
        Decimal,
        String,
        Date,
        Time,
        DateTime,
        Bool,
        Price,
        Duration,
        ValueList,
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        Url = 12,
    }
}
