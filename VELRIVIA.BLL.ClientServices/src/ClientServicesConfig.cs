/*
 * Loads a fixed set of settings once from a VELRIVIA.config file in the executing assembly's
 * folder and exposes them through read-only static properties. The static constructor runs before
 * any member is first used. It opens the file as a mapped exe configuration, copies each
 * appSettings key into a private field, and logs missing or unparsable values at Info level. The
 * two retry timings fall back to their defaults, and the interval is clamped so it never exceeds
 * the duration. Any exception is logged and swallowed, so the properties then return whatever the
 * fields held at the point of failure.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using VELRIVIACommon;

namespace VELRIVIA.BLL.ClientServices
{
    internal static class ClientServicesConfig
    {
        #region Private Data Members

        /// <summary>
        /// These two values only label this class's entries in every logger call below.
        /// </summary>
        private static string _moduleName = "VELRIVIA.BLL.ClientServices.dll";
        private static string _className = "ClientServicesConfig";

        /// <summary>
        /// Stays false unless the file holds a parsable true, because a failed Boolean.TryParse
        /// also writes false.
        /// </summary>
        private static bool _useLocalAppInspRuleAndEHRiConfigFile;
        private static string _appInspRuleAndEHRiConfigFilePath;
        private static string _eHRiAdapterName;
        private static string _eHRiEDServiceDescriptor;
        private static string _eHRiEnvironmentID;
        /// <summary>
        /// Defaults in milliseconds, which the constructor writes back after a bad value because
        /// int.TryParse has already overwritten the field.
        /// </summary>
        private static int _eHRiMaxPCRetryDuration = 2000;
        private static int _eHRiPCRetryInterval = 200;

        #endregion

        #region Public Properties

        public static bool UseLocalAppInspRuleAndEHRiConfigFile
        {
            get { return _useLocalAppInspRuleAndEHRiConfigFile; }
        }

        public static string AppInspRuleAndEHRiConfigFilePath
        {
            get { return _appInspRuleAndEHRiConfigFilePath; }
        }

        public static string EHRiAdapterName
        {
            get { return _eHRiAdapterName; }
        }

        public static string EHRiEDServiceDescriptor
        {
            get { return _eHRiEDServiceDescriptor; }
        }

        public static string EHRiEnvironmentID
        {
            get { return _eHRiEnvironmentID; }
        }

        /// <summary>
        /// Converts the stored millisecond count on each read, so the default 2000 yields a
        /// two-second TimeSpan.
        /// </summary>
        public static TimeSpan EHRiMaxPCRetryDuration
        {
            get { return TimeSpan.FromMilliseconds(_eHRiMaxPCRetryDuration); }
        }

        public static TimeSpan EHRiPCRetryInterval
        {
            get { return TimeSpan.FromMilliseconds(_eHRiPCRetryInterval); }
        }

        #endregion

        #region Static Constructor

        static ClientServicesConfig()
        {
            try
            {
                // The path comes from the assembly's Location directory, not the process working
                // directory, so the file must sit beside this DLL.
                string velriviaConfigFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "VELRIVIA.config");
                if (File.Exists(velriviaConfigFile))
                {
                    ExeConfigurationFileMap executeConfigurationMap = new ExeConfigurationFileMap { ExeConfigFilename = velriviaConfigFile };
                    // ConfigurationUserLevel.None opens only the mapped file, with no roaming or
                    // local user file merged in.
                    Configuration velriviaConfiguration = ConfigurationManager.OpenMappedExeConfiguration(executeConfigurationMap, ConfigurationUserLevel.None);

                    if (velriviaConfiguration.AppSettings.Settings.AllKeys.Contains("UseLocalAppInspRuleAndEHRiConfigFile"))
                    {
                        string useLocalAppInspRuleAndEHRiConfigFile = velriviaConfiguration.AppSettings.Settings["UseLocalAppInspRuleAndEHRiConfigFile"].Value;
                        // Empty text or anything other than true or false, in any letter case, is
                        // logged, and the field is left false.
                        if (string.IsNullOrWhiteSpace(useLocalAppInspRuleAndEHRiConfigFile) ||
                            !Boolean.TryParse(useLocalAppInspRuleAndEHRiConfigFile, out _useLocalAppInspRuleAndEHRiConfigFile))
                        {
                            VELRIVIALogger.GetInstance().Info(_moduleName, _className, "invalid value of key UseLocalAppInspRuleAndEHRiConfigFile");
                        }
                    }
                    else
                    {
                        VELRIVIALogger.GetInstance().Info(_moduleName, _className, "key UseLocalAppInspRuleAndEHRiConfigFile not found");
                    }


                    // The four string settings are copied verbatim, so an empty value stays empty,
                    // while an absent key leaves the field null without any log entry.
                    if (velriviaConfiguration.AppSettings.Settings.AllKeys.Contains("AppInspRuleAndEHRiConfigFilePath"))
                    {
                        _appInspRuleAndEHRiConfigFilePath = velriviaConfiguration.AppSettings.Settings["AppInspRuleAndEHRiConfigFilePath"].Value;
                    }
                    if (velriviaConfiguration.AppSettings.Settings.AllKeys.Contains("EHRiAdapterName"))
                    {
                        _eHRiAdapterName = velriviaConfiguration.AppSettings.Settings["EHRiAdapterName"].Value;
                    }
                    if (velriviaConfiguration.AppSettings.Settings.AllKeys.Contains("EHRiEDServiceDescriptor"))
                    {
                        _eHRiEDServiceDescriptor = velriviaConfiguration.AppSettings.Settings["EHRiEDServiceDescriptor"].Value;
                    }
                    if (velriviaConfiguration.AppSettings.Settings.AllKeys.Contains("EHRiEnvironmentID"))
                    {
                        _eHRiEnvironmentID = velriviaConfiguration.AppSettings.Settings["EHRiEnvironmentID"].Value;
                    }
                    if (velriviaConfiguration.AppSettings.Settings.AllKeys.Contains("EHRiMaxPCRetryDuration"))
                    {
                        string eHRiMaxPCRetryDuration = velriviaConfiguration.AppSettings.Settings["EHRiMaxPCRetryDuration"].Value;
                        // A negative number is rejected as well as text. For example, "abc" sets
                        // the field to 0 and "-5" sets it to -5, and both are then reset to 2000.
                        if (string.IsNullOrWhiteSpace(eHRiMaxPCRetryDuration) ||
                            !int.TryParse(eHRiMaxPCRetryDuration, out _eHRiMaxPCRetryDuration) || _eHRiMaxPCRetryDuration < 0)
                        {
                            _eHRiMaxPCRetryDuration = 2000;
                            VELRIVIALogger.GetInstance().Info(_moduleName, _className, "invalid value of key eHRiMaxPCRetryDuration using default value");
                        }
                    }
                    else
                    {
                        VELRIVIALogger.GetInstance().Info(_moduleName, _className, "key eHRiMaxPCRetryDuration not found");
                    }

                    if (velriviaConfiguration.AppSettings.Settings.AllKeys.Contains("EHRiPCRetryInterval"))
                    {
                        string eHRiPCRetryInterval = velriviaConfiguration.AppSettings.Settings["EHRiPCRetryInterval"].Value;
                        // Same rule as the duration: a bad or negative value is replaced by 200.
                        if (string.IsNullOrWhiteSpace(eHRiPCRetryInterval) ||
                            !int.TryParse(eHRiPCRetryInterval, out _eHRiPCRetryInterval) || _eHRiPCRetryInterval < 0)
                        {
                            _eHRiPCRetryInterval = 200;
                            VELRIVIALogger.GetInstance().Info(_moduleName, _className, "invalid value of key EHRiPCRetryInterval using default value");
                        }
                    }
                    else
                    {
                        VELRIVIALogger.GetInstance().Info(_moduleName, _className, "key EHRiPCRetryInterval not found");
                    }

                    // This runs after both values are final. For example, a duration of 100 and an
                    // interval of 200 leave an interval of 100, and a duration of 0 forces the
                    // interval to 0.
                    if (_eHRiMaxPCRetryDuration < _eHRiPCRetryInterval)
                    {
                        VELRIVIALogger.GetInstance().Info(_moduleName, _className, "setting  eHRiPCRetryInterval to eHRiMaxPCRetryDuration");
                        _eHRiPCRetryInterval = _eHRiMaxPCRetryDuration;
                    }

                }
                else
                {
                    // When the file is absent, every string property returns null, the flag is
                    // false, and the timings keep 2000 and 200.
                    VELRIVIALogger.GetInstance().Info(_moduleName, _className, "velrivia config file not found");
                }
            }
            catch (Exception ex)
            {
                // Catching here stops the static constructor from throwing, which would otherwise
                // make every later access to this class fail with TypeInitializationException.
                // Fields assigned before the exception keep their values.
                VELRIVIALogger.GetInstance().ErrorFormat(_moduleName, _className, "Caught exception while getting CheckForLocalAppInspRuleAndEHRiConfig: '{0}'", ex.ToString());
            }
        }

        #endregion
    }
}
