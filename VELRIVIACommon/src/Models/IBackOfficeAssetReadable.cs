/*
 * Read-only view of an asset: its Id, Name, UnitId and AssetId.
 */
namespace VELRIVIA.Common.Models
{
    public interface IBackOfficeAssetReadable
    {
        string Id { get; }
        string Name { get; }
        string UnitId { get; }
        string AssetId { get; }
    }
}
