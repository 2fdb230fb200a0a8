/*
 * Adds a connected flag, an endpoint-validation switch, a return URI type and a scope to the
 * federation data.
 */
namespace VELRIVIA.Common.Federation
{
    public class OidcInfo : FederationInfo
    {
        public bool Connected { get; set; }
        public bool DisableEndPointValidation { get; set; }
        public string ReturnUriType { get; set; }
        public string Scope { get; set; }
    }
}
