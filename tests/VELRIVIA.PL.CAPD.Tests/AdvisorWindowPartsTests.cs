using System.Collections.Generic;
using System.Windows;
using VELRIVIA.BO.CAPD;
using VELRIVIACommon;
using Xunit;

namespace VELRIVIA.PL.CAPD.Tests
{
    // The WPF window itself runs on Windows only; these are the parts of it that run under Mono.
    public class AdvisorWindowPartsTests
    {
        [Fact]
        public void ScriptingHelperRaisesTheWindowCallbacksWithThePagesValuesConverted()
        {
            var helper = new ObjectForScriptingHelper();
            var raised = new List<string>();
            helper.eventApplicationState += state => raised.Add("app " + state);
            helper.eventRunAdvisorProcessingState += state => raised.Add("run " + state);
            helper.eventCompleteAdvisorProcessingState += state => raised.Add("complete " + state);
            helper.eventNumberOfAdvices += count => raised.Add("advices " + count);
            helper.eventCopyToClipBoard += text => raised.Add("clip " + text);
            helper.eventLog += (level, module, message, cls, method, line, phi) => raised.Add(string.Join(" ", "log", level, module, message, cls, method, line, phi));
            helper.eventSetWindowCharacteristics += (w, h, visible, horizontal, vertical) => raised.Add(string.Join(" ", "set", w, h, visible, horizontal, vertical));
            helper.eventResetWindowCharacteristics += () => raised.Add("reset");
            helper.eventAutoOpenVELRIVIAWindow += () => raised.Add("open");

            helper.applicationState("CAPD_ENABLED");
            helper.applicationState(4);
            helper.runAdvisorProcessingState("started");
            helper.completeAdvisorProcessingState(1);
            helper.numberOfAdvices(3.0);
            helper.copyToClipBoard("note");
            helper.log("error", "page", "failed", "Advisor", "run", 12.0, true);
            helper.setWindowCharacteristics(300, "120.5", true, "false", false);
            helper.resetWindowCharacteristics();
            helper.autoOpenVELRIVIAWindow();

            Assert.Equal(new[] { "app CAPD_ENABLED", "app CAPD_FAULT", "run STARTED", "complete FINISHED", "advices 3", "clip note",
                "log Error page failed Advisor run 12 True", "set 300 120.5 True False False", "reset", "open" }, raised);
        }

        [Fact]
        public void AsEnclosedInFitsARectangleIntoAWorkAreaGivenInDevicePixels()
        {
            var workArea = new System.Drawing.Rectangle(0, 0, 1500, 900);

            // At DPI factor 1.5 the work area is 1000 x 600 units: a window off its right edge moves in.
            Assert.Equal(new Rect(800, 100, 200, 300), new Rect(950, 100, 200, 300).AsEnclosedIn(workArea, 1.5));
            // Too tall for it: the height shrinks to the work area and the top moves up to it.
            Assert.Equal(new Rect(10, 0, 200, 600), new Rect(10, 50, 200, 700).AsEnclosedIn(workArea, 1.5));
            // Left of and above a work area that starts at 100,100 pixels.
            Assert.Equal(new Rect(100, 100, 200, 300), new Rect(-40, 20, 200, 300).AsEnclosedIn(new System.Drawing.Rectangle(100, 100, 1500, 900), 1));
        }
    }
}
