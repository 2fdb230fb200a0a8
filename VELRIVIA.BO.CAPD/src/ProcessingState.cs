/*
 * Four processing outcomes, 0 to 3, separating retryable from non-retryable errors.
 */
namespace VELRIVIA.BO.CAPD
{
    public enum ProcessingState {
        STARTED
        , FINISHED
        , RETRYABLE_ERROR
        , NON_RETRYABLE_ERROR
    };
}
