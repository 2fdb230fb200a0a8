/*
 * Concrete subclass that lets the abstract StorageLocationMobile be instantiated; it adds no
 * members.
 */
namespace VELRIVIA.Common.Models
{
    public class BackOfficeStorageLocationMobile : StorageLocationMobile
    {
    }
}
