using System;

namespace VELRIVIA.BLL.ClientServices
{
    // Convenience class for DeserializeObject(string, Type)
    // this is the root of the config file
    class EHRiConfig
    {
        /// <summary>
        /// AdapterConfig is typed object so any adapter-specific JSON shape can deserialize into
        /// it.
        /// </summary>
        public string EHRiProcessName;

        public object AdapterConfig;
    }
}
