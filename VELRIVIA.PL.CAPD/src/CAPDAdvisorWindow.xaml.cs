using VELRIVIA.BO.CAPD;
using VELRIVIACommon;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using Cursors = System.Windows.Input.Cursors;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using WebBrowser = System.Windows.Controls.WebBrowser;
using Rectangle = System.Windows.Shapes.Rectangle;

namespace VELRIVIA.PL.CAPD
{
    /// <summary>
    /// Interaction logic for CAPDAdvisorWindow.xaml
    /// </summary>
    internal partial class CAPDAdvisorWindow : Window
    {
        private AppBarHandler AppBarHandler;
        private bool usePrimaryMonitorOnly = false;
        private bool ExtendedWindows = false;

        private string _moduleName;
        private string _className;

        private bool _pageLoaded;
        private bool _enableCapd;
        private bool _hiddenMode = false;
        
        // Changed these variables for the new Notification UI
        private bool _currentNotificationVisibility = false;
        private double _currentNotificationWidth = 0;
        private double _currentNotificationHeight = 0;

        // Setting the minWidth and minHeight of the VELRIVIA window as 460, 600 - Defect DE187297
        private double _windowMinWidth = 460;
        private double _windowMinHeight = 600;

        private WindowVisibleState _currentWindowState = WindowVisibleState.Hidden; //initial
        private SessionType _currentSessionType = SessionType.Unknown;

        // Indicates whether the user can horizontally resize the window.
        private bool allowHorizontalResize = true;

        // Indicates whether the user can vertically resize the window.
        private bool allowVerticalResize = true;

        // Indicates whether a resize by the size grips is in progress.
        private bool ResizeInProcess;

        private ObjectForScriptingHelper _scriptHelper;
        private string _frontendUrl;

        // Windows session type.
        private enum SessionType : uint
        {
            Unknown = 0,
            Local,
            RDP,
            Citrix
        }


        // Window state with respect to Web Browser frame.
        public enum WindowVisibleState
        {
            Hidden = 0,
            Visible,
            Minimized
        }

        /// <summary>
        /// Get the dpiScalingFactor, we use this value to divide all navigation location requests
        /// coming from the desktop application so that the window appears fully in the screen 
        /// irrespective of the screen sclaing size 
        /// </summary>
        public double _dpiScalingFactor = 1;
        private const double SIZE_RESIZEGRIP = 16;
        private const int GWL_EXSTYLE = (-20);
        private const int WS_EX_NOACTIVATE = 0x08000000;

        [DllImport("user32.dll")]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        public ScreenEdge CurrentScreenEdge { get; set; }
        public Rect SavedWindowPosition { get; set; }
        internal delegate void RefreshHandler();
        internal event RefreshHandler Refresh;

        public delegate void EdgeHandler(ScreenEdge edge);
        public event EdgeHandler EdgeChanged;

        public delegate void DockingWindowHandler(ScreenEdge edge, bool pmOnly);
        public event DockingWindowHandler DockingAdvisorWindow;

        public delegate void EnableCapdLoadHandler(CAPDState state, CAPDStateInfo info);
        public event EnableCapdLoadHandler StateChanged;

        public delegate void FrontendLoadHandler(bool loaded);
        public event FrontendLoadHandler FrontendLoadingState;

        public delegate void RunAdvisorProcessingHandler(ProcessingState state);
        public event RunAdvisorProcessingHandler RunAdvisorState;

        public delegate void CompleteAdvisorProcessingHandler(ProcessingState state);
        public event CompleteAdvisorProcessingHandler CompleteAdvisorState;

        public delegate void AdviceChangedHandler(int numOfAdvice);
        public event AdviceChangedHandler AdviceChanged;

        public delegate void CapdErrorHandler();
        public event CapdErrorHandler CapdError;

        public delegate void WebControlHideHandler();
        public event WebControlHideHandler WebControlHide;

        public CAPDAdvisorWindow(string userName, bool autoprocessLabel)
        {
            InitializeComponent();

            _moduleName = this.GetType().Module.ToString();
            _className = this.GetType().Name;
            CurrentScreenEdge = ScreenEdge.None;
            // The session type is read once here. It only chooses the manual placement fallback
            // when app bar registration fails.
            _currentSessionType = GetCurrentSessionType();

            AutoprocessLabel = AutoProcessingState = autoprocessLabel;

            CAPDLocalizer.GetInstance().ChangeWindowCulture(this);

            WindowTitle.Text = userName;
            this.Title = userName;

            // With ShowActivated false, showing the panel does not take focus from the clinical
            // application.
            ShowActivated = false;

            // The monitor count is sampled once at construction and is not refreshed when displays
            // change.
            ExtendedWindows = System.Windows.Forms.SystemInformation.MonitorCount >= 2;
            AutomationProperties.SetAutomationId(this, "dmAdvisor");
            VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, "Current session type: {0}, Extended Windows: {1}", _currentSessionType, ExtendedWindows);

            Loaded += MainWindow_Loaded;
            this.SourceInitialized += MainWindow_SourceInitialized;
            this.SizeChanged += MainWindow_SizeChanged;
            this.Activated += MainWindow_Activated;

            _pageLoaded = false;
            CloseWindow = false;
        }

        private double GetDpiScalingFactor(object sender)
        {
            // M11 is the horizontal device scale: 96 DPI gives 1.0 and 144 DPI gives 1.5. Without
            // a presentation source this throws, and the caller falls back to 1.
            var source = PresentationSource.FromVisual((Visual)sender);
            return source.CompositionTarget.TransformToDevice.M11; 
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Until Loaded runs, the factor stays at 1.
                _dpiScalingFactor = GetDpiScalingFactor(this);
            }
            catch (System.Exception e1)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, "Exception occured while calculating dpiScalingFactor('{0}')", e1.Message);
                _dpiScalingFactor = 1;
            }            
        }

        /// <summary>
        /// Get current session type.
        /// </summary>
        /// <returns>Returns the Session type.</returns>
        private SessionType GetCurrentSessionType()
        {
            SessionType sessionType = SessionType.Unknown;

            try
            {
                //get the Env variable for sessionname
                string winSessionType = Environment.GetEnvironmentVariable("SESSIONNAME");

                //We are not able to get current session name.
                if ((string.IsNullOrEmpty(winSessionType) == true) || (winSessionType.Length < 3))
                {
                    VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, "Cannot get current session name = '{0}'", winSessionType);
                }
                else
                {
                    // Only the first three characters decide the type, for example "RDP-Tcp#5"
                    // gives "RDP" and "Console" gives "CON". The length check above keeps
                    // Substring(0, 3) from throwing on shorter values.
                    winSessionType = winSessionType.ToUpper().Substring(0, 3);

                    switch (winSessionType)
                    {
                        case "CON":
                            sessionType = SessionType.Local;
                            break;
                        case "RDP":
                            sessionType = SessionType.RDP;
                            break;
                        case "ICA":
                            sessionType = SessionType.Citrix;
                            break;
                        default:
                            sessionType = SessionType.Unknown;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, "Error getting current session type = '{0}'", e.Message);
            }

            return sessionType;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            try
            {
                // Closing is cancelled unless CloseWindow is set, and the host is asked to hide
                // the panel instead. e.Cancel is set first, so the close stays cancelled even if
                // raising WebControlHide throws, for example with no subscriber.
                if (CloseWindow == false)
                {
                    e.Cancel = true;
                    base.OnClosing(e);
                    WebControlHide();
                }
            }
            catch (Exception ex)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, "MainWindow_Closing call issue = '{0}'", ex.Message);
            }
        }

        #region Public properties
        /// <summary>
        /// Allows the window to be closed instead of hidden
        /// </summary>
        public bool CloseWindow
        {
            get;
            set;
        }

        /// <summary>
        /// AutoProcess Flag
        /// </summary>
        private bool AutoProcessingState
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Bounds of the window
        /// </summary>
        internal Rect Bounds
        {
            
            get { return this.GetBounds(); }
            set { this.SetBounds(value); }
        }

        /// <summary>
        /// Use only primary monitor
        /// </summary>
        public bool UsePrimaryMonitorOnly
        {
            get
            {
                return usePrimaryMonitorOnly;
            }

            set
            {
                usePrimaryMonitorOnly = value;
            }
        }

        /// <summary>
        /// Hidden mode of the advisor window. Changing it notifies the frontend of the window state.
        /// </summary>
        public bool HiddenMode
        {
            get
            {
                return _hiddenMode;
            }

            set
            {
                _hiddenMode = value;
                // This only ever reports Hidden or Visible, never Minimized.
                windowState(!_hiddenMode, false);
            }
        }

        /// <summary>
        /// Browse to the givel URL
        /// </summary>
        public void Browse(string frontendURL)
        {
            _frontendUrl = frontendURL;
            try
            {
                // Wiring happens only while _pageLoaded is false. That flag is set in
                // WebBrowser_Completed, so once the page has loaded, later calls only change the
                // URL used by the Navigating filter.
                if (false == _pageLoaded)
                {
                    _scriptHelper = new ObjectForScriptingHelper();
                    _velriviaWeb.ObjectForScripting = _scriptHelper;
                    _velriviaWeb.LoadCompleted += WebBrowser_Completed;
                    _velriviaWeb.Navigating += WebBrowser_Navigating;

                    _scriptHelper.eventRunAdvisorProcessingState += RunAdvisorProcessingState;
                    _scriptHelper.eventCompleteAdvisorProcessingState += CompleteAdvisorProcessingState;
                    _scriptHelper.eventApplicationState += ApplicationLoadingState;
                    _scriptHelper.eventNumberOfAdvices += NumberOfAdvices;
                    _scriptHelper.eventCopyToClipBoard += CopyToClipBoard;
                    _scriptHelper.eventLog += Log;
                    _scriptHelper.eventSetWindowCharacteristics += SetWindowCharacteristics;
                    _scriptHelper.eventResetWindowCharacteristics += ResetWindowCharacteristics;
                    _scriptHelper.eventAutoOpenVELRIVIAWindow += AutoOpenVELRIVIAWindow;

                    _velriviaWeb.Navigate(new Uri(frontendURL));

                    // This handler is attached after Navigate is called. It depends on Navigated
                    // being raised later, not inside the Navigate call.
                    _velriviaWeb.Navigated += (object sender, System.Windows.Navigation.NavigationEventArgs args) =>
                    {
                        dynamic activeX = ((WebBrowser)sender).Document;

                        // Fix for adding CAPD_ENABLED Attribute to HTML element. When navigate to a page that is not responding, IE reacts by loading and displaying a webpage containing an error message explaining that a connection could not be made with the actual server. 
                        //The URL for this error page starts with res://ieframe.dll/dnserrordiagnoses.htm followed by '#' and the requested address.
                        //load custom content instead of the error page to remove the attribute of CAPD_ENABLED
                        string url = activeX.url as string;
                        // The error page is detected by its URL prefix and replaced with local
                        // content.
                        if (url != null && url.StartsWith("res://ieframe.dll"))
                        {
                            NavigateToString();
                        }
                    };

                }
            }
            catch (Exception e)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, "Page load issue = '{0}'", e.Message);
            }
        }

        /// <summary>
        /// Cancel Navigation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WebBrowser_Navigating(object sender, System.Windows.Navigation.NavigatingCancelEventArgs e)
        {
            try
            {
                // This is a case-insensitive containment test. Any URI whose text includes the
                // frontend URL passes, including deeper paths and query strings, and everything
                // else is cancelled inside the browser.
                if (false == e.Uri.ToString().ToLower().Contains(_frontendUrl.ToLower()))
                {
                    e.Cancel = true;
                    VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, "WebBrowser_Navigating is cancelled, navigationg URL is '{0}' and frontendUrl is {1}", e.Uri.ToString(), _frontendUrl);
                }
            }
            catch (Exception ex)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, "WebBrowser_Navigating call Exception = '{0}'", ex.Message);
            }
        }

        /// <summary>
        /// Page load call back.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WebBrowser_Completed(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            try
            {
                // In hidden mode the window is hidden again once the page finishes loading.
                // windowState reaches the frontend only if CAPD is already enabled and the state
                // changed.
                _pageLoaded = true;
                if (_hiddenMode == true) 
                {
                    this.ShowInTaskbar = false;
                    this.HiddenMode = true;
                    this.Hide();
                }
            }
            catch (Exception ex)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, "WebBrowser_Completed call Exception = '{0}'", ex.Message);
            }
        }

        /// <summary>
        /// enable CAPD API Frontend interfacing API
        /// </summary>
        /// <param name="userName">user name</param>
        /// <param name="capdURL">CAPD URL</param>
        /// <param name="capdAuthGuid">Authenticate URL</param>
        /// <param name="language">Locale : Default English</param>
        /// <param name="sessionJWTToken">Session token</param>
        /// <returns></returns>
        public bool enableCapd(string userName, string capdURL, string capdAuthGuid, string language = "en", string sessionJWTToken = "")
        {
            try
            {
                // The method returns true when the page has not loaded and nothing was invoked. It
                // returns false only when the script call throws.
                if (true == _pageLoaded)
                {
                    string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    // The order of these arguments is the script's positional signature: user,
                    // URL, auth value, auto-processing flag, language, component label with the
                    // assembly version, and token.
                    object[] parms = new object[7] {userName, capdURL, capdAuthGuid, AutoProcessingState, language, "VELRIVIA Legacy Component  - " + version, sessionJWTToken };
                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, "enableCapd API is invoked");
                    _velriviaWeb.InvokeScript("enableCapd", parms);
                }
            }
            catch (Exception e)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, "enableCapd API call Exception = '{0}'", e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// disable CAPD API Frontend interfacing API
        /// </summary>
        public void disableCapd()
        {
            try
            {
                if (true == _pageLoaded && true == _enableCapd)
                {
                    
                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, "disableCapd API is invoked");
                    _velriviaWeb.InvokeScript("disableCapd");
                }
            }
            catch (Exception e)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, "disableCapd API call Exception = '{0}'", e.Message);
            }
        }

        /// <summary>
        /// Starts the CAPD (Data feeding mode). The Data will be fed to the CAPD Frontend for Documentation Advisor processing
        /// </summary>
        /// <param name="context">Document Information</param>
        /// <param name="text">Clinical Document Text</param>
        public void RunAdvisor(CAPDContextObject context, string text, VELRIVIAOperation currentOperation)
        {
            try
            {
                if (true == _enableCapd)
                {
                    bool isManualClick = currentOperation == VELRIVIAOperation.Manual;
                    // This is a positional contract of 14 slots. The four nulls keep the
                    // manual-click flag at index 13 and the note text at index 7.
                    object[] parms = new object[14] {context.docId,
                        context.patientContext.MRN,
                        context.patientContext.VisitID,
                        context.patientContext.Facility,
                        context.patientContext.PatientFirstName,
                        context.patientContext.PatientLastName,
                        context.patientContext.DocumentSource,
                        text,
                        context.patientContext.Author, null, null, null, null,
                        isManualClick};

                    // The false-flag trace carries only text length, document source and document
                    // id. Patient identifiers and the note text go only into the trace passing
                    // true.
                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, false, "runAdvisor API is invoked. Text len: '{0}', DocSrc: '{1}', docId: '{2}' manualClick : {3}",
                        text?.Length, context.patientContext.DocumentSource, context.docId, isManualClick);

                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, true, "runAdvisor API is invoked, MRN: '{0}', VisitID: '{1}', Facility: '{2}', FN: '{3}', LN: '{4}', DocSrc: '{5}', docId: '{6}', Author : '{7}', text is : '{8}' manualClick : {9}",
                        context.patientContext.MRN,
                        context.patientContext.VisitID,
                        context.patientContext.Facility,
                        context.patientContext.PatientFirstName,
                        context.patientContext.PatientLastName,
                        context.patientContext.DocumentSource,
                        context.docId,
                        context.patientContext.Author,
                        text,
                        isManualClick);

                    _velriviaWeb.InvokeScript("runAdvisor", parms);

                    //scale up the window only on case of manual click from clinical reassessment
                    if (isManualClick)
                    {
                        // Minimums are restored only on a manual run, because a notification
                        // request may have lowered them to 1.
                        this.MinHeight = _windowMinHeight;
                        this.MinWidth = _windowMinWidth;
                    }
                }
            }
            catch (Exception e)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, "runAdvisor API call Exception : '{0}'", e.Message);
            }
        }

        /// <summary>
        /// Sets Patient Context into CAPD Frontend. The Data will be fed to the CAPD Frontend for Documentation Advisor processing
        /// </summary>
        /// <param name="context">Document Information</param>
        /// <param name="currentOperation">Current operation</param>
        public void SetPatientContext(CAPDContextObject context, VELRIVIAOperation currentOperation)
        {
            try
            {
                if (true == _enableCapd)
                {
                    // Here a manual click means the CAPDSetPatientContext operation, not
                    // VELRIVIAOperation.Manual as in RunAdvisor.
                    bool isManualClick = currentOperation == VELRIVIAOperation.CAPDSetPatientContext;

                    // This is a positional contract of 10 slots. The null at index 8 keeps the
                    // manual-click flag at index 9.
                    object[] parms = new object[10] {context.docId,
                        context.patientContext.MRN,
                        context.patientContext.VisitID,
                        context.patientContext.Facility,
                        context.patientContext.PatientFirstName,
                        context.patientContext.PatientLastName,
                        context.patientContext.DocumentSource,
                        context.patientContext.Author, null, isManualClick};

                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, false, "SetPatientContext API is invoked. DocSrc: '{0}', docId: '{1} manualClick : {2}'", context.patientContext.DocumentSource,
                        context.docId, isManualClick);

                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, true, "SetPatientContext API is invoked, MRN: '{0}', VisitID: '{1}', Facility: '{2}', FN: '{3}', LN: '{4}', DocSrc: '{5}', docId: '{6}', Author : '{7}' manualClick : {8}",
                        context.patientContext.MRN,
                        context.patientContext.VisitID,
                        context.patientContext.Facility,
                        context.patientContext.PatientFirstName,
                        context.patientContext.PatientLastName,
                        context.patientContext.DocumentSource,
                        context.docId,
                        context.patientContext.Author,
                        isManualClick);

                    _velriviaWeb.InvokeScript("setPatientContext", parms);
                    
                    //scale up the window only on case of manual click
                    if (isManualClick)
                    {
                        this.MinHeight = _windowMinHeight;
                        this.MinWidth = _windowMinWidth;
                    }
                }
            }
            catch (Exception e)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, "setPatientContext API call Exception : '{0}'", e.Message);
            }
        }

        /// <summary>
        /// Set the advisor window state visible/hidden
        /// </summary>
        /// <param name="state">sate is true or false</param>
        private void windowState(bool state, bool minimize = false)
        {
            try
            {
                // true always maps to Visible. false maps to Minimized only when minimize is set,
                // and otherwise to Hidden.
                WindowVisibleState newstate = (state == true) ? WindowVisibleState.Visible : (minimize == true) ? WindowVisibleState.Minimized : WindowVisibleState.Hidden;
                if (true == _enableCapd)
                {
                    // The script is called only when CAPD is enabled and the state differs from
                    // the last one sent. State changes made while CAPD is disabled are not
                    // recorded.
                    if (_currentWindowState != newstate)
                    {
                        _currentWindowState = newstate;
                        object[] parms = new object[1] { newstate };
                        VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, "windowState API is invoked, State is : {0}", newstate);
                        _velriviaWeb.InvokeScript("windowState", parms);
                    }
                }
            }
            catch (Exception e)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, "windowState API call Exception : '{0}'", e.Message);
            }
        }

        /// <summary>
        /// Notifies that the VELRIVIA processing has been done
        /// </summary>
        /// <param name="context">Document Information</param>
        /// <param name="text">Clinical Document Text</param>
        /// <param name="manualTriggerCount">Refresh state : 0 indicates Auto processing, others indicates manual clicking of Refresh button</param>
        public void CompleteAdvisor(CAPDContextObject context, string text, int manualTriggerCount)
        {
            try
            {
                if (true == _enableCapd)
                {
                    // In completeAdvisor the trigger count sits at index 7 and the text at index
                    // 8. This differs from runAdvisor, where the text is at index 7.
                    object[] parms = new object[10] {context.docId,
                        context.patientContext.MRN,
                        context.patientContext.VisitID,
                        context.patientContext.Facility,
                        context.patientContext.PatientFirstName,
                        context.patientContext.PatientLastName,
                        context.patientContext.DocumentSource,
                        manualTriggerCount,
                        text,
                        context.patientContext.Author};

                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, false, "completeAdvisor API is invoked. Text len: '{0}', DocSrc: '{1}', docId: '{2}'", text?.Length, 
                        context.patientContext.DocumentSource, context.docId);

                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, true, "completeAdvisor API is invoked, MRN: '{0}', VisitID: '{1}', Facility: '{2}', FN: '{3}', LN: '{4}', DocSrc: '{5}', docId: '{6}', Author : '{7}', text is : '{8}'",
                        context.patientContext.MRN,
                        context.patientContext.VisitID,
                        context.patientContext.Facility,
                        context.patientContext.PatientFirstName,
                        context.patientContext.PatientLastName,
                        context.patientContext.DocumentSource,
                        context.docId,
                        context.patientContext.Author,
                        text);

                    _velriviaWeb.InvokeScript("completeAdvisor", parms);
                }
            }
            catch (Exception e)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, "completeAdvisor API call Exception : '{0}'", e.Message);
            }
        }

        /// <summary>
        /// Get the window bounds from fronend and sets the values.
        /// </summary>
        private void SetWindowBounds()
        {
            try
            {
                // InvokeScript needs a loaded document, so bounds are read only after
                // WebBrowser_Completed.
                if (_pageLoaded == true)  //Marshaling is not possible.
                {
                    // In DropDown case (Advisor Window) defines the boundaries here.
                    dynamic bounds = _velriviaWeb.InvokeScript("getWindowBounds");

                    // Each bound is applied only when it converts to a non-empty string. The
                    // minimums are also stored so later resets restore the frontend's values, not
                    // the 460 × 600 defaults.
                    if (bounds != null && string.IsNullOrEmpty(Convert.ToString(bounds.minWidth)) == false)
                    {
                        this.MinWidth = bounds.minWidth;
                        this._windowMinWidth = bounds.minWidth;
                    }

                    if (bounds != null && string.IsNullOrEmpty(Convert.ToString(bounds.minHeight)) == false)
                    {
                        this.MinHeight = bounds.minHeight;
                        this._windowMinHeight = bounds.minHeight;
                    }

                    if (bounds != null && string.IsNullOrEmpty(Convert.ToString(bounds.maxWidth)) == false)
                    {
                        this.MaxWidth = bounds.maxWidth;
                    }

                    if (bounds != null && string.IsNullOrEmpty(Convert.ToString(bounds.maxHeight)) == false)
                    {
                        this.MaxHeight = bounds.maxHeight;
                    }
                    
                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, "VELRIVIA window bounds -  minWidth:{0}, maxWidth:{1}, minHeight:{2}, maxHeight:{3}",bounds.minWidth, bounds.maxWidth, bounds.minHeight, bounds.maxHeight);
                }
            }
            catch (Exception e)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, "getWindowBounds : '{0}'", e.Message);
            }
        }

        /// <summary>
        /// At the time of notification show we need to change the UI to almost empty to the size of lightbulb by requesting
        /// frontend invoke the setWindowCharacteric method
        ///       LightBlub Flow- set window charactertics of HEIGHT and width with visible true
        ///       LightBlub disappear - set window charactertics with no parameter
        ///       
        /// There might be possibility of getting this request when we have "docking" window undocked position. Hence we need to prevent
        /// docking for this case / Please check both portion - so there is no chance to generate this issue
        ///  
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="visible"></param>
        /// <param name="allowHorizontalResize"></param>
        /// <param name="allowVerticalResize"></param>
        private void SetWindowCharacteristics(double width, double height, bool visible, bool allowHorizontalResize, bool allowVerticalResize)
        {
            try
            {
                // Minimums drop to 1 so the window can shrink to the notification size.
                // ResetWindowCharacteristics and the manual RunAdvisor/SetPatientContext paths put
                // them back from _windowMinWidth/_windowMinHeight.
                this.MinHeight = 1;
                this.MinWidth = 1;

                VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, string.Format("SetWindowCharacteristics() called with width : {0} height : {1} visible : {2} allowHorizontalResize : {3} allowVerticalResize: {4}", width, height, visible, allowHorizontalResize, allowVerticalResize));

                // The minimums must already be down to 1 before this call. Otherwise a
                // notification smaller than the normal 460 × 600 minimum would be clamped back up
                // to it.
                ShowHideNotification(visible, width, height);

                // Once notification content has loaded, we need to give a way for user to move it around the desktop.
                // By passing true, we are asking docking module for undocked version of notification UI.
                SetDockingVisibility(true);

                SetWindowSizingOptions(allowHorizontalResize, allowVerticalResize);
            }
            catch(Exception ex)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, String.Format("Exception occured in SetWindowCharacteristics. Exception is : '{0}'", ex.Message));
            }
        }

        /// <summary>
        /// At the reset request from the frontend, we should reset window properties to whatever they were before the set request.
        /// If we don't reset the properties and client application resizes the window to very small (like the size of lightbulb icon)
        /// Symptoms: We observe that the VELRIVIA window is appearing as blank and user cannot resize it to it's normal size manually.
        /// Fix For :  DE187297 - Anchoring icon disappears on very first attempt during Advisor response 
        /// 
        /// </summary>
        private void ResetWindowCharacteristics()
        {
            VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, String.Format("ResetWindowCharacteristics() called setting minHeight of window as  : {0}", _windowMinHeight));
            this.MinHeight = _windowMinHeight;
            this.MinWidth = _windowMinWidth;

            // When we are resetting the window characterstics our intent should be to go back to Docking view.
            // Don't allow undocking.
            SetDockingVisibility(false);

            // allow both left-right and top-bottom resixing by default , Since we are resetting the Window characterstics
            SetWindowSizingOptions(true, true);
      
            // ResetWindowCharacteristics is the counterpart of SetWindowCharacteristics: minimums,
            // dock controls and both resize axes come back before the bounds are refitted.
            Rect actualBounds = this.GetActualBounds();
            Screen currentScreen = Screen.FromHandle(new System.Windows.Interop.WindowInteropHelper(this).Handle);

            // The restored bounds are fitted back into the working area of the monitor now holding
            // the window.
            Bounds = actualBounds.AsEnclosedIn(currentScreen.WorkingArea, _dpiScalingFactor);
        }


        private void AutoOpenVELRIVIAWindow()
        {
            VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, "AutoOpenVELRIVIAWindow call received.");
            CAPDUIElementsHelper.GetInstance().
                ShowCapdAdvisorWindow( "", this.GetActualBounds(), false, ScreenEdge.None, false, false);
        }


        /// <summary>
        /// This method shows or hides the notification content based on boolean parameter.
        /// When showing the content it expects width and height of content to compute the bounds (like when docking)
        /// </summary>
        /// <param name="bShow"></param>
        /// <param name="width"></param> Passed as per multimonitor scaling, we need to scale down according to our screens DPI
        /// <param name="height"></param>
        public void ShowHideNotification(bool bShow, double width = 0, double height = 0)
        {
            //currently we need to refine the condition, because we are dealing with various scaling factor and we don't want to update the lastheight and width with scaling factor updated
            if (_currentNotificationVisibility == bShow
                && _currentNotificationWidth == width
                && _currentNotificationHeight == height)
            {
                //For trembling notification UI issue.For weird size after hide and show

                return;
            }

            VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, String.Format("ShowHideNotification() called with bShow : {0} width : {1} height : {2}", bShow, width, height));

            _currentNotificationVisibility = bShow;
            _currentNotificationWidth = width;
            _currentNotificationHeight = height;

            if (bShow)
            {
                // Show window on the screen which has its center in the top left corner of the window.
                // The issue was with screen.primary is true and client monitor is another screen.
                // In this case advisor window is shown on the primary monitor
                Screen wpfWindowScreen = Screen.FromHandle(new System.Windows.Interop.WindowInteropHelper(this).Handle);
                Rect actualBounds = this.GetActualBounds();
                // The frontend reports width and height in device pixels, so both are divided by
                // the DPI factor to get WPF units. Width gets 3 extra units and height gets two
                // resize-grip allowances (2 × 16 = 32). Example at 144 DPI (factor 1.5): width
                // 300, height 120 gives 300 / 1.5 + 3 = 203 wide and 120 / 1.5 + 32 = 112 high.
                actualBounds.Width = width / _dpiScalingFactor + 3;
                actualBounds.Height = height / _dpiScalingFactor + SIZE_RESIZEGRIP * 2;
                Rect updatedPositions = actualBounds.AsEnclosedIn(wpfWindowScreen.WorkingArea, _dpiScalingFactor);
                
                VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, string.Format("ShowCapdAdvisorWindow is called with parameter : updatedPositions.Left : {0} updatedPositions.Top : {1}", updatedPositions.Left, updatedPositions.Top)
                            + string.Format(" updatedPositions.Width : {0}, updatedPositions.Height : {1} _currentDocPosition : {2}, _usePrimaryMonitorOnly: {3} , _hiddenMode: {4}",
                            updatedPositions.Width, updatedPositions.Height, ScreenEdge.None, wpfWindowScreen.Primary, false));

                // Symptom: Notification ui occupies upper left corner of the window, irrespective of window position in the screen.   
                // Fix for defect DE211043 PM. There was an issue with the nottification window disappearing on Client window.
                CAPDUIElementsHelper.GetInstance().
                    ShowCapdAdvisorWindow( "", updatedPositions, false, ScreenEdge.None, wpfWindowScreen.Primary, false);
            }
            else
            {
                VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, string.Format("Hiding the VELRIVIA window. Current Saved Position is  SavedWindowPosition.Left : {0} SavedWindowPosition.Top : {1}  ",SavedWindowPosition.Left,SavedWindowPosition.Top) + string.Format("SavedWindowPosition.Width : {0} SavedWindowPosition.Height : {1}",SavedWindowPosition.Width, SavedWindowPosition.Height));
                CAPDUIElementsHelper.GetInstance().HideCapdAdvisorWindow();
            }
        }

        /// <summary>
        /// This method allows frontend to set the sizing characteritics of the window. It can adjust resize allowance
        /// horizontally (left,right) and/or vertically (top, bottom)
        /// </summary>
        /// <param name="horizontalResizingAllowed"></param> Pass true/false to allow/disallow horziontal resize
        /// <param name="verticalResizingAllowed"></param> Pass true/false to allow/disallow vertical resize
        private void SetWindowSizingOptions(bool horizontalResizingAllowed, bool verticalResizingAllowed)
        {
            try
            {
                VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, string.Format("horizontalResizingAllowed :  {0}, verticalResizingAllowed : {1}", horizontalResizingAllowed, verticalResizingAllowed));

                // Resizeing_Window reads these fields on every mouse move.
                allowHorizontalResize = horizontalResizingAllowed;
                allowVerticalResize = verticalResizingAllowed;

                AddRemoveResizeCursors(allowHorizontalResize, allowVerticalResize);
            }
            catch(Exception ex)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, String.Format("Exception occured in setWindowSizingOptions. Exception is : '{0}'", ex.Message));
            }
        }

        #region VELRIVIA application state machine
        /// <summary>
        /// Application state changes callback
        /// </summary>
        /// <param name="state">Application state</param>
        private void ApplicationLoadingState(ApplicationState state)
        {
            switch (state)
            {
                case ApplicationState.LOADING:
                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, "Event - Frontend application state is LOADING");
                    FrontendLoadingState(false);
                    break;
                // Bounds are fetched before signalling LOADED, so listeners see the final minimum
                // and maximum sizes.
                case ApplicationState.LOADED:
                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, "Event - Frontend application state is LOADED");
                    SetWindowBounds(); //Get window size from frontend
                    FrontendLoadingState(true);
                    break;
                case ApplicationState.ENABLING_CAPD:
                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, "Event - Frontend application state is ENABLING_CAPD");
                    break;
                case ApplicationState.CAPD_ENABLED:
                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, "Event - Frontend application state is CAPD_ENABLED");
                    // The flag is set before StateChanged is raised, so a handler that immediately
                    // calls RunAdvisor or SetPatientContext passes their guard. StateChanged has
                    // no null check, so it needs a subscriber before the frontend reports this
                    // state.
                    _enableCapd = true;
                    StateChanged(CAPDState.READY, 0);
                    break;
                case ApplicationState.CAPD_FAULT:
                    VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, "Event - Frontend application state is ERROR_ENABLING_CAPD");
                    _enableCapd = false;
                    StateChanged(CAPDState.FAULT, 0);
                    break;
                // Any state not listed is treated like an enabling failure.
                default:
                    _enableCapd = false;
                    StateChanged(CAPDState.FAULT, 0);
                    VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, "Event - Frontend application state is Unknown('{0}')", state.ToString());
                    break;
            }
        }

        /// <summary>
        /// RunAdvisor Processing state change callback
        /// </summary>
        /// <param name="state">Advisor processing state</param>
        private void RunAdvisorProcessingState(ProcessingState state)
        {
            VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, "Event - Run Advisor Processing State = '{0}'", state.ToString());
            
            // No null check, so a subscriber must be attached before the frontend reports
            // processing states.
            RunAdvisorState(state);  //Window class will handle this local event
        }

        /// <summary>
        /// CompleteAdvisor Processing state change callback
        /// </summary>
        /// <param name="state">Advisor processing state</param>
        private void CompleteAdvisorProcessingState(ProcessingState state)
        {
            VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, "Event - Complete Advisor Processing State = '{0}'", state.ToString());
            
            CompleteAdvisorState(state);  //Window class will handle this local event
        }
        #endregion

        /// <summary>
        /// Number of advice changed callback
        /// </summary>
        /// <param name="nAdvices">Number of advices</param>
        public void NumberOfAdvices(int nAdvices)
        {
            VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, "Event - NumberOfAdvices = '{0}'", nAdvices);
            
            // No null check, so AdviceChanged needs a subscriber before the frontend reports
            // counts.
            AdviceChanged(nAdvices);  //Window class will handle this local event
        }

        /// <summary>
        /// Copy To Clipboard calback
        /// </summary>
        /// <param name="text">Content to drop on clioboard</param>
        private void CopyToClipBoard(string text)
        {
            VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, false, "Event - CopyToClipBoard is invoked");
            VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, true, "Event - CopyToClipBoard, text is = '{0}'", text);

            // The text is placed on the clipboard as plain text.
            System.Windows.Clipboard.SetData(System.Windows.DataFormats.Text, text);
        }

        /// <summary>
        /// Logging API Callback
        /// </summary>
        /// <param name="logLevel">Log Level</param>
        /// <param name="module">Module Name</param>
        /// <param name="message">Message to log</param>
        /// <param name="className">class name</param>
        /// <param name="methodName">Method name</param>
        /// <param name="lineNumber">Line Number</param>
        /// <param name="bPHI">Indicates whether scrubbing is required or not</param>
        public void Log(LogLevel logLevel, string module, string message, string className, string methodName, int lineNumber, bool bPHI = false)
        {
            // logging common part
            VELRIVIALogger.GetInstance().Log(logLevel, module, message, className, methodName, lineNumber, bPHI);
        }

        #region Docking logic
        private void MainWindow_SourceInitialized(object sender, EventArgs e)
        {
            // Add the application bar message hook to the window 
            System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(this);
            // The window handle exists only from SourceInitialized onward, so the app bar handler
            // and the message hook are created here.
            this.AppBarHandler = new AppBarHandler(helper.Handle);

            System.Windows.Interop.HwndSource source = System.Windows.Interop.HwndSource.FromHwnd(helper.Handle);
            source.AddHook(new System.Windows.Interop.HwndSourceHook(WndProc));

            // Hiding at this point keeps a hidden-mode window from ever appearing on screen.
            if (_hiddenMode == true)
            {
                this.ShowInTaskbar = false;
                this.HiddenMode = true;
                this.Hide();

                VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, "Coordinates of Advisor window keeps out of scope to hide advisor window");
            }
        }

        /// <summary>
        /// Handles MainWindow_SizeChanged event
        /// Raised when the size of this window changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            var handler = this.AppBarHandler;
            if (handler != null)
            {
                // The app bar is told about size changes only while docked.
                if (CurrentScreenEdge != ScreenEdge.None)
                {
                    handler.OnResizeEnd(e);
                }
            }
        }
        /// <summary>
        /// Handles the docking, which allows the VELRIVIA window to dock left and right side of the screen
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <param name="handled"></param>
        /// <returns></returns>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (this.AppBarHandler != null)
            {
                // Messages go to the app bar only while it is active. Otherwise zero is returned
                // with handled untouched, so WPF processes them normally.
                if (this.AppBarHandler.AppBarIsActive)
                {
                    return this.AppBarHandler.WndProc(hwnd, msg, wParam, lParam, ref handled);
                }
            }
            
            return IntPtr.Zero;
        }

        /// <summary>
        /// Handles docking, which allows the VELRIVIA window to dock in a direction relative to the current screen.
        /// This is called when the client application changes the dock for the window.
        /// If the client wants docking setting to be saved the client needs to handle whether or not to set CurrentScreen 
        /// depending on their needs and save this data 
        /// </summary>
        /// <param name="edge"></param>
        /// <param name="pmOnly"></param>
         public void DockIfNotAlreadyDocked(ScreenEdge edge, bool pmOnly, System.Drawing.Rectangle currentScreenWorkArea)
        {
            VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, String.Format("BBB:: Trying to DockState: {0} ", edge));
            
            // A hidden window never docks. The dock buttons set HiddenMode to false before they
            // call this.
            if (this.HiddenMode == true)
            {
                return;
            }
            var appBar = this.AppBarHandler;
            // Asking for the edge the window already occupies only re-activates it. The app bar is
            // not re-registered.
            if (((CurrentScreenEdge == ScreenEdge.Left) && (edge == ScreenEdge.Left))
               || ((CurrentScreenEdge == ScreenEdge.Right) && (edge == ScreenEdge.Right) && ((UsePrimaryMonitorOnly == pmOnly) || (ExtendedWindows == false))))
            {
                //So that it will not dock after attempt to hide either partially or fully
                //by dragging to dock
                CurrentScreenEdge = edge;
                SetDocIcons(pmOnly);
                // ActivateAdvisorWindow does nothing unless the window is minimized.
                this.ActivateAdvisorWindow();
                return;
            }

            if (appBar != null)
            {
                // The app bar is torn down and re-registered only when it is inactive, its monitor
                // mode differs, or its edge differs. Otherwise nothing here runs.
                if (!appBar.AppBarIsActive || appBar.UsePrimaryMonitorOnly != pmOnly || appBar.AppBarCurrentLocation != edge)
                {
                    appBar.DeactivateAppBar();
                    appBar.UsePrimaryMonitorOnly = pmOnly;
                    this.WindowStyle = System.Windows.WindowStyle.None;
                    this.WindowState = System.Windows.WindowState.Normal;

                    this.CurrentScreenEdge = edge;
                    if (CurrentScreenEdge != ScreenEdge.None)
                    {
                        // work around to avoid assertion in appbarhandler.
                        this.Width = _windowMinWidth;
                        this.Height = this.Height - 1;
                    }
                    
                    UsePrimaryMonitorOnly = pmOnly;
                    SetDocIcons(pmOnly);

                    SetDockingVisibility();

                    // Since we are changing Docking, we need to reset the resizing of the window.
                    AddRemoveResizeCursors(true, true);

                    // Raised before ActivateAppBar, so listeners learn the requested edge even if
                    // registration then fails. There is no null check, so a subscriber is
                    // required.
                    DockingAdvisorWindow( edge, pmOnly);

                    if (!appBar.ActivateAppBar(edge, currentScreenWorkArea))
                    {
                        VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, "Activate AppBar failed, Edge: {0},  {1}", edge, CurrentSessionType);
                        // When app bar registration fails, Citrix and unknown sessions get the
                        // window placed by hand against the work area. Local and RDP sessions keep
                        // their current placement.
                        if ((CurrentSessionType == SessionType.Citrix) || (CurrentSessionType == SessionType.Unknown))
                        {
                            if (edge == ScreenEdge.Left)
                            {
                                this.Top = currentScreenWorkArea.Top;
                                this.Left = currentScreenWorkArea.Left;
                                this.Height = currentScreenWorkArea.Height;
                                VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, String.Format("In CITRIX:: Dock left:: {0} => Left: {1} Top :{2}", edge, this.Left, Top));
                            }
                            else if (edge == ScreenEdge.Right)
                            {
                                this.Top = currentScreenWorkArea.Top;
                                // The right edge of the window is aligned with the right edge of
                                // the work area. Example: right 1920 and width 460 give Left 1460.
                                this.Left = (currentScreenWorkArea.Right - this.Width);
                                this.Height = currentScreenWorkArea.Height;
                                VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, String.Format("In CITRIX:: Dock Right:: {0} => Left: {1} Top :{2}", edge, this.Left, Top));
                            }
                            VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, String.Format("In CITRIX:: After docking window to {0} => Left: {1} Top :{2}", edge, this.Left, Top)+ String.Format("Width : {0} Height : {1}", this.Width, this.Height));
                        }
                    }
                }
            }
        }


        public void HideAdvisorWindow()
        {
            Screen currentScreen = Screen.FromHandle(new System.Windows.Interop.WindowInteropHelper(this).Handle);
            var appBar = this.AppBarHandler;
            if (appBar != null)
            {
                // Any of these leads into the hide sequence: the window is not hidden yet, the app
                // bar is inactive, its primary-monitor mode differs from the window's, or it sits
                // on an edge.
                if (!this.HiddenMode || !appBar.AppBarIsActive || appBar.UsePrimaryMonitorOnly != UsePrimaryMonitorOnly || appBar.AppBarCurrentLocation != ScreenEdge.None)
                {
                    appBar.DeactivateAppBar();
                    appBar.UsePrimaryMonitorOnly = UsePrimaryMonitorOnly;

                    // Listeners receive the edge the window is leaving, because CurrentScreenEdge
                    // is reset to None only after this event. The event has no null check, so a
                    // subscriber must be attached.
                    DockingAdvisorWindow(CurrentScreenEdge, UsePrimaryMonitorOnly);                    
                    if (CurrentScreenEdge == ScreenEdge.None)
                    {
                        // This save has to happen before HiddenMode is set to true and the edge is
                        // reset, because SaveWindowPosition records nothing for a docked or hidden
                        // window.
                        SaveWindowPosition();
                    }                                        
                    CurrentScreenEdge = ScreenEdge.None;
                    this.ShowInTaskbar = false;
                    this.HiddenMode = true;
                    this.Hide();
                    // The saved floating geometry and the full minimums are applied while the
                    // window is hidden. The next Show then reappears at that spot, even if a
                    // notification had shrunk it.
                    this.Top = this.SavedWindowPosition.Top;
                    this.Left = this.SavedWindowPosition.Left;
                    this.Width = this.SavedWindowPosition.Width;
                    this.Height = this.SavedWindowPosition.Height;
                    this.MinHeight = _windowMinHeight;
                    this.MinWidth = _windowMinWidth; 
                    // The window is re-registered with no edge, so it reserves no screen space
                    // while hidden.
                    appBar.ActivateAppBar(ScreenEdge.None, currentScreen.WorkingArea);
                }
            }
        }

        public bool AutoprocessLabel
        {
            set
            {
                this.Autoprocess.Visibility = Visibility.Hidden;
            }
        }

        #endregion

        #region Minimize and Maximize Advisor Window

        /// <summary>
        /// Minimize the window to the taskbar.
        /// </summary>
        internal void MinimizeToTaskbar(bool manualClick = false)
        {
            this.WindowState = System.Windows.WindowState.Minimized;

            var appBar = this.AppBarHandler;
            if (appBar != null)
            {
                // The app bar is deactivated so the minimized window no longer reserves screen
                // space.
                appBar.DeactivateAppBar();
                // A manual minimize is reported as Minimized, and any other minimize as Hidden.
                windowState(false, manualClick);
            }
        }

        /// <summary>
        /// Bring Advisor Window on Top of the Clinical Client Window
        /// </summary>
        internal void ActivateAdvisorWindow()
        {
            Screen currentscreen = Screen.FromHandle(new System.Windows.Interop.WindowInteropHelper(this).Handle);

            // Only a minimized window is restored here. The Activated event also lands here, and
            // activating a normal window has no effect.
            if (this.WindowState == System.Windows.WindowState.Minimized)
            {
                var appBar = this.AppBarHandler;

                if (appBar != null)
                {
                    appBar.DeactivateAppBar();
                    appBar.UsePrimaryMonitorOnly = UsePrimaryMonitorOnly;
                    this.WindowStyle = System.Windows.WindowStyle.None;
                    this.ShowActivated = false;
                    this.WindowState = System.Windows.WindowState.Normal;

                    if (CurrentScreenEdge != ScreenEdge.None)
                    {
                        // work around to avoid assertion in appbarhandler.
                        this.Width = _windowMinWidth;
                        this.Height = this.Height - 1;
                    }
                    
                    this.ShowInTaskbar = true;
                    // Clearing HiddenMode reports Visible to the frontend before the window is
                    // shown.
                    this.HiddenMode = false;
                    this.Show();
                    if (!appBar.ActivateAppBar(CurrentScreenEdge, currentscreen.WorkingArea))
                    {
                        VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, "Activate AppBar failed, CurrentScreenEdge: {0},  {1}", CurrentScreenEdge, CurrentSessionType);
                        if ((CurrentSessionType == SessionType.Citrix) || (CurrentSessionType == SessionType.Unknown))
                        {
                            if (CurrentScreenEdge == ScreenEdge.Left)
                            {
                                this.Top = currentscreen.WorkingArea.Top;
                                this.Left = currentscreen.WorkingArea.Left;
                                this.Height = currentscreen.WorkingArea.Height;
                            }
                            else if (CurrentScreenEdge == ScreenEdge.Right)
                            {
                                this.Top = currentscreen.WorkingArea.Top;
                                this.Left = (currentscreen.WorkingArea.Right - this.Width);
                                this.Height = currentscreen.WorkingArea.Height;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Activate Advisor Window 
        /// </summary>
        void MainWindow_Activated(object sender, EventArgs e)
        {
            ActivateAdvisorWindow();
        }

        /// <summary>
        /// Restore the window the taskbar.
        /// </summary>
        internal void RestoreFromTaskbar()
        {
            this.WindowState = System.Windows.WindowState.Normal;
        }

        /// <summary>
        /// Restore Advisor Window
        /// </summary>
        internal void RestoreAdvisorWindow()
        {
            ActivateAdvisorWindow();
        }

        #endregion
        #region Window helper button functions and window moving logic
        private void btCloseX_MouseUp(object sender, RoutedEventArgs e)
        {
            // WebControlHide has no null check, so the host must subscribe before the user can
            // press this.
            WebControlHide();
            VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, "X-Close icon is selected to hide VELRIVIA window");
        }

        private void btMinimize_MouseEnter(object sender, MouseEventArgs e)
        {
            btMinimize.Background = (SolidColorBrush)Resources["UIColorHighlight"];
            VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, "Minimize icon is selected to minimize VELRIVIA window");
        }

        private void btMinimize_MouseLeave(object sender, MouseEventArgs e)
        {
            btMinimize.Background = (SolidColorBrush)Resources["UIColor"];
        }

        /// <summary>
        /// Event handler for MouseDown event of the Window.
        /// Starts dragging the window if the left mouse button is down. Supports moving 
        /// between monitors in multiple monitor situations.
        /// </summary>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove requires the left button to be down, so other buttons are filtered out.
            if (e.ChangedButton == MouseButton.Left)
                DragMove();
        }

        /// <summary>
        /// Event handler for MouseUp event of the minimize button.
        /// Minimize the window.
        /// </summary>
        private void btMinimize_MouseUp(object sender, RoutedEventArgs e)
        {
            this.MinimizeToTaskbar(true);
            e.Handled = true;

            VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, "Minimize icon is selected to minimize VELRIVIA window");
        }

        private void ResizeHorizontal(bool bLeft, double dExtend)
        {
            double dNewWidth = this.Width + dExtend;

            // The change is applied only while the result stays strictly above MinWidth. When
            // bLeft is set, Left moves by the opposite amount so the right edge stays put.
            // Example: width 500 and extend 20 give 520, and Left moves 20 to the left.
            if (dNewWidth > this.MinWidth)
            {
                this.Width = dNewWidth;

                if (bLeft == true)
                {
                    this.Left = this.Left - dExtend;
                }
            }
        }

        /// <summary>
        /// Extends the window height by the given amount while it stays above the minimum height.
        /// </summary>
        /// <param name="dExtend"></param>
        private void ResizeVertical(double dExtend)
        {
            double dNewHeight = this.Height + dExtend;
            if (dNewHeight > this.MinHeight)
            {
                this.Height = dNewHeight;
            }
        }
        #endregion

       
        private void SaveWindowPosition()
        {
            if ((CurrentScreenEdge == ScreenEdge.None) && (HiddenMode == false))
            {
                // RestoreBounds gives the normal-state bounds even if the window is currently
                // minimized or maximized.
                this.SavedWindowPosition = new Rect(this.RestoreBounds.Left, this.RestoreBounds.Top,
                    this.RestoreBounds.Width, this.RestoreBounds.Height);

               VELRIVIALogger.GetInstance().TraceFormat(_moduleName,_className,"Saved Window Position  is => ( Left:{0}  Top:{1}  Width:{2}  Height:{3} )", RestoreBounds.Left, RestoreBounds.Top, RestoreBounds.Width, RestoreBounds.Height);
            }
        }
        private void btRefresh_MouseUp(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        private void btRefresh_MouseEnter(object sender, MouseEventArgs e)
        {
            setWindowStyleNoActivate(true);
        }

        private void btRefresh_MouseLeave(object sender, MouseEventArgs e)
        {
            setWindowStyleNoActivate(false);
        }

        private void setWindowStyleNoActivate(bool set)
        {
            System.Windows.Interop.WindowInteropHelper wih = new System.Windows.Interop.WindowInteropHelper(this);
            if (set == true)
            {
                // While the pointer is over the refresh button, WS_EX_NOACTIVATE stops clicks from
                // activating this window. Focus stays in the client.
                SetWindowLong(wih.Handle, GWL_EXSTYLE, GetWindowLong(wih.Handle, GWL_EXSTYLE) | WS_EX_NOACTIVATE);
            }
            else
            {
                SetWindowLong(wih.Handle, GWL_EXSTYLE, GetWindowLong(wih.Handle, GWL_EXSTYLE) & ~(WS_EX_NOACTIVATE));
            }
        }

        private void SetDocIcons(bool bPMonly)
        {
        }

        private void btFloating_Click(object sender, RoutedEventArgs e)
        {
            Screen primaryScreen = Screen.FromHandle(new System.Windows.Interop.WindowInteropHelper(this).Handle);
            UsePrimaryMonitorOnly = primaryScreen.Primary;
            if (this.CurrentScreenEdge != ScreenEdge.None)
            {               
                this.CurrentScreenEdge = ScreenEdge.None;
                if (!this.SavedWindowPosition.IsEmpty)
                {
                    this.Top = this.SavedWindowPosition.Top;
                    this.Left = this.SavedWindowPosition.Left;
                    this.Width = this.SavedWindowPosition.Width;
                    this.Height = this.SavedWindowPosition.Height;
                }
            }
            this.HiddenMode = false;
            this.ShowInTaskbar = true;
            this.Show();

            // EdgeChanged has no null check and needs a subscriber.
            EdgeChanged(ScreenEdge.None);
            this.RestoreFromTaskbar();
            // CurrentScreenEdge is already None here, so the already-docked shortcut is skipped
            // and the app bar is re-registered with no edge.
            DockIfNotAlreadyDocked(ScreenEdge.None, UsePrimaryMonitorOnly, primaryScreen.WorkingArea);
        }

        private void btDockLeft_Click(object sender, RoutedEventArgs e)
        {
            Screen primaryScreen = Screen.FromHandle(new System.Windows.Interop.WindowInteropHelper(this).Handle);
            UsePrimaryMonitorOnly = primaryScreen.Primary;
            // The position is saved before HiddenMode is cleared. A window docked or hidden at
            // this moment therefore keeps its earlier saved floating position.
            SaveWindowPosition();
            this.HiddenMode = false;
            this.ShowInTaskbar = true;
            this.Show();
            this.RestoreFromTaskbar();
            VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, String.
                Format(":: Trying to dock left. IsPrimaryScreen :{0}, WorkAre is => Left : {1} Top : {2}", UsePrimaryMonitorOnly, primaryScreen.WorkingArea.Left, primaryScreen.WorkingArea.Top)
                + String.Format("Width : {0} Height: {1}", primaryScreen.WorkingArea.Width, primaryScreen.WorkingArea.Height));
            DockIfNotAlreadyDocked(ScreenEdge.Left, UsePrimaryMonitorOnly, primaryScreen.WorkingArea);
            VELRIVIALogger.GetInstance().TraceFormat(_moduleName,_className, "Left icon is selected to dock VELRIVIA UI on left side of window");
        }

        private void btDockRight_Click(object sender, RoutedEventArgs e)
        {
            Screen primaryScreen = Screen.FromHandle(new System.Windows.Interop.WindowInteropHelper(this).Handle);
            UsePrimaryMonitorOnly = primaryScreen.Primary;
            SaveWindowPosition();
            this.HiddenMode = false;
            this.ShowInTaskbar = true;
            this.Show();
            this.RestoreFromTaskbar();
            VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, String.
                Format(":: Trying to dock right. IsPrimaryScreen :{0}, WorkAre is => Left : {1} Top : {2}", UsePrimaryMonitorOnly, primaryScreen.WorkingArea.Left, primaryScreen.WorkingArea.Top)
                + String.Format("Width : {0} Height: {1}", primaryScreen.WorkingArea.Width, primaryScreen.WorkingArea.Height));
            DockIfNotAlreadyDocked(ScreenEdge.Right, UsePrimaryMonitorOnly, primaryScreen.WorkingArea);
            VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, "Right icon is selected to dock VELRIVIA UI on right side of window");
        }

        private SessionType CurrentSessionType
        {
            get { return _currentSessionType; }
        }

        /// <summary>
        /// Gets the current docked edge
        /// </summary>
        /// <returns></returns>
        public ScreenEdge GetDocPosition()
        {
            return CurrentScreenEdge;
        }

        /// <summary>
        /// Gets whether VELRIVIA should be opened in PMonly or not
        /// </summary>
        /// <returns></returns>
        public bool GetPrimaryMonitorOnly()
        {
            return UsePrimaryMonitorOnly;
        }

        private void SetDockingVisibility(bool isNotificationView = false)
        {
            // The notification view hides all dock controls. Otherwise only the control for the
            // current placement is hidden.
            if (isNotificationView == true)
            {
                // Hide all the docking icons
                btRightDocking.Visibility = System.Windows.Visibility.Hidden;
                btLeftDocking.Visibility = System.Windows.Visibility.Hidden;
                btFloating.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                btRightDocking.Visibility = System.Windows.Visibility.Visible;
                btLeftDocking.Visibility = System.Windows.Visibility.Visible;
                btFloating.Visibility = System.Windows.Visibility.Visible;

                if(CurrentScreenEdge == ScreenEdge.None)
                {
                    // If undocked, hide floating icon
                    btFloating.Visibility = System.Windows.Visibility.Hidden;

                }
                else if(CurrentScreenEdge == ScreenEdge.Left)
                {
                    // If docked left, hide left docking icon
                    btLeftDocking.Visibility = System.Windows.Visibility.Hidden;
                }
                else if(CurrentScreenEdge == ScreenEdge.Right)
                {
                    // If docked right, hide right dock icon
                    btRightDocking.Visibility = System.Windows.Visibility.Hidden;
                }
            }
        }

        private void AddRemoveResizeCursors(bool allowHorizontalResize, bool allowVerticalResize)
        {
            if (allowHorizontalResize == true && allowVerticalResize == true)
            {
                // User should be allow to move window (and hence resize from all 4 directions)
                this.topSizeGrip.Cursor = Cursors.SizeNS;
                this.bottomSizeGrip.Cursor = Cursors.SizeNS;
                this.leftSizeGrip.Cursor = Cursors.SizeWE;
                this.rightSizeGrip.Cursor = Cursors.SizeWE;
                this.topLeftSizeGrip.Cursor = Cursors.SizeNWSE;
                this.bottomRightSizeGrip.Cursor = Cursors.SizeNWSE;
                this.bottomLeftSizeGrip.Cursor = Cursors.SizeNESW;
                this.topRightSizeGrip.Cursor = Cursors.SizeNESW;
            }
            else if (allowHorizontalResize == true && allowVerticalResize == false)
            {
                // User should be allowed to move horizontally on excluding vertically
                this.leftSizeGrip.Cursor = Cursors.SizeWE;
                this.rightSizeGrip.Cursor = Cursors.SizeWE;
                this.topSizeGrip.Cursor = Cursors.Arrow;
                this.bottomSizeGrip.Cursor = Cursors.Arrow;
                this.topLeftSizeGrip.Cursor = Cursors.Arrow;
                this.bottomRightSizeGrip.Cursor = Cursors.Arrow;
                this.bottomLeftSizeGrip.Cursor = Cursors.Arrow;
                this.topRightSizeGrip.Cursor = Cursors.Arrow;
            }
            else if (allowHorizontalResize == false && allowVerticalResize == true)
            {
                // User should be allowed to move vertically on excluding horizontally 
                this.topSizeGrip.Cursor = Cursors.SizeNS;
                this.bottomSizeGrip.Cursor = Cursors.SizeNS;
                this.leftSizeGrip.Cursor = Cursors.Arrow;
                this.rightSizeGrip.Cursor = Cursors.Arrow;
                this.topLeftSizeGrip.Cursor = Cursors.Arrow;
                this.bottomRightSizeGrip.Cursor = Cursors.Arrow;
                this.bottomLeftSizeGrip.Cursor = Cursors.Arrow;
                this.topRightSizeGrip.Cursor = Cursors.Arrow;
            }
            else
            {
                // User should be allowed to move neither on horizontal nor vertical axis
                // Hide all borders and remove all borders.
                this.topSizeGrip.Cursor = Cursors.Arrow;
                this.bottomSizeGrip.Cursor = Cursors.Arrow;
                this.leftSizeGrip.Cursor = Cursors.Arrow;
                this.rightSizeGrip.Cursor = Cursors.Arrow;
                this.topLeftSizeGrip.Cursor = Cursors.Arrow;
                this.bottomRightSizeGrip.Cursor = Cursors.Arrow;
                this.bottomLeftSizeGrip.Cursor = Cursors.Arrow;
                this.topRightSizeGrip.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// This method allows code behind to navigate the page to display custom HTML content instead of 
        /// displaying frontend.
        /// </summary>
        private void NavigateToString()
        {
            try
            {
                string html = " <!DOCTYPE html><html lang ='en'><head><title>&lrm;</title><meta charset='utf - 8'><style>body {font-size: 12px;font-family: 'Roboto', 'Helvetica Neue', sans-serif;background-color: #F1F1F0;margin: 0px;padding: 0px;} p { margin: 10px;} </style></head><body><p>The application is unable to start due to an Internet connection issue.</p><p>Contact your system administrator to restore your Internet connection.</p></body></html>";
                _velriviaWeb.Refresh();
                _velriviaWeb.NavigateToString(html);
            }
            catch (Exception e)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, "NavigateToString page load issue = '{0}'", e.Message);
            }
        }

        #region resize January2019
        //Enter from mouse down, ensuring that it's a part of stylessetter attached to the border
        private void Resize_Init(object sender, MouseButtonEventArgs e)
        {
            // Grip resizing works only while floating. When docked, the app bar owns the window
            // geometry.
            if(this.CurrentScreenEdge == ScreenEdge.None)
            {
                Rectangle senderRect = sender as Rectangle;
                if (senderRect != null)
                {
                    ResizeInProcess = true;
                    // Capturing the mouse keeps MouseMove arriving at this 5- or 8-unit strip
                    // after the pointer leaves it during a fast drag. Resize_End releases the
                    // capture.
                    senderRect.CaptureMouse();
                }
            }
        }

        /// <summary>
        /// this method is sent to mouse up event and stops eizeinprocess varaible
        /// </summary>
        /// <param name="sender"></param> will be rectangle control from which we can access the tag which has Window
        /// <param name="e"></param>
        private void Resize_End(object sender, MouseButtonEventArgs e)
        {
            if (this.CurrentScreenEdge == ScreenEdge.None)
            {
                Rectangle senderRect = sender as Rectangle;
                if (senderRect != null)
                {
                    ResizeInProcess = false;
                    senderRect.ReleaseMouseCapture();
                }
            }
        }

        /// <summary>
        /// Handles resize logic for all the bordered rectangles attached to corners of VELRIVIA window 
        /// and also four sides. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Resizeing_Window(object sender, MouseEventArgs e)
        {
            // allowHorizontalResize and allowVerticalResize are the actual gate for each axis. The
            // grip cursors set by AddRemoveResizeCursors are only the visual cue.
            if (ResizeInProcess) //Mouse button is down
            {
                Rectangle senderRect = sender as Rectangle;
                Window mainWindow = senderRect.Tag as Window;
                if (senderRect != null)
                {
                    double width = e.GetPosition(mainWindow).X;
                    double height = e.GetPosition(mainWindow).Y;
                    senderRect.CaptureMouse();

                    // This block will support left-right resizing
                    if (this.allowHorizontalResize == true)
                    {
                        // Grip names are matched by substring, so a corner grip such as
                        // bottomRightSizeGrip matches both "bottom" and "right" and resizes on
                        // both axes. Renaming a grip in the XAML changes which edges it moves.
                        if (senderRect.Name.ToLower().Contains("right"))
                        {
                            // The pointer X is relative to the window, so the new width is the
                            // pointer position plus the 5-unit grip. Example: X 495 gives width
                            // 500.
                            width += 5;
                            if (width > 0)
                            {
                                mainWindow.Width = width;
                            }
                        }
                        if (senderRect.Name.ToLower().Contains("left"))
                        {
                            // Here width becomes the drag offset from the left edge. A positive
                            // offset shrinks the window and a negative one grows it. Example:
                            // pointer at X 25 gives offset 20, so Left moves right by 20 and a
                            // 500-wide window becomes 480.
                            width -= 5;
                            bool applyResize = true;
                            if (width >= 0)
                            { // when trying to avoid windows restriction
                                // Only a shrinking drag (offset ≥ 0) is checked against MinWidth.
                                // It is refused when the result would be at or below the minimum;
                                // a growing drag is always applied.
                                if (mainWindow.Width - width <= this.MinWidth)
                                    applyResize = false;
                            }
                            if (applyResize == true)
                            {
                                mainWindow.Left += width;
                                width = mainWindow.Width - width;
                                if (width > 0)
                                {
                                    mainWindow.Width = width;
                                }
                            }
                        }
                    }

                    //This block will support top-bottom resizing
                    if(this.allowVerticalResize == true)
                    {
                        if (senderRect.Name.ToLower().Contains("bottom"))
                        {
                            height += 5;
                            if (height > 0)
                            {
                                mainWindow.Height = height;
                            }
                        }
                        if (senderRect.Name.ToLower().Contains("top"))
                        {
                            // Same scheme as the left edge: a positive offset moves Top down and
                            // reduces Height, and it is refused when the height would reach
                            // MinHeight or less.
                            height -= 5;
                            bool applyResize = true;
                            if (height >= 0)
                            {
                                if (mainWindow.Height - height <= this.MinHeight)
                                    applyResize = false;
                            }
                            if (applyResize == true)
                            {
                                mainWindow.Top += height;
                                height = mainWindow.Height - height;
                                if (height > 0)
                                {
                                    mainWindow.Height = height;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
