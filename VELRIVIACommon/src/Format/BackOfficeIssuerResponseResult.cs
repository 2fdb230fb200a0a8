/*
 * Back-office result whose items are issuer models with body entries.
 */
using VELRIVIA.Common.Models;

namespace VELRIVIA.Common.Format
{
    public class BackOfficeIssuerResponseResult : BackOfficeResponseResult<BackOfficeIssuerMobile<BackOfficeIssuerBodyMobile>>
    {
    }
}
