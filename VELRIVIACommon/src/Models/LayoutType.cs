/*
 * Kinds of layout: date, numeric, text, plain list or advanced list.
 */
namespace VELRIVIA.Common.Models
{
    public enum LayoutType
    {
        Date,
        Numeric,
        Text,
        PlainList,
        AdvancedList
    }
}
