/*
 * Adds the resource application id to the shared federation settings.
 */
namespace VELRIVIA.Common.Federation
{
    public class AdfsInfo : FederationInfo
    {
        public string ResourceAppId { get; set; }
    }
}
