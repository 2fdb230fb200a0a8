/*
 * Groups an inspector rules string with EHRi adapter settings, both freely settable.
 */
namespace VELRIVIA.BLL.ClientServices
{
    public class ApplicationInspectorConfig
    {
        public string AppInspectorRules { get; set; }

        public EHRiAdapterConfig EHRiSettings { get; set; }

    }
}
