/*
 * Five application states, valued 0 through 4 in declared order.
 */
namespace VELRIVIA.BO.CAPD
{
    public enum ApplicationState {
          LOADING
        , LOADED
        , ENABLING_CAPD
        , CAPD_ENABLED
        , CAPD_FAULT
    };
}
