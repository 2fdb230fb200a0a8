/*
 * An entity identified by a settable string Id.
 */
namespace VELRIVIA.Common.Interfaces
{
    public interface IBusinessEntity
    {
        string Id { get; set; }
    }
}
