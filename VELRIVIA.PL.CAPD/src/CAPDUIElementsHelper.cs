/*
 * Keeps one advisor window for the host and creates it on the first show. Later calls reuse that
 * window, and its events come back out through events of the same names. ShowCapdAdvisorWindow
 * chooses between hidden mode, floating bounds and docking. Every other operation does nothing
 * until a window exists, and enableCapd returns false until then.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using VELRIVIA.BO.CAPD;
using VELRIVIACommon;

namespace VELRIVIA.PL.CAPD
{
    /// <summary>
    /// The part's entry point for the host: it creates the one advisor window, shows, places, docks
    /// and hides it, and hands the window's operations and events on. Call it on the WPF (STA)
    /// thread.
    /// </summary>
    public class CAPDUIElementsHelper
    {
        /// <summary>
        /// Created eagerly; the private constructor makes GetInstance the only way to reach it.
        /// </summary>
        private static readonly CAPDUIElementsHelper _instance = new CAPDUIElementsHelper();
        private readonly string _moduleName;
        private readonly string _className;
        /// <summary>
        /// Null until the first ShowCapdAdvisorWindow; after that this class only reuses it and
        /// never replaces it.
        /// </summary>
        private CAPDAdvisorWindow _window;

        public event Action<CAPDState, CAPDStateInfo> StateChanged;
        public event Action<bool> FrontendLoadingState;
        public event Action<ProcessingState> RunAdvisorState;
        public event Action<ProcessingState> CompleteAdvisorState;
        public event Action<int> AdviceChanged;
        public event Action WebControlHide;
        public event Action<ScreenEdge, bool> DockingAdvisorWindow;
        public event Action<ScreenEdge> EdgeChanged;
        public event Action Refresh;

        private CAPDUIElementsHelper()
        {
            // Module and class names tag the log entries this class writes.
            _moduleName = GetType().Module.ToString();
            _className = GetType().Name;
        }

        public static CAPDUIElementsHelper GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Shows the advisor window (creating it with the user name and auto-processing label on
        /// first use): hidden in hidden mode, else floating at the bounds (WPF units) or docked to the
        /// edge of the primary monitor's or the window's own monitor's work area.
        /// </summary>
        public void ShowCapdAdvisorWindow(string userName, Rect bounds, bool autoprocessLabel, ScreenEdge docPosition, bool usePrimaryMonitorOnly, bool hiddenMode)
        {
            VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, "ShowCapdAdvisorWindow: bounds {0}, docPosition {1}, usePrimaryMonitorOnly {2}, hiddenMode {3}",
                bounds, docPosition, usePrimaryMonitorOnly, hiddenMode);
            // Relays are wired only when the window is created, so repeated shows do not double
            // them. Each relay reads the outer event when it is raised, so host subscribers added
            // later still get the events.
            if (_window == null)
            {
                _window = new CAPDAdvisorWindow(userName, autoprocessLabel);
                _window.StateChanged += (state, info) => StateChanged?.Invoke(state, info);
                _window.FrontendLoadingState += loaded => FrontendLoadingState?.Invoke(loaded);
                _window.RunAdvisorState += state => RunAdvisorState?.Invoke(state);
                _window.CompleteAdvisorState += state => CompleteAdvisorState?.Invoke(state);
                _window.AdviceChanged += count => AdviceChanged?.Invoke(count);
                _window.WebControlHide += () => WebControlHide?.Invoke();
                _window.DockingAdvisorWindow += (edge, pmOnly) => DockingAdvisorWindow?.Invoke(edge, pmOnly);
                _window.EdgeChanged += edge => EdgeChanged?.Invoke(edge);
                _window.Refresh += () => Refresh?.Invoke();
            }

            // Updated on every call, hidden mode included, before the early return below.
            _window.UsePrimaryMonitorOnly = usePrimaryMonitorOnly;
            // Hidden mode returns before bounds and docking are touched, so those arguments are
            // ignored then.
            if (hiddenMode)
            {
                _window.ShowInTaskbar = false;
                _window.HiddenMode = true;
                // A new window hides itself once its handle exists (SourceInitialized).
                if (new WindowInteropHelper(_window).Handle == IntPtr.Zero)
                    _window.Show();
                else
                    _window.Hide();
                return;
            }

            // Bounds apply only to a floating window, and an empty Rect leaves it where it was; a
            // docked window takes its place from the work area instead.
            if (docPosition == ScreenEdge.None && !bounds.IsEmpty)
                _window.Bounds = bounds;
            _window.HiddenMode = false;
            _window.ShowInTaskbar = true;
            _window.Show();
            _window.RestoreFromTaskbar();

            // The monitor is looked up after Show because the window handle, and so its monitor,
            // exists only once the window is shown; with usePrimaryMonitorOnly the primary monitor
            // is used wherever the window is.
            Screen screen = usePrimaryMonitorOnly ? Screen.PrimaryScreen : Screen.FromHandle(new WindowInteropHelper(_window).Handle);
            // WorkingArea is in device pixels and excludes the taskbar and other docked app bars.
            _window.DockIfNotAlreadyDocked(docPosition, usePrimaryMonitorOnly, screen.WorkingArea);
        }

        public void HideCapdAdvisorWindow()
        {
            _window?.HideAdvisorWindow();
        }

        public void Browse(string frontendUrl)
        {
            _window?.Browse(frontendUrl);
        }

        public bool enableCapd(string userName, string capdURL, string capdAuthGuid, string language = "en", string sessionJWTToken = "")
        {
            // Returns false while there is no window, so enabling must follow a first
            // ShowCapdAdvisorWindow.
            return _window != null && _window.enableCapd(userName, capdURL, capdAuthGuid, language, sessionJWTToken);
        }

        public void disableCapd()
        {
            _window?.disableCapd();
        }

        public void RunAdvisor(CAPDContextObject context, string text, VELRIVIAOperation currentOperation)
        {
            _window?.RunAdvisor(context, text, currentOperation);
        }

        public void SetPatientContext(CAPDContextObject context, VELRIVIAOperation currentOperation)
        {
            _window?.SetPatientContext(context, currentOperation);
        }

        public void CompleteAdvisor(CAPDContextObject context, string text, int manualTriggerCount)
        {
            _window?.CompleteAdvisor(context, text, manualTriggerCount);
        }
    }
}
