/*
 * Rights levels as powers of two, from Read (2) to Remove (16), with None as zero.
 */
namespace VELRIVIA.Common.Enums
{
public enum RightDocumentType
{
Remove = 16,
Archive = 8,
Write = 4,
Read = 2,
None = 0,
}
}
