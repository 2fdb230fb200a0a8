/*
 * Shared string constants for federation settings, including the oidc federation type value.
 */
namespace VELRIVIA.Common.Federation
{
    public static class FederationConstants
    {
        public const string Federation = "Federation";
        public const string FederationType = "FederationType";
        public const string FederationTypeOidc = "oidc";
        public const string ReturnUriGoogle = "Google";
    }
}
