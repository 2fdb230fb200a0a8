/*
 * Back-office result whose items are asset models built from the body, meter, measure, file and
 * additional-field types.
 */
using VELRIVIA.Common.Models;

namespace VELRIVIA.Common.Format
{
    public class BackOfficeAssetResponseResult : BackOfficeResponseResult<BackOfficeAssetMobile<BackOfficeAssetBodyMobile, BackOfficeAssetMeterMobile, BackOfficeAssetMeasureMobile, BackOfficeAssetFileMobile, BackOfficeAssetAdditionalFieldMobile>>
    {
    }
}
