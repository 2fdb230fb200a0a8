/*
 * Works out the patient context (MRN, visit ID, patient names, author) for the window behind a
 * given handle. It tries an EHRi adapter first and falls back to a UI-automation inspector driven
 * by JSON rules. InitializeEx must run before anything else: it resets all shared state, chooses
 * the config (a local file when enabled), strips and checks the rules JSON, starts the automation
 * inspector, and tries EHRi from the settings object and then from the rules' EHRiConfig section.
 * When the adapter name is the generic start name and no matching process is running, EHRi start
 * is deferred, and InspectApplication completes it once it sees a matching process. Adapter events
 * switch the enabled and initialized flags that the inspection path reads.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;
using VELRIVIACommon;
using dmaclientservicesLib;
using Nuance.EHRi;
using Nuance.EHRi.Adapters.Epic;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Configuration;
using System.Reflection;
using Microsoft.Win32;
using System.Linq;

namespace VELRIVIA.BLL.ClientServices
{
    /// <summary>
    /// Holds one adapter, one automation inspector and the result objects of the most recent
    /// inspection. Flags set by InitializeEx, the delayed-start path and the adapter event handlers
    /// decide which source InspectApplication asks for patient data.
    /// </summary>
    public class ApplicationInspector
    {
        #region PrivateVariables
        /// <summary>
        /// Last non-zero handle passed to InspectApplication. extractPatientName reads this field
        /// instead of taking a parameter, so it only inspects the right window when it is called
        /// during an InspectApplication call.
        /// </summary>
        private IntPtr _hwnd = IntPtr.Zero;
        /// <summary>
        /// Replaced with a new object at the start of every InspectApplication call, so callers see
        /// only the latest inspection's results through the ApplicationDetails property.
        /// </summary>
        private ApplicationDetails _appDetails;
        private WindowDetails _windowDetails;

        /// <summary>
        /// Assigned only in initializeEHRiAdapter. Its three event handlers are detached before the
        /// reference is dropped, both in InitializeEx and after a failed setup, so a discarded
        /// adapter no longer changes this instance's flags.
        /// </summary>
        private IEhrAdapter _ehriAdapter;
        /// <summary>
        /// Process name the adapter serves. It is set only after adapter Initialize succeeds, and
        /// getPatientContextFromEHRi compares it case-insensitively with the window's process name;
        /// null or empty means the EHRi path is skipped.
        /// </summary>
        private string _ehriAppName = null;
        /// <summary>
        /// One-shot gate for the initialization-failure message box in OnAsyncError. It is cleared
        /// when the box is shown and re-armed by OnContextChange when a context enables EHRi again.
        /// </summary>
        private bool _showEhriAdapterInitializationException = true;

        /// <summary>
        /// Dynamic adapter config kept while EHRi start is deferred.
        /// HandleDelayedEHRiInitialization replaces its AdapterName with the real process name
        /// before retrying.
        /// </summary>
        private dynamic _cachedEhriConfig = null;
        private bool _isEHRiInitializationDelayed = false;

        private bool _isAppInspectorInitialized = false;
        private bool _isEHRiInitialized = false;
        /// <summary>
        /// Turned on only by OnContextChange, when a context carries a patient or a visit, or by
        /// the internal setter. getPatientContextFromEHRi refuses to query the adapter while this
        /// is false, even if initialization succeeded.
        /// </summary>
        private bool _ehriEnabled = false;

        private IVelriviaUIAutomationAppInspector _uiAutomationInspector = null;
        /// <summary>
        /// Matched against lowercased process or adapter names: the literal prefix, an optional
        /// lowercase letter, then at least one digit. It is anchored only at the start, so trailing
        /// characters still match, while the bare prefix without digits does not.
        /// </summary>
        private Regex _regxEpicProcess = new Regex("^epic[a-z]?[0-9]+");

        private string _moduleName;
        private string _className;
        /// <summary>
        /// Generic adapter name, compared case-insensitively, meaning "no concrete process chosen
        /// yet". With this name and no matching process running, TryInitializeEHRiAdapter defers
        /// the start instead of creating an adapter.
        /// </summary>
        private const string _epicAdapterStartName = "Epic";
        #endregion

        #region Private Methods
        /// <summary>
        /// Builds a config from ClientServicesConfig instead of the caller's object. Rules text is
        /// read only when the path is non-blank and the file exists; otherwise the rules stay null
        /// and InitializeEx falls back to the empty PCC config. EHRiSettings is attached only when
        /// adapter name, service descriptor and environment ID are all non-blank. An exception
        /// after construction still returns the partly filled object; an exception before it
        /// returns null, which InitializeEx treats as an initialization failure.
        /// </summary>
        private ApplicationInspectorConfig GetLocalApplicationInspectorConfig()
        {
            ApplicationInspectorConfig appInspectorConfig = null;
            string appInspectorRules = null;
            try
            {
                if (!string.IsNullOrWhiteSpace(ClientServicesConfig.AppInspRuleAndEHRiConfigFilePath))
                {
                    if (System.IO.File.Exists(ClientServicesConfig.AppInspRuleAndEHRiConfigFilePath))
                    {
                        appInspectorRules = System.IO.File.ReadAllText(ClientServicesConfig.AppInspRuleAndEHRiConfigFilePath);
                    }
                    else
                    {
                        VELRIVIALogger.GetInstance().Warn(_moduleName, _className, "Local App Inspector config file not found");
                    }
                }
                else
                {
                    VELRIVIALogger.GetInstance().Info(_moduleName, _className, "Local App Inspector config file not found");
                }

                // The config object is created even when no rules were read, so the EHRi settings
                // below can still be used on their own.
                appInspectorConfig = new ApplicationInspectorConfig()
                {
                    AppInspectorRules = appInspectorRules
                };

                if (!string.IsNullOrWhiteSpace(ClientServicesConfig.EHRiAdapterName)
                    && !string.IsNullOrWhiteSpace(ClientServicesConfig.EHRiEDServiceDescriptor)
                    && !string.IsNullOrWhiteSpace(ClientServicesConfig.EHRiEnvironmentID))
                {
                    appInspectorConfig.EHRiSettings = new EHRiAdapterConfig()
                    {
                        AdapterName = ClientServicesConfig.EHRiAdapterName,
                        ServiceDescriptor = ClientServicesConfig.EHRiEDServiceDescriptor,
                        EnvironmentID = ClientServicesConfig.EHRiEnvironmentID
                    };
                }
            }
            catch (Exception excp)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className,
                    "Caught exception while getting local ApplicationInspectorConfig object: '{0}'", excp.ToString());
            }
            return appInspectorConfig;
        }

        /// <summary>
        /// Discards InitializeEx's result, so a caller using this entry point cannot tell failure
        /// from success. Exceptions still propagate.
        /// </summary>
        public void Initialize(ApplicationInspectorConfig config)
        {
            InitializeEx(config);
        }

        /// <summary>
        /// Returns true when the automation inspector started, EHRi started, or EHRi start was
        /// deferred; any one of the three is enough. Every call resets the previous adapter and all
        /// flags first, so it can be called again to reconfigure. Exceptions inside are logged and
        /// rethrown.
        /// </summary>
        public bool InitializeEx(ApplicationInspectorConfig config)
        {
            try
            {
                // Every log call in the class passes these two fields, so they are assigned before
                // anything else here logs.
                _moduleName = GetType().Module.ToString();
                _className = GetType().Name;
                string appInspectorRules;
                string pccData;

                using (VELRIVIATracer t = new VELRIVIATracer(_moduleName, _className))
                {
                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, "Applying config data");

                    // The inspector is created once and reused across later InitializeEx calls;
                    // only its rules are replaced.
                    if (_uiAutomationInspector == null)
                    {
                        _uiAutomationInspector = new VelriviaUIAutomationAppInspector();
                    }

                    // if there's a local app inspector file saved to disk we use it above the configuration
                    if (File.Exists(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "VELRIVIA.config")) &&
                        ClientServicesConfig.UseLocalAppInspRuleAndEHRiConfigFile)
                    {
                        // Reached only when the marker file sits next to the executing assembly
                        // and the local-file flag is on. The caller's config, including its
                        // EHRiSettings, is then replaced entirely by the file-based one.
                        VELRIVIALogger.GetInstance().Info(_moduleName, _className,
                            "Local VELRIVIA config file found. Using local AppInspRules and EHRi Configuration and resetting ApplicationInspectorConfig object");
                        config = GetLocalApplicationInspectorConfig();
                    }

                    VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className,
                        "eHRiPCRetryInterval: {0} and eHRiMaxPCRetryDuration: {1}",
                        ClientServicesConfig.EHRiPCRetryInterval.TotalMilliseconds,
                        ClientServicesConfig.EHRiMaxPCRetryDuration.TotalMilliseconds);

                    // Detaching before the reference is dropped stops the old adapter's context
                    // and error events from toggling the flags of the state being rebuilt below.
                    if (_ehriAdapter != null)
                    {
                        try
                        {
                            _ehriAdapter.Log -= onLogMessage;
                            _ehriAdapter.ContextChange -= OnContextChange;
                            _ehriAdapter.AsyncError -= OnAsyncError;
                        }
                        catch (Exception excep)
                        {
                            VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className,
                                "Caught exception while removing EHRI events: '{0}'", excep.ToString());
                        }
                    }
                    // All state is cleared before validation, so an early return on a null config
                    // leaves no EHRi or inspector flags from a previous run.
                    _ehriAdapter = null;
                    _ehriEnabled = false;

                    _isAppInspectorInitialized = false;
                    _isEHRiInitialized = false;
                    _cachedEhriConfig = null;
                    // The deferred-start state is cleared here because TryInitializeEHRiAdapter
                    // sets it again if the new config still calls for deferral.
                    _isEHRiInitializationDelayed = false;
                    //Compatibility check if an existing application still calls the deprecated Initialize function
                    if (config == null)
                    {
                        VELRIVIALogger.GetInstance().Error(_moduleName, _className,
                            "Initialization failure - ApplicationInspectorConfig object is null");
                        return false;
                    }

                    // With no rules, pccData stays empty. This also skips the rules-based EHRi
                    // fallback further down, because that branch requires non-empty pccData.
                    if (string.IsNullOrEmpty(config.AppInspectorRules))
                    {
                        VELRIVIALogger.GetInstance().Info(_moduleName, _className,
                            "PC config JSON data is empty. Use emptyPCConfig");

                        appInspectorRules = _emptyPCConfig;
                        pccData = string.Empty;
                    }
                    else
                    {
                        //Strip out the comments from the .JSON config file.
                        pccData = appInspectorRules = stripComments(config.AppInspectorRules);

                        // pccData keeps the comment-stripped text even when the PCC check fails.
                        // The EHRiConfig fallback can therefore still read rules that lack a valid
                        // PCC block, while the inspector gets only the empty PCC config.
                        if (!IsValidPCCdata(appInspectorRules))
                        {
                            VELRIVIALogger.GetInstance().Info(_moduleName, _className,
                                "PC config JSON data is not valid. Use emptyPCConfig");

                            appInspectorRules = _emptyPCConfig;
                        }
                        else
                        {
                            // Extract version information for logging purpose
                            LogVersionInfo(appInspectorRules);
                        }
                    }
                    VELRIVIALogger.GetInstance().Info(_moduleName, _className,
                        "Try to initialize Application Inspector object with PCC JSON data");

                    if (_uiAutomationInspector != null)
                    {
                        try
                        {
                            // Receives either checked rules or _emptyPCConfig, never the raw text.
                            // A failure here leaves _isAppInspectorInitialized false without
                            // stopping the EHRi setup that follows.
                            _uiAutomationInspector.Initialize(appInspectorRules);
                            _isAppInspectorInitialized = true;

                            VELRIVIALogger.GetInstance().Info(_moduleName, _className,
                                "Successfully initialized Application Inspector object with PCC JSON data");
                        }
                        catch (Exception excep)
                        {
                            VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className,
                                 "Caught exception while initializing Application Inspector object with PCC JSON data:' {0}'", excep.ToString());
                        }
                    }
                    else
                    {
                        VELRIVIALogger.GetInstance().Error(_moduleName, _className,
                            "uiAutomationInspector is null, cannot initialize Application Inspector object.");
                    }

                    /**
                     *  First try to initialize EHRi with settings provided in "EHRiSettings" object.
                     *  This is the official receommneded way to initialize EHRi. If settings provided in the "EHRiSettings"  
                     *  are incorrect then this will fail. Try to use "EHRiConfig" provided in JSON config (appInspectorRules) then.
                     */
                    if (!initializeEHRi(config.EHRiSettings))
                    {
                        // The string overload of initializeEHRi is picked by argument type and
                        // reads the EHRiConfig section of the stripped rules instead of the
                        // settings object.
                        VELRIVIALogger.GetInstance().Error(_moduleName, _className,
                            "Could not initialized EHRi with EHRiSettings object. Try with EHRiConfig JSON data");

                        // If defined config values fail, attempt to use deprecated EHRi config (included in the appInspectorRules)
                        if (!string.IsNullOrEmpty(pccData) && initializeEHRi(pccData))
                        {
                            // TryInitializeEHRiAdapter returns true both when an adapter started
                            // and when start was only deferred. The deferred flag tells the two
                            // apart, so the initialized flag is set only for a real start.
                            if (_isEHRiInitializationDelayed)
                            {
                                VELRIVIALogger.GetInstance().Info(_moduleName, _className,
                                    "EHRi initialization delayed using EHRiConfig JSON data");
                            }
                            else
                            {
                                _isEHRiInitialized = true;
                                VELRIVIALogger.GetInstance().Info(_moduleName, _className,
                                    "Successfully initialized EHRi with EHRiConfig JSON data");
                            }
                        }
                        else
                        {
                            // There may be some instances when application is executed locally and cannot find DLLs needed to initialize EHRi.
                            // Don't throw exception in this case so that application can still work without EHRi
                            VELRIVIALogger.GetInstance().Error(_moduleName, _className,
                                "Could not initialize EHRi with EHRiConfig JSON data too.");
                        }
                    }
                    else if (_isEHRiInitializationDelayed)
                    {
                        // The settings path deferred too. InspectApplication finishes the start
                        // later when it meets a window whose process matches the pattern.
                        VELRIVIALogger.GetInstance().Info(_moduleName, _className,
                                "EHRi initialization delayed using EHRiSettings object");
                    }
                    else
                    {
                        _isEHRiInitialized = true;
                        VELRIVIALogger.GetInstance().Info(_moduleName, _className,
                                "Successfully initialized EHRi with EHRiSettings object");
                    }
                } //using
            }
            catch (Exception excpt)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, "Caught exception:' {0}'", excpt.ToString());
                // Exceptions are logged with the module and class names and then passed to the
                // caller.
                throw excpt;
            }

            // Example: the inspector throws during Initialize, but EHRi is deferred because the
            // generic name was configured and no matching process runs; the result is still true.
            if (_isEHRiInitialized || _isAppInspectorInitialized || _isEHRiInitializationDelayed)
            {
                VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className,
                    "Initialization successful/delayed - isAppInspectorInitialized: '{0}', isEHRiInitialized '{1}', isEHRiInitializationDelayed '{2}'",
                    _isAppInspectorInitialized, _isEHRiInitialized, _isEHRiInitializationDelayed);
                return true;
            }
            else
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className,
                    "Initialization failed - isAppInspectorInitialized: '{0}', isEHRiInitialized '{1}'",
                    _isAppInspectorInitialized, _isEHRiInitialized);
                return false;
            }
        }

        public bool EHRiInitialized
        {
            get { return _isEHRiInitialized; }
        }

        public bool AppInspectorInitialized
        {
            get { return _isAppInspectorInitialized; }
        }

        /// <summary>
        /// The setter is internal, so only code in this assembly can force the flag. Within this
        /// class it changes through OnContextChange and OnAsyncError.
        /// </summary>
        public bool EhriEnabled
        {
            get { return _ehriEnabled; }
            internal set { _ehriEnabled = value; }
        }

        /// <summary>
        /// Looks up the process that owns the window and tests its lowercased name against
        /// _regxEpicProcess. On a match it returns true with the process name in its original case.
        /// A zero handle, a failed process-ID lookup or any exception gives false with an empty
        /// name.
        /// </summary>
        private bool IsEpicProcess(IntPtr hWnd, out string epicProcessName)
        {
            bool retVal = false;
            epicProcessName = "";
            try
            {
                if (hWnd != IntPtr.Zero)
                {
                    var dwProcessID = 0;
                    if (!Win32.GetWindowProcessID(hWnd.ToInt32(), out dwProcessID))
                    {
                        int lastError = Marshal.GetLastWin32Error();

                        VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, false,
                            "IsEpicProcess - Could not get process Id of the window. Last error code: [{0}]", lastError);
                        return false;
                    }

                    var process = Process.GetProcessById(dwProcessID);
                    if (_regxEpicProcess.IsMatch(process.ProcessName.ToLower()))
                    {
                        epicProcessName = process.ProcessName;
                        retVal = true;
                    }
                }
            }
            catch (Exception)
            {
                //Eat it, not of our concern
            }
            return retVal;
        }

        /// <summary>
        /// Finishes a deferred EHRi start by swapping the generic adapter name for the real process
        /// name and retrying. TryInitializeEHRiAdapter clears the cached config and the deferred
        /// flag before deciding, so there is one retry: if it fails, EHRi stays off until
        /// InitializeEx runs again. Exceptions are logged as warnings and not rethrown, so
        /// inspection goes on without EHRi.
        /// </summary>
        private void HandleDelayedEHRiInitialization(string epicProcessName)
        {
            try
            {
                VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className,
                    "Handling delayed initialization of EHRi, epic process name '{0}'", epicProcessName);

                // With the concrete name, TryInitializeEHRiAdapter no longer takes the
                // generic-name deferral branch. It checks the running matching processes and then
                // builds the adapter.
                _cachedEhriConfig.AdapterName = epicProcessName;
                if (TryInitializeEHRiAdapter(_cachedEhriConfig, epicProcessName))
                {
                    // This sets only the initialized flag. getPatientContextFromEHRi also needs
                    // _ehriEnabled, which comes from a context-change event carrying a patient or
                    // visit.
                    _isEHRiInitialized = true;
                    int waitTimeMilliseconds = 3000;

                    VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className,
                        "Delayed EHRi initialization was successfully for process name '{0}', waiting for '{1}'ms, ", epicProcessName, waitTimeMilliseconds);

                    // Blocks the caller of InspectApplication for three seconds before the EHRi
                    // context is read in the same call.
                    System.Threading.Thread.Sleep(waitTimeMilliseconds);
                }
                else
                {
                    VELRIVIALogger.GetInstance().WarnFormat(_moduleName, _className,
                        "Delayed EHRi initialization failed for process name '{0}'", epicProcessName);
                }
            }
            catch (Exception excep)
            {
                VELRIVIALogger.GetInstance().WarnFormat(_moduleName, _className,
                    "Delayed EHRi initialization failed for process name '{0}', Exception: {1}", epicProcessName, excep.Message);
            }
        }

        /// <summary>
        /// For each handle it resets the result objects, completes a deferred EHRi start if the
        /// window's process matches, and fills the basic process and class details. It then asks
        /// EHRi, and uses the automation inspector when EHRi is not initialized or returns neither
        /// an MRN nor a visit ID. Exceptions are logged and rethrown; a non-Exception throw is
        /// rethrown as a generic Exception.
        /// </summary>
        public void InspectApplication(IntPtr hWnd)
        {
            try
            {
                using (VELRIVIATracer t = new VELRIVIATracer(_moduleName, _className))
                {
                    VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className,
                        "InspectApplication to get patient context from hWnd = '{0}'/'0x{1}', isAppInspectorInitialized: '{2}', isEHRiInitialized '{3}', EHRiEnabled: '{4}'",
                        hWnd, hWnd.ToString("X"), _isAppInspectorInitialized, _isEHRiInitialized, _ehriEnabled);

                    // Done before the handle check, so a zero handle leaves empty result objects
                    // and does nothing else.
                    _appDetails = new ApplicationDetails();
                    _windowDetails = new WindowDetails();

                    if (hWnd != IntPtr.Zero)
                    {
                        // Only non-zero handles are stored, so extractPatientName keeps using the
                        // last real window.
                        _hwnd = hWnd;
                        string epicProcessName;
                        // Runs before the EHRi query, so an adapter started here is used in this
                        // same call.
                        if (_isEHRiInitializationDelayed && IsEpicProcess(hWnd, out epicProcessName))
                        {
                            HandleDelayedEHRiInitialization(epicProcessName);
                        }

                        VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className,
                            "First try to get patient information using EHRi if initialized. isEHRiInitialized: '{0}', hWnd = '{1}'/'0x{2}'",
                            _isEHRiInitialized, hWnd, hWnd.ToString("X"));

                        //always fill in the basic info so that it is available later
                        InitAppAndWindowDetails(hWnd, _appDetails, _windowDetails);

                        //getPatientContextFromEHRi determines if EHRi is enabled for this application
                        // or not. If not then we'll try using using App Inspector below.
                        if (!_isEHRiInitialized || !getPatientContextFromEHRi(hWnd))
                        {
                            // On this path the automation results overwrite the process name,
                            // IsKnownEMR, class name and document source that
                            // InitAppAndWindowDetails or EHRi wrote. Fields EHRi filled that the
                            // inspector does not set, such as Author, keep their values.
                            VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className,
                                "Now try to get patient information using Automation if App Inspector is initialized. AppInspectorInitialized: '{0}', hWnd = '{1}'/'0x{2}'.. start",
                                _isAppInspectorInitialized, hWnd, hWnd.ToString("X"));

                            if (_uiAutomationInspector != null && _isAppInspectorInitialized)
                            {
                                try
                                {
                                    // A COM failure is only logged. The lines below still copy
                                    // whatever the inspector's properties return after the failed
                                    // call.
                                    _uiAutomationInspector.InspectApplication(_hwnd, FieldType.FIELD_CATEGORY_ALL);
                                }
                                catch (COMException comExcep)
                                {
                                    VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, "Error: '{0}'", comExcep.ToString());
                                }

                                // This replaces the lowercased "name.exe" form set by
                                // InitAppAndWindowDetails with the inspector's own process name,
                                // and the document source is rebuilt from it.
                                _appDetails.ProcessName = _uiAutomationInspector.ProcessName;
                                _appDetails.IsKnownEMR = _uiAutomationInspector.IsKnownEMR();
                                _windowDetails.ClassName = _uiAutomationInspector.ClassName;
                                _appDetails.PatientContext.DocumentSource = _appDetails.ProcessName + "::" + _windowDetails.ClassName;
                                _windowDetails.IsTextAccessible = false;

                                // Patient fields are copied only for a known EMR. Otherwise they
                                // keep whatever EHRi wrote, or the defaults of the new
                                // ApplicationDetails.
                                if (_appDetails.IsKnownEMR)
                                {
                                    _appDetails.PatientContext.MRN = _uiAutomationInspector.MRN;
                                    _appDetails.PatientContext.VisitID = _uiAutomationInspector.VisitID;
                                    _appDetails.PatientContext.Facility = _uiAutomationInspector.Facility;
                                    //DR783501 patient name extraction
                                    _appDetails.PatientContext.PatientFirstName = _uiAutomationInspector.PatientFirstName;
                                    _appDetails.PatientContext.PatientLastName = _uiAutomationInspector.PatientLastName;
                                }
                                else
                                {
                                    VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, false,
                                       "The application inspector indicates that '{0}' is not a supported EHR, hWnd = '{1}'/'0x{2}'.",
                                       _appDetails.ProcessName, hWnd, hWnd.ToString("X"));
                                }

                                VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className,
                                "End.. try to get patient information using Automation... ProcessName:'{0}', IsKnownEMR:'{1}', ClassName:'{2}', DocumentSource:'{3}', hWnd: '{4}'/'0x{5}'",
                                _appDetails.ProcessName, _appDetails.IsKnownEMR, _windowDetails.ClassName, _appDetails.PatientContext.DocumentSource, hWnd, hWnd.ToString("X"));

                                // Same summary as the message above, logged again with the boolean
                                // argument set to true and with the patient identifiers added.
                                VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, true,
                                    "End.. try to get patient information using Automation... ProcessName:'{0}', IsKnownEMR:'{1}', ClassName:'{2}', DocumentSource:'{3}', hWnd: '{4}'/'0x{5}', MRN:'{6}', VisitId:'{7}', Facility:'{8}', FN:'{9}', LN:'{10}', LN:'{11}'",
                                    _appDetails.ProcessName, _appDetails.IsKnownEMR, _windowDetails.ClassName, _appDetails.PatientContext.DocumentSource, hWnd, hWnd.ToString("X"), _appDetails.PatientContext.MRN, _appDetails.PatientContext.VisitID, _appDetails.PatientContext.Facility, _appDetails.PatientContext.PatientFirstName, _appDetails.PatientContext.PatientLastName, _appDetails.PatientContext.Author);
                            }//_isAppInspectorInitialized
                        }//if (!(_isEHRiInitialized && getPatientContextFromEHRi(hWnd)))
                    }//if (hWnd != IntPtr.Zero)
                } //using
            }
            catch (Exception e)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className,
                    "Caught exception in InspectApplication:' {0}'", e.ToString());
                throw e;
            }
            catch
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className,
                    "Non-CLS compliant exception occurred in InspectApplication");
                throw new Exception("Exception occurred in InspectApplication");
            }
        }

        public ApplicationDetails ApplicationDetails
        {
            get { return _appDetails; }
        }

        public WindowDetails WindowDetails
        {
            get { return _windowDetails; }
        }

        private string stripComments(string text)
        {
            var blockComments = @"(@(?:""[^""]*"")+|""(?:[^""\n\\]+|\\.)*""|'(?:[^'\n\\]+|\\.)*')|//.*|/\*(?s:.*?)\*/";
            
            return Regex.Replace(text, blockComments, "$1");
        }

        /// <summary>
        /// Called from getPatientContextFromEHRi when the EHRi patient has no name. It runs a
        /// name-only automation inspection on _hwnd and always overwrites both name fields, even
        /// with empty values. COM errors are logged and swallowed, leaving the earlier names in
        /// place.
        /// </summary>
        private void extractPatientName()
        {
            VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className,
                        "Try to get patient name using Automation if App Inspector is initialized. AppInspectorInitialized: '{0}'",
                        _isAppInspectorInitialized);

            if (_uiAutomationInspector != null && _isAppInspectorInitialized)
            {
                try
                {
                    _uiAutomationInspector.InspectApplication(_hwnd, FieldType.FIELD_PATIENT_NAME);
                    _appDetails.PatientContext.PatientFirstName = _uiAutomationInspector.PatientFirstName;
                    _appDetails.PatientContext.PatientLastName = _uiAutomationInspector.PatientLastName;
                    if (!string.IsNullOrEmpty(_appDetails.PatientContext.PatientFirstName) || 
                        !string.IsNullOrEmpty(_appDetails.PatientContext.PatientLastName))
                    {
                        VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className,
                            true, "Patient first name = '{0}'", _appDetails.PatientContext.PatientFirstName);

                        VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className,
                            true, "Patient last name = '{0}'", _appDetails.PatientContext.PatientLastName);
                        VELRIVIALogger.GetInstance().Info(_moduleName, _className, "Got patient name from Automation");
                    }
                    else
                    {
                        VELRIVIALogger.GetInstance().Info(_moduleName, _className, "Did NOT get patient name from Automation");
                    }
                }
                catch (COMException comExcep)
                {
                    VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, false,
                        "Error: '{0}'", comExcep.ToString());
                }
            }//_isAppInspectorInitialized
        }

        /// <summary>
        /// Polls the adapter until the snapshot holds more than just an MRN or the configured
        /// maximum duration has passed. Each round sleeps first and reads second, so the first new
        /// snapshot comes one interval in. Example: with a 200 ms interval and a 1000 ms maximum,
        /// snapshots are read at about 200, 400, 600, 800 and 1000 ms, at most five. The last
        /// snapshot is returned through ec even if it still holds only an MRN. A zero or negative
        /// maximum leaves ec unchanged.
        /// </summary>
        private void WaitForPropUpdateIfWorkspaceChanged(ref EhrContext ec)
        {
            bool gotUpdatedProps = false;
            var tsStart = DateTimeOffset.Now;

            var tsFinish = DateTimeOffset.Now + ClientServicesConfig.EHRiMaxPCRetryDuration;
            while (DateTimeOffset.Now < tsFinish)
            {
                System.Threading.Thread.Sleep(ClientServicesConfig.EHRiPCRetryInterval);
                ec = _ehriAdapter.ContextSnapshot;

                if (!Extensions.HasOnlyMRN(ec))
                {
                    gotUpdatedProps = true;
                    break;
                }
            }

            VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, false,
                "Exiting after EHRi PC retry. current duration: '{0}'ms, gotUpdatedProps: '{1}'", (DateTimeOffset.Now - tsStart).TotalMilliseconds, gotUpdatedProps);
        }

        /// <summary>
        /// Gives the main module's file name, for example "app.exe", and falls back to the process
        /// name plus ".exe" when the module cannot be read. Either way the result has the same
        /// "name.exe" shape. Callers lowercase it.
        /// </summary>
        private string GetProcessName(Process appProcess)
        {
            string name = string.Empty;
            try
            {
                name = appProcess.MainModule.ModuleName; //may throw Win32 exception if appProcess is the desktop process
            }
            catch (Exception) { /* main module is only to check the process name extension, it's ok to eat this issue */ }

            if (string.IsNullOrEmpty(name))
            {
                name = appProcess.ProcessName + ".exe";
            }
            return name;
        }

        /// <summary>
        /// Fills the lowercased process name, the window class name and the "process::class"
        /// document source for every non-zero handle, before either context source runs. If the
        /// process ID cannot be read it returns early and leaves the defaults. Exceptions are
        /// logged and not rethrown, so inspection continues.
        /// </summary>
        private void InitAppAndWindowDetails(IntPtr hWnd, ApplicationDetails applicationDetails,
            WindowDetails windowDetails)
        {
            try
            {
                //get application name
                var dwProcessID = 0;
                if (!Win32.GetWindowProcessID(hWnd.ToInt32(), out dwProcessID))
                {
                    int lastError = Marshal.GetLastWin32Error();

                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, false,
                        "InitAppAndWindowDetails - Could not get process Id of the window. Last error code: [{0}]", lastError);
                    return;
                }

                var process = Process.GetProcessById(dwProcessID);
                applicationDetails.ProcessName = GetProcessName(process).ToLower();

                //get window class name
                windowDetails.ClassName = Win32.GetClassName(hWnd.ToInt32());

                // Shortens Windows Forms class names to their second dot-separated part. Example:
                // "WindowsForms10.Window.8.app.0.1" splits into "WindowsForms10", "Window", …; the
                // first part contains "WindowsForms", so the class becomes "Window". Names without
                // a dot are left as they are.
                var wfClassName = windowDetails.ClassName.Split(new char[] { '.' });
                if(wfClassName.Length >= 2)
                { 
                if (wfClassName[0].Contains("WindowsForms"))
                {
                    windowDetails.ClassName = wfClassName[1];
                }
                }

                windowDetails.IsTextAccessible = false;

                //fill in patient context document source so that we don't do this again
                applicationDetails.PatientContext.DocumentSource = applicationDetails.ProcessName + "::" + windowDetails.ClassName;
            }
            catch (Exception e)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className,
                    "Caught exception in InitAppAndWindowDetails:' {0}'", e.ToString());
            }
        }

        /// <summary>
        /// Reads Info.Process.Id from the adapter's Info object by reflection and converts it to
        /// int. A null Process or Id gives 0, which the caller takes as "unknown" and does not
        /// compare. A missing property throws, and getPatientContextFromEHRi's catch handles that.
        /// </summary>
        private static int GetProcessId(dynamic info)
        {
            int processId = 0;

            // A undocumented usage of GetValue method to obtain property indexer.
            var processValue = info.GetType().GetProperty("Process").GetValue(info, null);
            if (processValue != null)
            {
                var idValue = processValue.GetType().GetProperty("Id").GetValue(processValue, null);
                if (idValue != null)
                {
                    var convertedId = DynamicConvert(idValue, typeof(int));
                    if (convertedId != null)
                    {
                        processId = convertedId;
                    }
                }
            }

            return processId;
        }

        /// <summary>
        /// Convert.ChangeType throws when the value cannot be converted to the target type; the
        /// boxed result is turned back into an int through dynamic by the caller.
        /// </summary>
        private static object DynamicConvert(dynamic source, Type dest)
        {
            return Convert.ChangeType(source, dest);
        }
        
        /// <summary>
        /// Returns true only when EHRi produced a non-blank MRN or visit ID; names and author alone
        /// do not count. The gates run in order: stored app name, enabled flag, adapter present,
        /// process ID, process-name match, adapter process ID. SupportsEHRi becomes true as soon as
        /// the names match, even if the context turns out empty later. Exceptions are logged, and
        /// the flag reached so far is returned.
        /// </summary>
        private bool getPatientContextFromEHRi(IntPtr hWnd)
        {
            using (VELRIVIATracer t = new VELRIVIATracer(_moduleName, _className))
            {
                VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, false,
                    "getPatientContextFromEHRi Enter, hWnd: '{0}'/0x'{1}'", hWnd, hWnd.ToString("X"));

                _appDetails.SupportsEHRi = false;
                if (string.IsNullOrEmpty(_ehriAppName))
                {
                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, false,
                        "EHRi app name is null, skipping EHRi check");
                    return false;
                }

                if (!_ehriEnabled)
                {
                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, false,
                        "EHRi is not enabled, skipping EHRi check");
                    return false;
                }

                if (_ehriAdapter == null)
                {
                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, false,
                        "ehri adapter ovject is Null, skipping EHRi check");
                    return false;
                }

                var dwProcessID = 0;
                if (!Win32.GetWindowProcessID(hWnd.ToInt32(), out dwProcessID))
                {
                    int lastError = Marshal.GetLastWin32Error();

                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, false,
                        "getPatientContextFromEHRi - Could not get process Id of the window, skipping EHRi check. Last error code: [{0}]", lastError);
                    return false;
                }

                var process = Process.GetProcessById(dwProcessID);
                string procName = process.ProcessName;
                
                // ProcessName has no extension, so _ehriAppName must be a bare process name.
                // Example: stored "App" matches process "app" because the comparison ignores case.
                if (string.Compare(_ehriAppName, procName, true) != 0)
                {
                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, false,
                        "Not using EHRi, process ({0}) does not match EHRi App Name ({1})", procName, _ehriAppName);
                    return false;
                }

                _appDetails.SupportsEHRi = true;

                bool haveMRNAndNamesOrVisits = false;
                
                try
                {
                    // The stopwatch also covers the possible wait below, so the logged time
                    // includes the retry polling.
                    Stopwatch sw = Stopwatch.StartNew();
                    EhrContext ec = _ehriAdapter.ContextSnapshot;
                    int ehrProcessId = GetProcessId(this._ehriAdapter.Info);
                    // An ID of 0 means the adapter's process is unknown and the check is skipped.
                    // A different non-zero ID means another instance with the same name is in
                    // front, and EHRi is not used for it.
                    if (ehrProcessId > 0 && process.Id != ehrProcessId)
                    {
                        VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, false,
                        "Not using EHRi, process ({0}) ID ({1}) is different than ehrProcessId ({2})", process.ProcessName, process.Id, ehrProcessId);
                        return false;
                    }

                    //In some cases the workspace changes but EPIC EHRi still has the old patient info
                    //It updates it in about 400ms, hence wait for the updated properties
                    if (Extensions.HasOnlyMRN(ec))
                    {
                        // A snapshot holding only an MRN triggers polling. The refreshed snapshot
                        // replaces ec through the ref parameter before any field is read.
                        VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, false, 
                            "Workspacae might have changed as EhrContext has only MRN and not visitId and patient name. Wait for EHRi to update the properties");

                        WaitForPropUpdateIfWorkspaceChanged(ref ec);
                    }
                    
                    sw.Stop();
                    VELRIVIALogger.GetInstance().Info(_moduleName, _className,
                        "EhriAdapter.ContextSnapshot time spent: " + sw.ElapsedMilliseconds + "ms");

                    if (!ec.IsEmpty())
                    {
                        if (ec.Visit != null || ec.Patient != null)
                        {
                            VELRIVIALogger.GetInstance().Info(_moduleName, _className,
                                "Got patient or visit info from EHRi");

                            // MRN, visit ID and author are trimmed before they are stored. Only a
                            // non-blank MRN or visit ID sets the success flag.
                            if (ec.Patient != null)
                            {
                                if (!string.IsNullOrWhiteSpace(ec.Patient.PatientId))
                                {
                                    _appDetails.PatientContext.MRN = ec.Patient.PatientId?.Trim();
                                    haveMRNAndNamesOrVisits = true;

                                    VELRIVIALogger.GetInstance().Info(_moduleName, _className, "Got MRN from EHRi");
                                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className,
                                        true, "MRN = '{0}'", _appDetails.PatientContext.MRN);
                                }
                                else
                                {
                                    VELRIVIALogger.GetInstance().Info(_moduleName, _className, "Did NOT get MRN from EHRi");
                                }

                                if (ec.Patient.Name != null)
                                {
                                    _appDetails.PatientContext.PatientFirstName = ec.Patient.Name.First?.Trim();
                                    _appDetails.PatientContext.PatientLastName = ec.Patient.Name.Last?.Trim();

                                    VELRIVIALogger.GetInstance().Info(_moduleName, _className, "Got patient name from EHRi");
                                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className,
                                        true, "Patient first name = '{0}'", _appDetails.PatientContext.PatientFirstName);
                                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className,
                                        true, "Patient last name = '{0}'", _appDetails.PatientContext.PatientLastName);
                                }
                                else
                                {
                                    // With no name from EHRi, a name-only automation pass fills
                                    // the names. It uses _hwnd, which InspectApplication set to
                                    // this same handle before calling here.
                                    VELRIVIALogger.GetInstance().Info(_moduleName, _className, "Did NOT get patient name from EHRi");
                                    //DR783501 patient name extraction
                                    extractPatientName();
                                }
                            }
                            else
                            {
                                VELRIVIALogger.GetInstance().Info(_moduleName, _className, "Did NOT get patient object from EHRi");
                            }

                            //visit info
                            if (ec.Visit != null && !string.IsNullOrWhiteSpace(ec.Visit.VisitId))
                            {
                                _appDetails.PatientContext.VisitID = ec.Visit.VisitId?.Trim();
                                haveMRNAndNamesOrVisits = true;

                                VELRIVIALogger.GetInstance().Info(_moduleName, _className, "Got Visit ID from EHRi");
                                VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className,
                                    true, "Visit ID = '{0}'", _appDetails.PatientContext.VisitID);
                            }
                            else
                            {
                                VELRIVIALogger.GetInstance().Info(_moduleName, _className, "Did NOT get Visit ID from EHRi");
                            }

                            if (ec.Author != null && !string.IsNullOrWhiteSpace(ec.Author.UserId))
                            {
                                _appDetails.PatientContext.Author = ec.Author?.UserId?.Trim();

                                VELRIVIALogger.GetInstance().Info(_moduleName, _className, "Got Author login from EHRi");
                                VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className,
                                    true, "Author = '{0}'", _appDetails.PatientContext.Author);
                            }
                            else
                            {
                                VELRIVIALogger.GetInstance().Info(_moduleName, _className, "Did not get Author login from EHRi");
                            }

                            // Process, class and document source are recomputed here so they are
                            // filled even when InitAppAndWindowDetails returned early. The class
                            // name is shortened the same way there.
                            _appDetails.ProcessName = GetProcessName(process).ToLower();
                            _windowDetails.ClassName = Win32.GetClassName(hWnd.ToInt32());
                            var wfClassName = _windowDetails.ClassName.Split(new char[] { '.' });
                            if(wfClassName.Length >= 2)
                            { 
                            if (wfClassName[0].Contains("WindowsForms"))
                            {
                                _windowDetails.ClassName = wfClassName[1];
                            }
                            }
                            _windowDetails.IsTextAccessible = false;
                            //Hack for now, until we get a emrtype added to ApplicationDetails.. right now ApplicationsDetails.IsKnownEMR
                            //is false for non-cerner emr's .. this about the only self calling code that I see because the other places that this is
                            //called doesn't have a flag or switch to set this value if the EMR is known or not.. or i'm too lazy to go find them
                            _appDetails.PatientContext.DocumentSource = _appDetails.ProcessName + "::" + _windowDetails.ClassName;
                            //this is normally set in an else case for known emr's ..this breaks non-cerner's like epic because they
                            //already have a flag for known emr.
                            
                                _appDetails.IsKnownEMR = true;
                            

                            // IsKnownEMR was just set to true for any context carrying a patient
                            // or visit, even without an MRN or visit ID. In that case the false
                            // return sends InspectApplication to the automation path, which
                            // overwrites it.
                            VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className,
                                "getPatientContextFromEHRi - ProcessName:'{0}', IsKnownEMR:'{1}', ClassName:'{2}', DocumentSource:'{3}', hWnd: '{4}'/'{5}'",
                                _appDetails.ProcessName, _appDetails.IsKnownEMR, _windowDetails.ClassName,
                                _appDetails.PatientContext.DocumentSource, hWnd, hWnd.ToString("X"));

                            VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, true,
                                "getPatientContextFromEHRi - ProcessName:'{0}', IsKnownEMR:'{1}', ClassName:'{2}', DocumentSource:'{3}', hWnd: '{4}'/'{5}', MRN:'{6}', VisitId:'{7}', Facility:'{8}', FN:'{9}', LN:'{10}', Author: '{11}'",
                                _appDetails.ProcessName, _appDetails.IsKnownEMR, _windowDetails.ClassName, _appDetails.PatientContext.DocumentSource,
                                hWnd, hWnd.ToString("X"), _appDetails.PatientContext.MRN,
                                _appDetails.PatientContext.VisitID,
                                _appDetails.PatientContext.Facility, _appDetails.PatientContext.PatientFirstName,
                                _appDetails.PatientContext.PatientLastName, _appDetails.PatientContext.Author);

                            // Returning false here lets InspectApplication retry with automation.
                            // Fields already written from EHRi, such as names or author, stay
                            // unless the automation pass overwrites them.
                            if (!haveMRNAndNamesOrVisits)
                            {
                                VELRIVIALogger.GetInstance().Info(_moduleName, _className,
                                    "Did NOT get enough patient or visit info from EHRi to use");
                            }
                        }
                        else
                        {
                            VELRIVIALogger.GetInstance().Info(_moduleName, _className, "Unable to get patient or visit info from EHRi");
                        }
                    }
                    else
                    {
                        VELRIVIALogger.GetInstance().Info(_moduleName, _className, "Unable to get patient or visit info from EHRi");
                    }
                }
                catch (Exception e)
                {
                    VELRIVIALogger.GetInstance().Error(_moduleName, _className,
                        "Exception trying to get patient context from EHRi: " + e.ToString());
                }
                VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, false,
                       "getPatientContextFromEHRi Exit");

                return haveMRNAndNamesOrVisits;
            } //using (VELRIVIATracer t = new VELRIVIATracer(_moduleName, _className))
        }

        /// <summary>
        /// Loads each listed DLL from the directory unless an assembly with the same file name is
        /// already loaded. Names are compared in upper case, so "Foo.dll" is skipped when "FOO.DLL"
        /// is present. Dynamic assemblies are filtered out because they have no code base. Each
        /// failure is logged and the loop goes on.
        /// </summary>
        private void LoadDlls(string strDir, string[] strDlls)
        {
            try
            {
                List<string> loadedAssemblies = new List<string>();
                foreach (var a in AppDomain.CurrentDomain.GetAssemblies().Where(ass => !ass.IsDynamic))
                {
                    try
                    {
                        loadedAssemblies.Add(Path.GetFileName(a.CodeBase).ToUpper());
                    }
                    catch (Exception excep)
                    {
                        VELRIVIALogger.GetInstance().Error(_moduleName, _className,
                            "Exception adding dll to list: " + a + ". Exception: " + excep.ToString());
                    }
                }

                foreach (string dll in strDlls)
                {
                    try
                    {
                        if (loadedAssemblies.Contains(dll.ToUpper()))
                        {
                            VELRIVIALogger.GetInstance().Info(_moduleName, _className,
                                string.Format("assembly already loaded: {0}", dll));
                            continue;
                        }
                        var path = Path.Combine(strDir, dll);
                        VELRIVIALogger.GetInstance().Info(_moduleName, _className, string.Format("Loading: {0}", path));
                        Assembly.LoadFrom(path);
                    }
                    catch (Exception excep)
                    {
                        VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, false,
                            "Exception loading dll: {0}, Exception: {1}", dll, excep.ToString());
                    }
                }
            }
            catch (Exception excp)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, false,
                    "Exception loading dlls. Exception : {0}", excp.ToString());
            }
        }

        /// <summary>
        /// Returns the processes in the current session whose lowercased names match the regex. Any
        /// exception yields an empty list, the same as finding nothing.
        /// </summary>
        private List<Process> FindRunningProcess(Regex regexprocessName)
        {
            try
            {
                var assemblyProcess = Process.GetCurrentProcess();
                return Process.GetProcesses()
                        .Where(x => regexprocessName.IsMatch(x.ProcessName.ToLower()) && assemblyProcess.SessionId == x.SessionId)
                        .ToList();
            }
            catch (Exception)
            {
                //Eat it, no one will know
            }
            return new List<Process>();
        }

        /// <summary>
        /// A blank name gives an empty list. The generic start name, or any name matching the
        /// pattern, uses the shared pattern, so every matching process is returned whatever its
        /// exact name. Other names become an exact, case-insensitive match: "Foo" builds ^foo$,
        /// which finds process "foo".
        /// </summary>
        private List<Process> GetRunningEHRProcesses(string name)
        {
            if(string.IsNullOrWhiteSpace(name))
            {
                return new List<Process>();
            }

            //using regx because sometimes we add check for limited versions of Epic
            //example, a customer may only have epic2017 version so lets not initialize for others
            Regex regx;
            if (string.Equals(_epicAdapterStartName, name, StringComparison.OrdinalIgnoreCase) ||
                _regxEpicProcess.IsMatch(name?.ToLower()))
            { 
                regx = _regxEpicProcess; //Even if EHR name is just Epic, be specific and get the startwith epic + number pattern
            }
            else
            { 
                regx = new Regex("^" + name.ToLower() + "$");
            }
            return FindRunningProcess(regx);
        }
        
        /// <summary>
        /// TryInitializeEHRiAdapter - Cache config settings if Epic process is not running. Try start only if there is only one Epic process running
        /// </summary>
        /// <param name="ehriConfig"></param>
        /// <param name="ehriAppName"></param>
        /// <returns>boolean for success (true) or failure (false)</returns>
        private bool TryInitializeEHRiAdapter(dynamic ehriConfig, string ehriAppName)
        {
            if (ehriConfig == null)
            {
                VELRIVIALogger.GetInstance().WarnFormat(_moduleName, _className,
                    "EHRi configuration is null, cannot initialize EHRi adapter", ehriAppName);
                return false;
            }

            var adapterName = (string)ehriConfig.AdapterName;
            VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className,
                "Try to initialize EHRi Adapter, ehriAppName '{0}', AdapterName '{1}'", ehriAppName, adapterName);

            // Cleared on every call, so deferred state exists only when the deferral branch below
            // sets it again.
            _cachedEhriConfig = null;
            _isEHRiInitializationDelayed = false;

            List<Process> runningProcessesList = GetRunningEHRProcesses(adapterName);

            string runningProcesses = "";
            foreach (Process process in runningProcessesList)
            {
                runningProcesses += string.Format("{0}ProcessName: {1}, ProcessID: {2}, SessionID: {3}, Title: {4}",
                    Environment.NewLine, process.ProcessName, process.Id, process.SessionId, process.MainWindowTitle);
            }

            //If more than one version of Epic is running then cannot initialize EhrAdapter
            if (runningProcessesList.Count >= 2)
            {
                // The message box uses the default desktop and blocks this thread until it is
                // dismissed, which also holds up InitializeEx or InspectApplication.
                VELRIVIALogger.GetInstance().WarnFormat(_moduleName, _className,
                    "Multiple instances of Epic are running. Cannot initialize patient context library. Running processes:- {1}", 
                    adapterName, runningProcesses);
                MessageBox.Show("Multiple instances of Epic are running. Please have only one Epic instance running and relaunch Dragon Medical One.",
                          "Dragon Medical Advisor", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                          MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                return false;
            }
            else if (runningProcessesList.Count == 1 && !string.Equals(_epicAdapterStartName, adapterName, StringComparison.OrdinalIgnoreCase))
            {
                //If Epic was not started AdapterName will be hardy coded in the VELRIVIA.Config as "Epic".
                //This will happen when Non-Cerner panel is on and EHR launcher (if enabled) has started 

                //Partially remove this constraint, since EHR's like eclinicalhx482, eclinicalhx100 are running same process name as Epic
                //Since we can only initialize one EHRi, so filtering it based on the name of the emr as well
                if (_regxEpicProcess.IsMatch(adapterName?.ToLower())
                        && !string.Equals(runningProcessesList[0].ProcessName, adapterName, StringComparison.OrdinalIgnoreCase))
                {
                    // Only a concrete name matching the pattern can clash here. A concrete name
                    // outside the pattern builds an exact-match regex, so the single process found
                    // already has that name.
                    VELRIVIALogger.GetInstance().WarnFormat(_moduleName, _className,
                        "Epic '{0}' is already running. Cannot initialize patient context library for Epic '{1}'. Running process:- {2}",
                        runningProcessesList[0].ProcessName, adapterName, runningProcesses);

                    MessageBox.Show("A different Epic version was identified. Please contact the system administrator.",
                    "Dragon Medical Advisor", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    return false;
                }
            }

            //if this is the start up call, hence adapterName will be set as "Epic" (Not the actual epic process), we do sanity check, and should be allowed to initialize EHRi
            if (string.Equals(_epicAdapterStartName, adapterName, StringComparison.OrdinalIgnoreCase) && runningProcessesList.Count == 0)
            {
                // Deferral needs both the generic name and zero running matches. The config object
                // is cached as is, and HandleDelayedEHRiInitialization later writes the real name
                // into it.
                _cachedEhriConfig = ehriConfig;
                _isEHRiInitializationDelayed = true;

                VELRIVIALogger.GetInstance().Info(_moduleName, _className,
                    string.Format("Setting flag for delayed EHRi initialization for ehriAppName '{0}'", ehriAppName));
                return true;
            }

            //Sets the epic config adapter name to the actual epic process name, since adapter name can be "Epic"
            //When comes here it comes either from last session, where epic was already there (it remembers that process from the session, added it as ehkey in VELRIVIA.config)
            //Or able to get the epic process name
            if (string.Equals(_epicAdapterStartName, adapterName, StringComparison.OrdinalIgnoreCase))
            {
                // Reached with the generic name only when exactly one process runs: zero returned
                // above and two or more were refused. Both the config and the stored app name take
                // the real process name.
                ehriConfig.AdapterName = ehriAppName = runningProcessesList[0].ProcessName;
                VELRIVIALogger.GetInstance().Info(_moduleName, _className,
                    string.Format("Epic process '{0}' is running so now initialize EHRi adapter ", ehriAppName));
            }

            return initializeEHRiAdapter(ehriConfig, ehriAppName);
        }

        /// <summary>
        /// Converts the dynamic config to AdapterConfig through a JSON round trip, builds an
        /// EpicAdapterPlus, wires its three events and calls Initialize. _ehriAppName is stored
        /// only after Initialize returns. The two load-related exceptions are logged with every
        /// loader exception and rethrown; others propagate without logging here. In every failure
        /// the finally block detaches and drops the adapter.
        /// </summary>
        private bool initializeEHRiAdapter(dynamic ehriConfig, string ehriAppName)
        {
            bool retVal = false;

            using (VELRIVIATracer t = new VELRIVIATracer(_moduleName, _className))
            {
                AdapterConfig adapterConfig = JsonConvert.DeserializeObject<AdapterConfig>(JsonConvert.SerializeObject(ehriConfig));

                // A null conversion result or an empty app name gives false with only a warning
                // and creates no adapter.
                if (adapterConfig != null && !string.IsNullOrEmpty(ehriAppName))
                {
                    try
                    {
                        _ehriAdapter = new EpicAdapterPlus(adapterConfig);
                        _ehriAdapter.Log += onLogMessage;
                        _ehriAdapter.ContextChange += OnContextChange;
                        _ehriAdapter.AsyncError += OnAsyncError;

                        _ehriAdapter.Initialize();
                        _ehriAppName = ehriAppName;
                        retVal = true;

                        VELRIVIALogger.GetInstance().Info(_moduleName, _className,
                            "EHRi adapter config entry for process: " + _ehriAppName);
                    }
                    catch (System.Reflection.ReflectionTypeLoadException e)
                    {
                        VELRIVIALogger.GetInstance().Error(_moduleName, _className,
                            "ReflectionTypeLoadException exception occurred while initializing EHRi adapter. Exception: " + e.ToString());

                        var loaderExceptions = new StringBuilder();
                        foreach(var le in e.LoaderExceptions)
                        {
                            loaderExceptions.AppendLine(string.Format("Type: '{0}'. Exception: '{1}'", le?.GetType(), le?.ToString()));
                        }
                        VELRIVIALogger.GetInstance().Error(_moduleName, _className,
                            string.Format("Loader exceptions: {0}", loaderExceptions.ToString()));

                        throw;
                    }
                    catch (System.TypeInitializationException e)
                    {
                        VELRIVIALogger.GetInstance().Error(_moduleName, _className,
                            "TypeInitializationException exception occurred while initializing EHRi adapter. Exception: " + e.ToString());

                        System.Reflection.ReflectionTypeLoadException ule = e.InnerException as System.Reflection.ReflectionTypeLoadException;
                        if (ule != null)
                        {
                            var loaderExceptions = new StringBuilder();
                            foreach (var le in ule.LoaderExceptions)
                            {
                                loaderExceptions.AppendLine(string.Format("Type: '{0}'. Exception: '{1}'", le?.GetType(), le?.ToString()));
                            }
                            VELRIVIALogger.GetInstance().Error(_moduleName, _className,
                                string.Format("Loader exceptions: {0}", loaderExceptions.ToString()));
                        }
                        throw;
                    }
                    finally
                    {
                        // An adapter whose setup failed is unhooked and dropped, so it raises no
                        // events into this instance after the fallback or a later one replaces it.
                        if (!retVal && _ehriAdapter != null)
                        {
                            _ehriAdapter.Log -= onLogMessage;
                            _ehriAdapter.ContextChange -= OnContextChange;
                            _ehriAdapter.AsyncError -= OnAsyncError;
                            _ehriAdapter = null;
                        }
                    }
                }
                else
                {
                    VELRIVIALogger.GetInstance().Warn(_moduleName, _className,
                        "Invalid EHRi adapter config entry provided");
                }
            }

            return retVal;
        }

        /// <summary>
        /// This function creates an adapter ehri adapter config object. 
        /// based on the new EHRiSettings object
        /// </summary>
        /// <param name="ehriSettings">New EHRiSettings object defined in ApplicationInspector.cs</param>
        /// <returns>adapter ehri adapter config object</returns>
        private dynamic createJsonEhriConfig(EHRiAdapterConfig ehriSettings)
        {
            using (VELRIVIATracer t = new VELRIVIATracer(_moduleName, _className))
            {
                if (ehriSettings == null)
                {
                    VELRIVIALogger.GetInstance().Info(_moduleName, _className,
                        "EHRi settings object is null, unable to create adapter config");
                    return null;
                }

                if (string.IsNullOrEmpty(ehriSettings.AdapterName))
                {
                    VELRIVIALogger.GetInstance().Info(_moduleName, _className,
                        "EHRi Adapter Name is not set, unable to create adapter config");
                    return null;
                }

                if (string.IsNullOrEmpty(ehriSettings.ServiceDescriptor))
                {
                    VELRIVIALogger.GetInstance().Info(_moduleName, _className,
                        "EHRi Service Descriptor is not set, unable to create adapter config");
                    return null;
                }
                else
                {
                    //adapter config expects config parameters to neer nested under Setup
                    var ehriConfigJsonObject = new AdapterConfig() //converting this to object and returning it for {...} (not {PCC : {...}}
                    {
                        AdapterName = ehriSettings.AdapterName,
                        Setup = new { ehriSettings.ServiceDescriptor, ehriSettings.EnvironmentID }
                    };

                    var jsonObj = JsonConvert.SerializeObject(ehriConfigJsonObject);
                    return JsonConvert.DeserializeObject<dynamic>(jsonObj);
                }
            }
        }

        /// <summary>
        /// This function initialized an EHRi adapter instanve 
        /// based on the new EHRiSettings object
        /// </summary>
        /// <param name="ehriSettings">New EHRiSettings object defined in ApplicationInspector.cs</param>
        private bool initializeEHRi(EHRiAdapterConfig ehriSettings)
        {
            using (VELRIVIATracer t = new VELRIVIATracer(_moduleName, _className))
            {
                try
                {
                    if (ehriSettings == null)
                    {
                        VELRIVIALogger.GetInstance().Error(_moduleName, _className,
                            "EHRi settings object is null, unable to use it to initialize EHRi");
                        return false;
                    }

                    VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, false,
                        "EHRi settings- AdapterName: '{0}' EnvironmentID: '{1}' ServiceDescriptor: '{2}'",
                        ehriSettings.AdapterName, ehriSettings.EnvironmentID, ehriSettings.ServiceDescriptor);

                    // The app name is the configured adapter name, which may be the generic start
                    // name until a process is found.
                    var ehriAppName = ehriSettings.AdapterName;

                    //use this to inspect EHRiSettings
                    ehriSettings.InspectProperties();

                    var config = createJsonEhriConfig(ehriSettings);

                    return TryInitializeEHRiAdapter(config, ehriAppName);
                }
                catch (Exception excep)
                {
                    VELRIVIALogger.GetInstance().Error(_moduleName, _className,
                        "Exception occurred while trying to initialize EHRi using EHRi Settings object: " + excep.ToString());
                }
            }
            return false;
        }

        /// <summary>
        /// Logs VersionInfo.Version and VersionInfo.LogInfo from the rules and returns true when
        /// VersionInfo exists. A missing section comes back as null through the serialize round
        /// trip and gives false. Parse errors are logged and also give false.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806")]
        protected bool LogVersionInfo(string pccData)
        {
            bool retVal = false;
            try
            {
                if (!string.IsNullOrEmpty(pccData))
                {
                    var pccJson = JsonConvert.DeserializeObject<dynamic>(pccData);
                    var s = JsonConvert.DeserializeObject<dynamic>(JsonConvert.SerializeObject(pccJson.VersionInfo));
                    if (s != null)
                    {
                        string pccVersion = s.Version;
                        string logInfo = s.LogInfo;
                        retVal = true;

                        VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, false,
                        "PCC file version: '{0}', info: '{1}'", pccVersion, logInfo);
                    }
                    else
                    {
                        VELRIVIALogger.GetInstance().Info(_moduleName, _className, 
                            "Version information not found in PCC configuration file");
                    }
                }
                else
                {
                    VELRIVIALogger.GetInstance().Warn(_moduleName, _className,
                        "Cannot get PCC version info, Null or empty PCC configuration data");
                }
            }
            catch (Exception excep)
            {
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className,
                    "Caught exception while logging version info of PCC JSON file: '{0}'", excep.ToString());
            }

            return retVal;
        }

        /// <summary>
        /// Accepts rules that contain a PCC object with an EHRs entry. An empty EHRs array passes,
        /// which is why _emptyPCConfig has the same shape. A missing PCC or EHRs serializes as
        /// "null", deserializes back to null and gives false. Invalid JSON throws inside the try
        /// and gives false.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806")]
        private bool IsValidPCCdata(string appInspectorRules)
        {
            bool retVal = false;
            try
            {
                if (!string.IsNullOrEmpty(appInspectorRules))
                {
                    var json = JsonConvert.DeserializeObject<dynamic>(appInspectorRules);
                    PCCConfig config = JsonConvert.DeserializeObject<PCCConfig>(JsonConvert.SerializeObject(json.PCC)); //this converts json to non-dynamic object (easier to handle)
                    if (config != null)
                    {
                         VELRIVIALogger.GetInstance().Info(_moduleName, _className, "PCC entry found in configuration data ");
                        //check if PCC is valid and contains actual EHR entries in JSON
                        EHRs[] ehrEntries = JsonConvert.DeserializeObject<EHRs[]>(JsonConvert.SerializeObject(json.PCC.EHRs)); //this converts json to non-dynamic object (easier to handle)
                        if (ehrEntries != null)
                        {
                            VELRIVIALogger.GetInstance().Info(_moduleName, _className, "PCC.EHRs entry found in configuration data ");
                            retVal = true;
                        }
                        else
                        {
                            VELRIVIALogger.GetInstance().Error(_moduleName, _className, "PCC.EHRs entry not found in configuration data ");
                        }
                    }
                    else
                    {
                        VELRIVIALogger.GetInstance().Error(_moduleName, _className, "PCC entry not found in configuration data");
                    }
                }
                else
                {
                    VELRIVIALogger.GetInstance().Info(_moduleName, _className,
                        "Cannot validate PCC data, Null or empty appInspectorRules");
                }
            }
            catch (Exception excep)
            {
                VELRIVIALogger.GetInstance().Error(_moduleName, _className,
                    "Caught exception while validating PCC data in JSON: " + excep.ToString());
            }
            return retVal;
        }

        /// <summary>
        /// Reads the EHRiConfig section of the comment-stripped rules and passes its adapter config
        /// and process name to TryInitializeEHRiAdapter. A missing section gives false with an
        /// error log. Exceptions are logged and give false, so InitializeEx can continue without
        /// EHRi.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806")]
        private bool initializeEHRi(string appInspectorRules)
        {
            using (VELRIVIATracer t = new VELRIVIATracer(_moduleName, _className))
            {
                try
                {
                    var json = JsonConvert.DeserializeObject<dynamic>(appInspectorRules);
                    EHRiConfig config = JsonConvert.DeserializeObject<EHRiConfig>(JsonConvert.SerializeObject(json.EHRiConfig));

                    if (config != null)
                    {
                        VELRIVIALogger.GetInstance().InfoFormat(_moduleName, _className, 
                            "EHRi entry in JSON configuration data ");

                        return TryInitializeEHRiAdapter(config.AdapterConfig, config.EHRiProcessName);
                    }
                    else
                    {
                        VELRIVIALogger.GetInstance().Error(_moduleName, _className,
                            "No EHRi entry found in JSON configuration data");
                    }
                }
                catch (Exception excep)
                {
                    VELRIVIALogger.GetInstance().Error(_moduleName, _className,
                        "Exception trying to initialize EHRi using appInspectorRules: " + excep.ToString());
                }
            }
            return false;
        }

        /// <summary>
        /// Forwards each adapter log event to the class logger as JSON.
        /// </summary>
        private void onLogMessage(object sender, AdapterLogEventArgs e)
        {
            VELRIVIALogger.GetInstance().Info(_moduleName, _className, "EHRi: " + JsonConvert.SerializeObject(e), true);
        }

        /// <summary>
        /// Along with the internal setter, this is what turns EHRi on. While it is disabled, the
        /// first context carrying a patient or a visit sets the enabled flag, the initialized flag
        /// and the message-box gate together. Contexts with neither only log a line. The rest of
        /// the handler only logs the MRN, names and visit ID and changes no result fields.
        /// </summary>
        private void OnContextChange(object sender, EhrContextEventArgs e)
        {
            var er = e.Context;

            if (_ehriEnabled == false)
            {
                if(er.Patient != null)
                { 
                _showEhriAdapterInitializationException = _isEHRiInitialized = _ehriEnabled = true;
                VELRIVIALogger.GetInstance().Info(_moduleName, _className, "Got Patient data EHRi module ENABLED!");
                }

                else if(er.Visit != null)
                { 
                _showEhriAdapterInitializationException = _isEHRiInitialized = _ehriEnabled = true;
                VELRIVIALogger.GetInstance().Info(_moduleName, _className, "Got Visit data EHRi module ENABLED!");
                }

            }

            if (er.Patient == null && er.Visit == null)
            {
                VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className,
                    "EHRi context change: NULL data");
                return;
            }

            if (er.Patient != null)
            {
                VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className,
                    true, "EHRi context change: MRN({0})", er.Patient.PatientId);

                if (er.Patient.Name != null)
                {
                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, true,
                        "EHRi context change: Patient name ({0} {1})", er.Patient.Name.First, er.Patient.Name.Last);
                }
                else
                {
                    VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, false,
                        "EHRi context change: Patient name is NULL");
                }
            }

            if (er.Visit != null)
            {
                VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className,
                    true, "EHRi context change: Visit ID({0})", er.Visit.VisitId);
            }
            else
            {
                VELRIVIALogger.GetInstance().TraceFormat(_moduleName, _className, false,
                    "EHRi context change: Visit info is NULL");
            }
        }

        /// <summary>
        /// An EhriAdapterInitializationException turns off both the enabled and initialized flags,
        /// which stops the EHRi path until a later context change turns it back on. The message box
        /// shows only while the gate is armed, so repeated failures show it once per enable cycle.
        /// Other errors are only logged, and the adapter reference is kept.
        /// </summary>
        private void OnAsyncError(object sender, AdapterErrorEventArgs e)
        {
            try
            {
                var error = e.Exception;
                if (error != null)
                {
                    if (error is EhriAdapterInitializationException)
                    {
                        VELRIVIALogger.GetInstance().Error(_moduleName, _className,
                            "EHRi Initialization failed, setting isEHRiInitialized to false. Async Error: " + error.ToString());
                        _ehriEnabled = _isEHRiInitialized = false;
                        
                        if(_showEhriAdapterInitializationException)
                        {
                            _showEhriAdapterInitializationException = false;
                            MessageBox.Show(error.Message,
                              "Dragon Medical Advisor", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                              MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        }
                    }
                    else
                    {
                        VELRIVIALogger.GetInstance().Warn(_moduleName, _className,
                           "EHRi Async error occurred. Error: " + error.ToString());
                    }
                }
            }
            catch (Exception excep)
            {
                VELRIVIALogger.GetInstance().Warn(_moduleName, _className,
                    "Exception occurred in OnAsyncError. Error: " + excep.Message);
            }
        }

        /// <summary>
        /// Reads the Release value from the 32-bit registry view of the local machine. A missing
        /// key or value returns false, as does a release number below the constant.
        /// </summary>
        private static bool IsDotNet4_6OrLaterVersionInstalled()
        {
            const string subkey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\";

            using (var ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).
                OpenSubKey(subkey))
            {
                if (ndpKey != null)
                {
                    var releaseKey = ndpKey.GetValue("Release");
                    if (releaseKey != null)
                    {
                        const int minReleaseKey = 393295; //which is version 4.6 which we’ll require.
                        if ((int)releaseKey >= minReleaseKey)
                            return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Delegates to the automation inspector, which exists after the first InitializeEx call.
        /// Before that it returns false with a null result. Both COM and other exceptions are
        /// logged and rethrown to the caller.
        /// </summary>
        public bool GetRegExResult(string fieldNode, string text, out string resultStr)
        {
            bool ret = false;
            resultStr = null;

            if (_uiAutomationInspector != null)
            {
                try
                {
                    ret = _uiAutomationInspector.GetRegExResult(fieldNode, text, out resultStr);
                }
                catch (COMException excep)
                {
                    VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className,
                        "Could not get RegEx result COM Error: '{0}'", excep.ToString());
                    throw;
                }
                catch (Exception excep)
                {
                    VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className,
                        "Could not get RegEx result Error: '{0}'", excep.ToString());
                    throw;
                }
            }

            return ret;
        }
        /// <summary>
        /// Instance field initializer, so it is set before any constructor or InitializeEx runs. It
        /// joins into a rules document with a PCC object holding an empty EHRs array, which passes
        /// the IsValidPCCdata shape check and gives the inspector rules with no EHR entries.
        /// </summary>
        private string _emptyPCConfig = string.Join(Environment.NewLine,
            new string[]{
        "{",
        "  \"PCC\": {",
        "    \"EHRs\": [",
        "    ]",
        "  }",
        "}"
        });
        #endregion
    }
}
