/*
 * Uint-backed detail code: NONE is 0 and the default, TIMEOUT 1.
 */
namespace VELRIVIA.BO.CAPD
{
    public enum CAPDStateInfo : uint { NONE = 0, TIMEOUT };
}
