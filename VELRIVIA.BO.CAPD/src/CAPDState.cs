/*
 * Uint-backed states: DISABLED is 0 and the default, READY 1, FAULT 2.
 */
namespace VELRIVIA.BO.CAPD
{
    public enum CAPDState : uint { DISABLED = 0, READY, FAULT };
}
