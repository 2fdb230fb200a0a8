/*
 * Checks that a VELRIVIA.config beside the assemblies overrides what the caller passes. The test
 * copies the build output into a temporary folder and adds rules, a context file and the config
 * there. It then runs Runner in a new application domain based on that folder, so that config is
 * the one read, and gets its results back as one pipe-joined string.
 */
using System;
using System.IO;
using Xunit;

namespace VELRIVIA.BLL.ClientServices.Tests
{
    public class LocalConfigTests
    {
        /// <summary>Runs in an application domain whose folder holds VELRIVIA.config beside the assemblies.</summary>
        public class Runner : MarshalByRefObject
        {
            /// <summary>
            /// Returns the MRN that the active rules find in "MRN: 42", both EHRi flags and the two
            /// retry settings in milliseconds, joined with |.
            /// </summary>
            public string Run(string callerRules)
            {
                var inspector = new ApplicationInspector();
                inspector.InitializeEx(new ApplicationInspectorConfig { AppInspectorRules = callerRules });
                string mrn;
                inspector.GetRegExResult("PCC.EHRs[0].paths.MRN", "MRN: 42", out mrn);
                return string.Join("|", mrn, inspector.EHRiInitialized, inspector.EhriEnabled,
                    ClientServicesConfig.EHRiMaxPCRetryDuration.TotalMilliseconds, ClientServicesConfig.EHRiPCRetryInterval.TotalMilliseconds);
            }
        }

        [Fact]
        public void LocalConfigFileReplacesTheCallersRulesAndEHRiSettings()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            // The new domain loads the test and product assemblies from this folder, so they are
            // copied beside the config file.
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            File.WriteAllText(Path.Combine(dir, "rules.json"), ApplicationInspectorTests.Rules("another-ehr"));
            ApplicationInspectorTests.WriteContext(Path.Combine(dir, "context.json"), @"{ ""Patient"": { ""PatientId"": ""1"" } }");
            File.WriteAllText(Path.Combine(dir, "VELRIVIA.config"), @"<?xml version=""1.0""?>
<configuration><appSettings>
  <add key=""UseLocalAppInspRuleAndEHRiConfigFile"" value=""true"" />
  <add key=""AppInspRuleAndEHRiConfigFilePath"" value=""" + Path.Combine(dir, "rules.json") + @""" />
  <add key=""EHRiAdapterName"" value=""ehrchart"" />
  <add key=""EHRiEDServiceDescriptor"" value=""" + Path.Combine(dir, "context.json") + @""" />
  <add key=""EHRiEnvironmentID"" value=""test"" />
  <add key=""EHRiMaxPCRetryDuration"" value=""100"" />
  <add key=""EHRiPCRetryInterval"" value=""300"" />
</appSettings></configuration>");

            AppDomain domain = AppDomain.CreateDomain("local config", null, new AppDomainSetup { ApplicationBase = dir });
            try
            {
                var runner = (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
                // The caller's MRN pattern needs "Patient" and cannot match "MRN: 42", so getting
                // 42 shows that rules.json replaced it.
                string callerRules = @"{ ""PCC"": { ""EHRs"": [ { ""appinfo"": { ""process"": ""x"" }, ""paths"": { ""MRN"": ""Patient (\\d+)"" } } ] } }";

                // The retry interval comes back as 100, not the configured 300, so it is expected
                // to be limited to the maximum retry duration.
                Assert.Equal("42|True|True|100|100", runner.Run(callerRules));
            }
            finally
            {
                // Unloading first releases the assemblies the domain loaded from dir, so the
                // folder can then be deleted.
                AppDomain.Unload(domain);
                Directory.Delete(dir, true);
            }
        }
    }
}
