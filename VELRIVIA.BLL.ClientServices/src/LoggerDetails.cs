using VELRIVIACommon;

namespace VELRIVIA.BLL.ClientServices
{
    public class LoggerDetails
    {
        /// <summary>
        /// Static public method to check if PHI is being logged.
        /// </summary>
        /// <returns>Returns true if PHI is being logged</returns>
        public static bool IsPHIBeingLogged()
        {
            return VELRIVIALogger.GetInstance().IsPHIBeingLogged();
        }
    }
}
