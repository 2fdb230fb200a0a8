/*
 * Kinds of stock movement for parts: in, inventory, out, place.
 */
namespace VELRIVIA.Common.Enums
{
    public enum AppMovementType
    {
        PartIn,
        PartInventory,
        PartOut,
        PartPlace
    }
}
