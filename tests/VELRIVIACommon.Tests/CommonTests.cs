/*
 * Tests shared VELRIVIACommon pieces one at a time: JSON conversion of back-office models, the
 * SQLite table for work request meters, the PrefixIt texts and model ToString forms, and the
 * logger's PHI and level filtering. Each test builds its own data and writers, and the database
 * test uses a temporary file that it deletes.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SQLite;
using VELRIVIA.Common.Enums;
using VELRIVIA.Common.Errors;
using VELRIVIA.Common.Format;
using VELRIVIA.Common.Models;
using VELRIVIACommon;
using Xunit;

namespace VELRIVIACommon.Tests
{
    public class CommonTests
    {
        [Fact]
        public void BackOfficeResponseReadsAndWritesEnumsAsNamesAndLeavesIgnoredMembersOut()
        {
            // ShowMessage is true in the input, yet it is expected to be false after reading and
            // absent after writing, so that member is ignored both ways; enums travel as their
            // names.
            const string json = @"{ ""IsValid"": false, ""Quantity"": 2.5,
                ""Errors"": [ { ""ErrorLevel"": ""Warning"", ""ErrorType"": ""PartMovementError"",
                                ""ErrorSubtype"": ""None"", ""Message"": ""stock"", ""ShowMessage"": true } ] }";

            var result = JsonConvert.DeserializeObject<AppMovementResponseResult>(json);

            GmPushObjectError error = result.Errors[0];
            Assert.Equal(GmErrorLevel.Warning, error.ErrorLevel);
            Assert.Equal(GmErrorType.PartMovementError, error.ErrorType);
            Assert.False(error.ShowMessage);
            // Quantity 2.5 in the JSON is read as a decimal.
            Assert.Equal(2.5m, result.Quantity);

            JObject written = JObject.Parse(JsonConvert.SerializeObject(result));
            Assert.Equal("Warning", (string)written["Errors"][0]["ErrorLevel"]);
            Assert.Null(written["Errors"][0]["ShowMessage"]);

            // AssetId is set but expected to be absent from the JSON, so it is left out of
            // serialization, while MovementType is written as its name.
            var movement = new AppMovementMobile { MovementType = AppMovementType.PartInventory, AssetId = "a1", RefAsset = "ref" };
            JObject movementJson = JObject.Parse(JsonConvert.SerializeObject(movement));
            Assert.Equal("PartInventory", (string)movementJson["MovementType"]);
            Assert.Null(movementJson["AssetId"]);
        }

        [Fact]
        public void SqliteTableStoresRowsAndNamedUniqueIndexRefusesDuplicatePair()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            using (var db = new SQLiteConnection(path))
            {
                db.CreateTable<WorkRequestMeterMobile>();
                db.Insert(new WorkRequestMeterMobile { RefAsset = "A", RefMeter = "M", RefWReq = "W1", Value = 3 });
                // The second row shares RefAsset and RefMeter with the first yet is accepted, so
                // the unique index is not on those two alone; the third repeats the first row's
                // keys and must raise SQLiteException.
                db.Insert(new WorkRequestMeterMobile { RefAsset = "A", RefMeter = "M", RefWReq = "W2", Value = 4 });

                Assert.Equal(2, db.Table<WorkRequestMeterMobile>().Count());
                Assert.Equal(4, db.Table<WorkRequestMeterMobile>().Where(m => m.RefWReq == "W2").First().Value);
                Assert.Throws<SQLiteException>(() =>
                    db.Insert(new WorkRequestMeterMobile { RefAsset = "A", RefMeter = "M", RefWReq = "W1" }));
            }
            // The file is deleted only after the using block has closed the connection.
            File.Delete(path);
        }

        [Fact]
        public void PrefixItAndModelTexts()
        {
            // Label values get LM_ before their name; a combination of flags gives its member
            // names joined by a comma and a space.
            Assert.Equal("LM_Accept", Label.Accept.PrefixIt());
            Assert.Equal("Read, Write", (RightDocumentTypes.Read | RightDocumentTypes.Write).PrefixIt());
            // An empty model prints --, and RightMobile lists Id, Visible and ReadOnly, with their
            // defaults shown as True and False.
            Assert.Equal("--", new BaseMobile().ToString());
            Assert.Equal("Id => r, Visible => True, ReadOnly => False", new RightMobile { Id = "r" }.ToString());
        }

        [Fact]
        public void PhiEntriesAreWrittenOnlyWhilePhiLoggingIsOn()
        {
            var off = new StringWriter();
            // Trace level with PHI off drops the PHI entry and writes only the plain one, as date,
            // time with milliseconds, padded level, [module], then class: message.
            var loggerOff = new VELRIVIALogger(off, LogLevel.Trace, false);
            loggerOff.InfoFormat("mod", "cls", true, "MRN {0}", "123");
            loggerOff.InfoFormat("mod", "cls", false, "plain {0}", "x");
            Assert.False(loggerOff.IsPHIBeingLogged());
            Assert.DoesNotContain("MRN", off.ToString());
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3} INFO  \[mod\] cls: plain x\r?\n$", off.ToString());

            var on = new StringWriter();
            var loggerOn = new VELRIVIALogger(on, LogLevel.Info, true);
            // Info level with PHI on writes the PHI entry but drops the Trace entry because it is
            // below the level.
            loggerOn.Info("mod", "cls", "MRN 123", true);
            loggerOn.TraceFormat("mod", "cls", "below the level");
            Assert.True(loggerOn.IsPHIBeingLogged());
            Assert.Contains("MRN 123", on.ToString());
            Assert.DoesNotContain("below the level", on.ToString());
        }
    }
}
