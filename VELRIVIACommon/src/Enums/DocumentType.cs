/*
 * Three values: none is set to 0, so workorder is 1 and workrequest 2.
 */
namespace VELRIVIA.Common.Enums
{
    public enum DocumentType
    {
        none = 0,
        workorder,
        workrequest,
    }
}
