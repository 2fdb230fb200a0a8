/*
 * Kinds of record a work order's file can relate to, including None.
 */
namespace VELRIVIA.Common.Enums
{
    public enum WorkOrderRelatedFileType
    {
        Asset,
        None,
        PreventiveMaintenance,
        WorkRequest
    }
}
