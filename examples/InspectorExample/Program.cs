/*
 * Checks the inspector from start to end against a window of its own. It shows the form first,
 * then initializes the inspector and may wait for EHRi context. Only then does it inspect the
 * form's handle and print the details. The exit code is 2 for wrong usage, 1 when initialization
 * fails and 0 otherwise.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using VELRIVIA.BLL.ClientServices;

namespace InspectorExample
{
    /// <summary>
    /// Plays the dictation client: shows a window with the given text, initializes the application
    /// inspector from a rules file, inspects its own window and prints what the inspector found.
    /// Usage: InspectorExample.exe RULES-FILE "WINDOW TEXT"
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: InspectorExample.exe RULES-FILE \"WINDOW TEXT\"");
                return 2;
            }
            // A missing rules file throws here and ends the program with an unhandled exception
            // rather than an exit code.
            string rules = File.ReadAllText(args[0]);
            var window = new Form { Text = args[1] };
            window.Show();
            // Lets the form create and paint its window, since nothing runs Application.Run for
            // it.
            Application.DoEvents();

            var inspector = new ApplicationInspector();
            if (!inspector.InitializeEx(new ApplicationInspectorConfig { AppInspectorRules = rules }))
            {
                Console.Error.WriteLine("The application inspector did not initialize.");
                return 1;
            }

            // Where EHRi is initialized, wait for the adapter's first context.
            var waited = Stopwatch.StartNew();
            // Polls for at most ten seconds, pumping messages between 50 ms sleeps so the form
            // stays responsive. The loop is skipped when EHRi is not initialized, and inspection
            // goes on even if no context arrives.
            while (inspector.EHRiInitialized && !inspector.EhriEnabled && waited.Elapsed < TimeSpan.FromSeconds(10))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }

            inspector.InspectApplication(window.Handle);
            ApplicationDetails details = inspector.ApplicationDetails;
            Console.WriteLine("ProcessName: {0}", details.ProcessName);
            Console.WriteLine("IsKnownEMR: {0}", details.IsKnownEMR);
            Console.WriteLine("SupportsEHRi: {0}", details.SupportsEHRi);
            Console.WriteLine("MRN: {0}", details.PatientContext.MRN);
            Console.WriteLine("VisitID: {0}", details.PatientContext.VisitID);
            Console.WriteLine("Facility: {0}", details.PatientContext.Facility);
            Console.WriteLine("PatientFirstName: {0}", details.PatientContext.PatientFirstName);
            Console.WriteLine("PatientLastName: {0}", details.PatientContext.PatientLastName);
            Console.WriteLine("Author: {0}", details.PatientContext.Author);
            Console.WriteLine("DocumentSource: {0}", details.PatientContext.DocumentSource);
            Console.WriteLine("ClassName: {0}", inspector.WindowDetails.ClassName);
            window.Close();
            return 0;
        }
    }
}
