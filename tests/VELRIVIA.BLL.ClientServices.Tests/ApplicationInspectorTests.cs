/*
 * Exercises ApplicationInspector end to end. Each test builds a rules document with Rules and may
 * write an EHRi context file with WriteContext. It then shows a real window, either in this
 * process with ShowWindow or in a child process named like an EHR with StartEhr, inspects it and
 * checks ApplicationDetails. Window text is matched with the rules' regular expressions, while
 * EHRi tests read patient data from the JSON context file given as the adapter's
 * ServiceDescriptor. Each test instance owns one temporary folder, and Dispose closes the window,
 * stops any EHR process and removes the folder.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using VELRIVIA.BLL.ClientServices;
using Xunit;

namespace VELRIVIA.BLL.ClientServices.Tests
{
    public class ApplicationInspectorTests : IDisposable
    {
        /// <summary>
        /// The test host's own process name; putting it into the rules makes windows shown by
        /// ShowWindow count as a known EHR.
        /// </summary>
        static readonly string Self = Process.GetCurrentProcess().ProcessName;
        /// <summary>
        /// A fresh folder for each test instance, since xUnit builds a new instance for every test;
        /// it holds the copied runtime, the compiled EHR program and the context files.
        /// </summary>
        readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        Form _window;
        Process _ehr;

        public void Dispose()
        {
            _window?.Dispose();
            // The EHR process is stopped and awaited before the folder is deleted, so nothing
            // still runs from the runtime copy inside it.
            if (_ehr != null) { _ehr.Kill(); _ehr.WaitForExit(); }
            Directory.Delete(_dir, true);
        }

        internal static string Rules(string process) => @"{
            // rules with comments
            ""VersionInfo"": { ""Version"": ""1.2"", ""LogInfo"": ""test"" },
            ""PCC"": { ""EHRs"": [ /* one known EHR */ { ""appinfo"": { ""process"": """ + process + @""" },
              ""paths"": { ""MRN"": ""MRN: (\\w+)"", ""VisitID"": ""Visit: ([\\w-]+)"", ""Facility"": ""Facility: (\\w+)"",
                           ""PatientFirstName"": ""Patient: \\w+, (\\w+)"", ""PatientLastName"": ""Patient: (\\w+),"" } } ] } }";

        internal static void WriteContext(string path, string json)
        {
            // Writing to a .new file and then replacing or moving it means a reader polling the
            // context file, as in the waiting test, sees either the whole old JSON or the whole
            // new JSON, never a partial write.
            File.WriteAllText(path + ".new", json);
            if (File.Exists(path)) File.Replace(path + ".new", path, null); else File.Move(path + ".new", path);
        }

        /// <summary>
        /// PatientId carries spaces around 555, yet the EHRi tests expect MRN "555", so the
        /// inspector is expected to trim it.
        /// </summary>
        const string FullContext = @"{ ""Patient"": { ""PatientId"": "" 555 "", ""Name"": { ""First"": ""Ann"", ""Last"": ""Lee"" } },
                                       ""Visit"": { ""VisitId"": ""V1"" }, ""Author"": { ""UserId"": ""drsmith"" } }";

        IntPtr ShowWindow(string title)
        {
            _window = new Form { Text = title };
            _window.Show();
            // Pumps the message loop for about 200 ms so the form is created and its title is set
            // before the handle is read.
            for (int i = 0; i < 10; i++) { Application.DoEvents(); Thread.Sleep(20); }
            return _window.Handle;
        }

        /// <summary>
        /// Starts an EHR: a small program compiled here that shows a window, run by a copy of the
        /// mono runtime that bears the EHR's process name.
        /// </summary>
        IntPtr StartEhr(string processName)
        {
            // The runtime is copied under the EHR's name so that the started process reports
            // processName as its process name, which is what rules and EHRi adapters match
            // against.
            string exe = Path.Combine(_dir, "ehr.exe"), runtime = Path.Combine(_dir, processName);
            File.Copy("/usr/bin/mono-sgen", runtime);
            Process.Start("chmod", "+x \"" + runtime + "\"").WaitForExit();
            var parameters = new CompilerParameters(new[] { "System.dll", "System.Windows.Forms.dll", "System.Drawing.dll" }, exe) { GenerateExecutable = true };
            // The compiled program shows a form, prints its handle on stdout and then blocks
            // reading stdin, so its window stays alive until Dispose kills the process.
            CompilerResults compiled = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(parameters,
                "class P { static void Main() { var f = new System.Windows.Forms.Form { Text = \"EHR\" }; f.Show();" +
                " System.Windows.Forms.Application.DoEvents(); System.Console.WriteLine(f.Handle); System.Console.In.ReadLine(); } }");
            Assert.Empty(compiled.Errors);
            _ehr = Process.Start(new ProcessStartInfo(runtime, "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
            // ReadLine waits until the child has printed its handle, so the window exists when
            // this returns.
            return new IntPtr(long.Parse(_ehr.StandardOutput.ReadLine()));
        }

        ApplicationInspector InitializeWithEHRi(string adapterName, string contextFile)
        {
            // The context file must exist before InitializeEx, because the adapter is pointed at
            // this file as its ServiceDescriptor.
            WriteContext(contextFile, FullContext);
            var inspector = new ApplicationInspector();
            // The rules name another-ehr, so no rule matches the EHR windows, and any patient data
            // found for them must come from EHRi.
            Assert.True(inspector.InitializeEx(new ApplicationInspectorConfig
            {
                AppInspectorRules = Rules("another-ehr"),
                EHRiSettings = new EHRiAdapterConfig { AdapterName = adapterName, ServiceDescriptor = contextFile, EnvironmentID = "test" }
            }));
            return inspector;
        }

        [Fact]
        public void RulesWithCommentsGivePatientFieldsFromTheWindowText()
        {
            var inspector = new ApplicationInspector();
            // Only rules are given, so the window-text inspector starts and EHRi does not.
            Assert.True(inspector.InitializeEx(new ApplicationInspectorConfig { AppInspectorRules = Rules(Self) }));
            Assert.True(inspector.AppInspectorInitialized);
            Assert.False(inspector.EHRiInitialized);

            // Traced through the rules: MRN: (\w+) yields 4711, and Visit: ([\w-]+) yields V-9
            // because the hyphen is inside the character class. Facility: (\w+) yields North.
            inspector.InspectApplication(ShowWindow("Chart - MRN: 4711 Visit: V-9 Facility: North Patient: Lee, Ann"));

            ApplicationDetails details = inspector.ApplicationDetails;
            Assert.True(details.IsKnownEMR);
            Assert.False(details.SupportsEHRi);
            Assert.Equal(Self, details.ProcessName);
            Assert.Equal("4711", details.PatientContext.MRN);
            Assert.Equal("V-9", details.PatientContext.VisitID);
            Assert.Equal("North", details.PatientContext.Facility);
            Assert.Equal("Ann", details.PatientContext.PatientFirstName);
            Assert.Equal("Lee", details.PatientContext.PatientLastName);
            // DocumentSource is expected to be the process name and the window class name joined
            // by ::.
            Assert.Equal(Self + "::" + inspector.WindowDetails.ClassName, details.PatientContext.DocumentSource);

            string result;
            // GetRegExResult takes a JSON path into the rules and runs that pattern over the text
            // passed in, not over the window's text; when nothing matches it returns false.
            Assert.True(inspector.GetRegExResult("PCC.EHRs[0].paths.VisitID", "Visit: A-1 today", out result));
            Assert.Equal("A-1", result);
            Assert.False(inspector.GetRegExResult("PCC.EHRs[0].paths.MRN", "no number", out result));
        }

        [Fact]
        public void InvalidRulesFallBackToEmptyRulesAndNullConfigFails()
        {
            var inspector = new ApplicationInspector();
            // These rules lack PCC.EHRs, which the automation inspector rejects. InitializeEx is
            // still expected to succeed, but it should recognise no EHR and give no MRN even
            // though the title contains one.
            Assert.True(inspector.InitializeEx(new ApplicationInspectorConfig { AppInspectorRules = @"{ ""PCC"": { ""Apps"": [] } }" }));
            Assert.True(inspector.AppInspectorInitialized);

            inspector.InspectApplication(ShowWindow("MRN: 4711"));
            Assert.False(inspector.ApplicationDetails.IsKnownEMR);
            Assert.Null(inspector.ApplicationDetails.PatientContext.MRN);

            // A null config is expected to fail and to clear the initialized flag left by the
            // earlier call.
            Assert.False(inspector.InitializeEx(null));
            Assert.False(inspector.AppInspectorInitialized);
        }

        [Fact]
        public void EHRiContextGivesPatientVisitAndAuthorAndMrnOnlyContextIsWaitedOn()
        {
            string contextFile = Path.Combine(_dir, "context.json");
            ApplicationInspector inspector = InitializeWithEHRi("ehrchart", contextFile);
            Assert.True(inspector.EHRiInitialized);
            Assert.True(inspector.EhriEnabled);

            // The context file's patient is expected for this window although the rules do not
            // name ehrchart, so these values come from EHRi.
            IntPtr hWnd = StartEhr("ehrchart");
            inspector.InspectApplication(hWnd);
            ApplicationDetails details = inspector.ApplicationDetails;
            Assert.True(details.SupportsEHRi);
            Assert.True(details.IsKnownEMR);
            Assert.Equal("555", details.PatientContext.MRN);
            Assert.Equal("V1", details.PatientContext.VisitID);
            Assert.Equal("Ann", details.PatientContext.PatientFirstName);
            Assert.Equal("Lee", details.PatientContext.PatientLastName);
            Assert.Equal("drsmith", details.PatientContext.Author);

            // Leaves a context with only a PatientId, and a second thread writes the full context
            // 400 ms later with MRN 777 and visit V2. VisitID V2 can only be seen if
            // InspectApplication kept reading after it found the MRN-only context, so this checks
            // that wait.
            WriteContext(contextFile, @"{ ""Patient"": { ""PatientId"": ""777"" } }");
            var later = new Thread(() =>
            {
                Thread.Sleep(400);
                WriteContext(contextFile, FullContext.Replace("555", "777").Replace("V1", "V2"));
            });
            later.Start();
            inspector.InspectApplication(hWnd);
            // Join makes sure the writer thread has finished with the context file before the
            // assertions run and before Dispose deletes the folder.
            later.Join();
            Assert.Equal("777", inspector.ApplicationDetails.PatientContext.MRN);
            Assert.Equal("V2", inspector.ApplicationDetails.PatientContext.VisitID);
        }

        [Fact]
        public void RulesEHRiConfigStartsEHRiWhenNoSettingsAreGiven()
        {
            string contextFile = Path.Combine(_dir, "context.json");
            WriteContext(contextFile, FullContext);
            // TrimEnd removes only the root's closing brace, because a space comes before it, so
            // EHRiConfig becomes a top-level sibling of PCC; JsonConvert.ToString quotes and
            // escapes the file path.
            string rules = Rules("another-ehr").TrimEnd('}') + @", ""EHRiConfig"": { ""EHRiProcessName"": ""ehrchart"",
                ""AdapterConfig"": { ""AdapterName"": ""ehrchart"", ""Setup"": { ""ServiceDescriptor"": " + JsonConvert.ToString(contextFile) + @" } } } }";
            var inspector = new ApplicationInspector();

            // No EHRiSettings are passed, so EHRi is expected to start from the EHRiConfig section
            // of the rules alone.
            Assert.True(inspector.InitializeEx(new ApplicationInspectorConfig { AppInspectorRules = rules }));
            Assert.True(inspector.EHRiInitialized);
            Assert.True(inspector.EhriEnabled);
        }

        [Fact]
        public void GenericStartNameDelaysEHRiUntilAMatchingProcessWindowIsInspected()
        {
            // The adapter name differs from the process name used below, and EHRi is expected not
            // to start at initialization.
            ApplicationInspector inspector = InitializeWithEHRi("Epic", Path.Combine(_dir, "context.json"));
            Assert.False(inspector.EHRiInitialized);

            // Inspecting a window of a process whose name extends the adapter name is expected to
            // start EHRi and read the context file.
            inspector.InspectApplication(StartEhr("epic2017"));

            Assert.True(inspector.EHRiInitialized);
            Assert.True(inspector.ApplicationDetails.SupportsEHRi);
            Assert.Equal("555", inspector.ApplicationDetails.PatientContext.MRN);
        }

        [Fact]
        public void EHRiAdapterConfigValidation()
        {
            // A name and a descriptor are required; a whitespace-only descriptor and a name with a
            // trailing space are both expected to be rejected.
            Assert.True(new EHRiAdapterConfig { AdapterName = "ehr", ServiceDescriptor = "file" }.InspectProperties());
            Assert.False(new EHRiAdapterConfig { AdapterName = "ehr", ServiceDescriptor = " " }.InspectProperties());
            Assert.False(new EHRiAdapterConfig { AdapterName = "ehr ", ServiceDescriptor = "file" }.InspectProperties());
        }

        [Fact]
        public void PhiIsNotLoggedUnlessTheSettingTurnsItOn()
        {
            // PHI logging is expected to be on exactly when VELRIVIA_LOG_PHI is the string "true";
            // any other value, or no variable at all, means off.
            Assert.Equal(Environment.GetEnvironmentVariable("VELRIVIA_LOG_PHI") == "true", LoggerDetails.IsPHIBeingLogged());
        }
    }
}
