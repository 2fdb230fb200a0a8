using Newtonsoft.Json;
using System;
using Newtonsoft.Json.Serialization;
using System.ComponentModel.Design;
using System.Windows.Forms;
using VELRIVIA.BO.CAPD;
using Microsoft.Win32;

namespace VELRIVIA.BLL.ClientServices
{
    // Convenience class for DeserializeObject(string, Type)
    // this is the link between PCCEvents.json and EHRs (child array)
    class PCCConfig
    {
        /// <summary>
        /// An array of EHRs
        /// </summary>
        public EHRs[] EHRs;
    }
}
