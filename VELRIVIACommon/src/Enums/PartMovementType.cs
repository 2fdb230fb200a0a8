/*
 * Lists the kinds of part movement: default, inventory or out.
 */
namespace VELRIVIA.Common.Enums
{
public enum PartMovementType
{
Default,
Inventory,
Out
}
}
