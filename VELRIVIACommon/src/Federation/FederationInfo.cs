/*
 * Plain settable data holding an authority, a client id, a federation type name and a list of
 * URIs.
 */
using System;
using System.Collections.Generic;

namespace VELRIVIA.Common.Federation
{
    public class FederationInfo
    {
        public string Authority { get; set; }
        public string ClientId { get; set; }
        public string FederationType { get; set; }
        public IList<Uri> Urls { get; set; }
    }
}
