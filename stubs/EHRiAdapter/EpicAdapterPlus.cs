// Stand-in for the EHRi adapter library's adapter (cannot be had here). The EHR it talks to is a
// host program, so this adapter reads the current context from the JSON file that Setup's
// ServiceDescriptor names, e.g.
// { "Patient": { "PatientId": "123", "Name": { "First": "Ann", "Last": "Lee" } },
//   "Visit": { "VisitId": "V1" }, "Author": { "UserId": "dr" } }
// It raises ContextChange once at Initialize when the file holds a context, and whenever the file
// changes; a missing or unreadable file is reported through AsyncError.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Nuance.EHRi.Adapters.Epic
{
    public class EpicAdapterPlus : IEhrAdapter
    {
        private readonly AdapterConfig _config;
        private readonly string _contextFile;
        private FileSystemWatcher _watcher;

        public event EventHandler<AdapterLogEventArgs> Log;
        public event EventHandler<EhrContextEventArgs> ContextChange;
        public event EventHandler<AdapterErrorEventArgs> AsyncError;

        public EpicAdapterPlus(AdapterConfig config)
        {
            _config = config;
            JToken setup = config.Setup == null ? null : JToken.FromObject(config.Setup);
            _contextFile = setup == null ? null : (string)setup["ServiceDescriptor"];
        }

        public EhrContext ContextSnapshot
        {
            get
            {
                EhrContext context;
                return TryReadContext(out context) ? context : new EhrContext();
            }
        }

        public AdapterInfo Info
        {
            get
            {
                return new AdapterInfo { Process = Process.GetProcesses().FirstOrDefault(IsAdapterProcess) };
            }
        }

        private bool IsAdapterProcess(Process process)
        {
            try
            {
                return string.Equals(process.ProcessName, _config.AdapterName, StringComparison.OrdinalIgnoreCase);
            }
            catch (InvalidOperationException)
            {
                // The process exited after the list was taken.
                return false;
            }
        }

        public void Initialize()
        {
            Log?.Invoke(this, new AdapterLogEventArgs { Message = "Reading EHR context from " + _contextFile });
            EhrContext context;
            if (!TryReadContext(out context))
                return;
            if (!context.IsEmpty())
                ContextChange?.Invoke(this, new EhrContextEventArgs { Context = context });

            string path = Path.GetFullPath(_contextFile);
            _watcher = new FileSystemWatcher(Path.GetDirectoryName(path), Path.GetFileName(path));
            _watcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.FileName | NotifyFilters.Size;
            _watcher.Changed += OnFileChanged;
            _watcher.Created += OnFileChanged;
            _watcher.Renamed += OnFileChanged;
            _watcher.EnableRaisingEvents = true;
        }

        private void OnFileChanged(object sender, FileSystemEventArgs e)
        {
            EhrContext context;
            if (TryReadContext(out context))
                ContextChange?.Invoke(this, new EhrContextEventArgs { Context = context });
        }

        private bool TryReadContext(out EhrContext context)
        {
            context = null;
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    context = JsonConvert.DeserializeObject<EhrContext>(File.ReadAllText(_contextFile)) ?? new EhrContext();
                    return true;
                }
                catch (Exception) when (attempt < 3 && File.Exists(_contextFile))
                {
                    // The file may be in the middle of being written.
                    System.Threading.Thread.Sleep(50);
                }
                catch (Exception e)
                {
                    AsyncError?.Invoke(this, new AdapterErrorEventArgs
                    {
                        Exception = new EhriAdapterInitializationException("Cannot read the EHR context file '" + _contextFile + "'", e)
                    });
                    return false;
                }
            }
        }
    }
}
