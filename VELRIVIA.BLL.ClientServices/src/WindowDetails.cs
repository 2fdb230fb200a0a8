/*
 * Holds what was found about one window: its class name and whether its text is accessible. Both
 * are readable anywhere but settable only within this assembly.
 */
using VELRIVIA.BO.CAPD;

namespace VELRIVIA.BLL.ClientServices
{
    public class WindowDetails
    {
        private string _className;
        private bool _isTextAccessible;

        public string ClassName
        {
            get { return _className; }
            internal set { _className = value; }
        }

        public bool IsTextAccessible
        {
            get { return _isTextAccessible; }
            internal set { _isTextAccessible = value; }
        }
    }
}
