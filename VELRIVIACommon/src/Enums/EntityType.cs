/*
 * Implicit values CostCenter 0, Asset 1, Component 2; default(EntityType) is CostCenter.
 */
namespace VELRIVIA.Common.Enums
{
    public enum EntityType
    {
        CostCenter,
        Asset,
        Component
    }
}
