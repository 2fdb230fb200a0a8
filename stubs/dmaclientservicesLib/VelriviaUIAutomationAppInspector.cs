// Stand-in for dmaclientservicesLib's UI-automation application inspector (a native COM library
// that cannot be had here); compiled into the ClientServices assembly from stubs/.
// It reads a window's process and class name through Win32 and its text through user32, and
// takes the patient fields from the text with the rules' regular expressions. Rules format (README):
// { "PCC": { "EHRs": [ { "appinfo": { "process": "<process name>" },
//                        "paths": { "MRN": "<regex>", "VisitID": "<regex>", "Facility": "<regex>",
//                                   "PatientFirstName": "<regex>", "PatientLastName": "<regex>" } } ] } }
// A regular expression gives its first group, or the whole match when it has none.
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using VELRIVIA.BLL.ClientServices;

namespace dmaclientservicesLib
{
    internal class VelriviaUIAutomationAppInspector : IVelriviaUIAutomationAppInspector
    {
        [DllImport("user32", CharSet = CharSet.Ansi)]
        private static extern int GetWindowText(int hWnd, StringBuilder lpString, int nMaxCount);

        private JObject _rules;
        private JToken _entry;
        private string _text;

        public string ProcessName { get; private set; }
        public string ClassName { get; private set; }
        public string MRN { get; private set; }
        public string VisitID { get; private set; }
        public string Facility { get; private set; }
        public string PatientFirstName { get; private set; }
        public string PatientLastName { get; private set; }

        public void Initialize(string sRules)
        {
            JObject rules = JObject.Parse(sRules);
            if (!(rules.SelectToken("PCC.EHRs") is JArray))
                throw new ArgumentException("The rules have no PCC.EHRs list");
            _rules = rules;
        }

        public void InspectApplication(IntPtr hWnd, FieldType nFieldType)
        {
            int processId;
            var text = new StringBuilder(4096);
            Win32.GetWindowProcessID(hWnd.ToInt32(), out processId);
            GetWindowText(hWnd.ToInt32(), text, text.Capacity);

            ProcessName = processId == 0 ? string.Empty : Process.GetProcessById(processId).ProcessName;
            ClassName = Win32.GetClassName(hWnd.ToInt32());
            _text = text.ToString();
            _entry = _rules?.SelectToken("PCC.EHRs").FirstOrDefault(e => string.Equals(
                (string)e.SelectToken("appinfo.process"), ProcessName, StringComparison.OrdinalIgnoreCase));

            bool all = nFieldType == FieldType.FIELD_CATEGORY_ALL;
            if (all || nFieldType == FieldType.FIELD_MRN)
                MRN = Field("MRN");
            if (all || nFieldType == FieldType.FIELD_VISITOR_ID)
                VisitID = Field("VisitID");
            if (all)
                Facility = Field("Facility");
            if (all || nFieldType == FieldType.FIELD_PATIENT_NAME)
            {
                PatientFirstName = Field("PatientFirstName");
                PatientLastName = Field("PatientLastName");
            }
        }

        public bool IsKnownEMR()
        {
            return _entry != null;
        }

        public string PatientName
        {
            get { return string.Join(" ", new[] { PatientFirstName, PatientLastName }.Where(n => !string.IsNullOrEmpty(n))); }
        }

        /// <summary>
        /// fieldNode is the JSON path of a regular expression in the rules, e.g. PCC.EHRs[0].paths.MRN.
        /// </summary>
        public bool GetRegExResult(string fieldNode, string text, out string resultStr)
        {
            resultStr = Apply((string)_rules?.SelectToken(fieldNode), text);
            return resultStr != null;
        }

        private string Field(string name)
        {
            return _entry == null ? null : Apply((string)_entry.SelectToken("paths." + name), _text);
        }

        private static string Apply(string expression, string text)
        {
            if (string.IsNullOrEmpty(expression) || text == null)
                return null;
            Match match = Regex.Match(text, expression);
            if (!match.Success)
                return null;
            return (match.Groups.Count > 1 ? match.Groups[1] : match.Groups[0]).Value;
        }
    }
}
