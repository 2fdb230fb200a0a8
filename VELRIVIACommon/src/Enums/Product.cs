/*
 * Names the three products the code tells apart: MX, MMaint and OM.
 */
namespace VELRIVIA.Common.Enums
{
public enum Product
{
MX,
MMaint,
OM
}
}
