/*
 * Concrete backoffice issuer types; body rows are unique per RefBody and RefIssuer pair.
 */
using VELRIVIA.Common.Models;
using SQLite;
using Newtonsoft.Json;

namespace VELRIVIA.Common.Models
{
    public class BackOfficeIssuerBodyMobile : IssuerBodyMobile
	{
    }

    public  class BackOfficeIssuerMobile<TBody> : IssuerMobile<TBody>
        where TBody : BackOfficeIssuerBodyMobile
    {
    }
}
