/*
 * Job task kinds, prefixed MX or MM, covering standard, yes/no, good/bad, ok/nok, measure and
 * meter.
 */
namespace VELRIVIA.Common.Models
{
    public enum JobTaskType
    {
        MXStandard,
        MMYesNo,
        MMGoodBad,
        MMOkNok,
        MMMeasure,
        MXMeter,
        MXMeasure
    }
}
