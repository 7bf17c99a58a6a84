/*
 * Tests the data layer against a fresh temporary project folder per test, which the constructor
 * creates and Dispose deletes. Each test first sets ClsConfig's static application folder and
 * language, since some tests repoint AppDirPath at the temporary folder to plant broken model
 * files. The helpers open a project by pointing a ClsFamilyManager at the folder and reading its
 * family list, add family 1, or load the model list and then the model info. Most tests write
 * through one manager and read back through the same or a new one, or plant a broken file and
 * check which exception type the reader throws.
 */
using System;
using System.IO;
using System.Linq;
using SoltaRio.Data;
using SoltaRio.Util.ClsException;
using Xunit;

namespace SoltaRio.Tests
{
    /// <summary>
    /// The data layer's jobs on a temporary project folder, with the data files the build copies
    /// beside the test assembly. ClsConfig is static, so these tests share one collection.
    /// </summary>
    [Collection("ClsConfig")]
    public class DataTests : IDisposable
    {
        private readonly string mProjectDir;

        /// <summary>
        /// xUnit builds a new instance for each test, so these statics are reset before every test,
        /// undoing any AppDirPath a previous test moved.
        /// </summary>
        public DataTests()
        {
            // As ClsProgram.Main does: the application folder and the chosen language.
            ClsConfig.AppDirPath = Path.GetDirectoryName(new Uri(typeof(ClsConfig).Assembly.CodeBase).LocalPath);
            ClsConfig.Language = "en";

            // The "N" format gives the GUID as 32 hex digits without hyphens, so each test's
            // folder name under the temp path is its own.
            mProjectDir = Path.Combine(Path.GetTempPath(), "SoltaRioData_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mProjectDir);
        }

        public void Dispose()
        {
            // The delete is recursive so that the family files, seed copies and any language
            // folders a test planted go with the folder.
            Directory.Delete(mProjectDir, true);
        }

        /// <summary>
        /// ProjectDirPath must be set before ReadFamilyList, because the family list is read from
        /// the project folder; the out-of-range test plants its file there and sees it read.
        /// </summary>
        private ClsFamilyManager OpenProject()
        {
            var manager = new ClsFamilyManager();
            manager.ProjectDirPath = mProjectDir;
            manager.ReadFamilyList();
            return manager;
        }

        private ClsFamilyManager ProjectWithFamily(string name)
        {
            var manager = OpenProject();
            // AddFamily returns true on success; the Id is fixed at 1 so the tests can later
            // select the family with GetFamilyDataById(1).
            Assert.True(manager.AddFamily(new ClsFamilyData { Id = 1, Name = name }));
            return manager;
        }

        /// <summary>
        /// The model list is read before the model info, the order every test here uses.
        /// </summary>
        private static ClsModelManager LoadModels()
        {
            var models = new ClsModelManager();
            models.ReadModelFile();
            models.ReadModelInfoFile();
            return models;
        }

        [Fact]
        public void AddFamily_CopiesSeedFiles_AndTheirTerminalConfigReadsBack()
        {
            var manager = ProjectWithFamily("Line1");

            // The family file keeps one line per family: the id, a tab, then the name.
            Assert.Equal(new[] { "1\tLine1" }, File.ReadAllLines(manager.FamilyFilePath));

            manager.SelectedFamily = manager.GetFamilyDataByName("Line1");
            manager.ReadTerminalConfig_All();

            ClsConfigData parent = manager.TerminalConfig.ParentTerminal;
            // A new family's terminal configuration holds only the parent terminal, with no
            // extension unit fitted.
            Assert.Single(manager.TerminalConfig.TerminalList);
            Assert.Equal(ClsConfig.ControlUnitModelName, parent.MainUnit.Model);
            Assert.Null(parent.ExtensionUnit1);
            Assert.Equal(ClsEthernetData.C_IPADDRESS, parent.Ethernet.IPAddress);
            Assert.Equal(BaudrateEnum.Bps_38400, parent.Modbus.Baudrate);
            Assert.Equal(ControlTypeEnum.Interlock, manager.TerminalConfig.ContactOutputConfig.ControlType);
        }

        [Fact]
        public void WriteTerminalConfig_All_SavesTerminalsThatReadBackInAnotherManager()
        {
            var manager = ProjectWithFamily("Line1");
            manager.SelectedFamily = manager.GetFamilyDataById(1);
            manager.ReadTerminalConfig_All();
            ClsSettingData config = manager.TerminalConfig;

            // The steps FrmTerminalSetting takes to fit a unit and add a child.
            config.ParentTerminal.ExtensionUnit1 = new ClsUnitData { Model = "EMU4-VA2", Name = "Feeder" };
            // ParentID_HasChild marks the parent once it has a child, and the Available*
            // properties give the next free OID, ID and Modbus address; the asserts below show the
            // child got ID 2 and Modbus address 1.
            config.ParentTerminal.Modbus.Address = ClsModbusData.ParentID_HasChild;
            var child = new ClsConfigData();
            child.OID = config.AvailableChildTerminalOID;
            child.ID = config.AvailableChildTerminalID;
            child.Modbus.Address = config.AvailableChildTerminalModbusAddress;
            child.MainUnit.Model = ClsConfig.ControlUnitModelName;
            child.MainUnit.Name = "Child";
            child.Ethernet.IPAddress = "192.0.2.11";
            config.AddTerminal(child);
            manager.WriteTerminalConfig_All();

            // A second manager reads the files again, so the asserts test what was written to disk
            // rather than what the first manager holds.
            var reopened = OpenProject();
            reopened.SelectedFamily = reopened.GetFamilyDataById(1);
            reopened.ReadTerminalConfig_All();
            // FindTerminal looks a terminal up by OID; the delete test shows this, where OID 3 is
            // found carrying ID 2.
            ClsConfigData readChild = reopened.TerminalConfig.FindTerminal(2);

            Assert.Equal(2, reopened.TerminalConfig.GetTerminalDataCount());
            Assert.Equal("EMU4-VA2", reopened.TerminalConfig.ParentTerminal.ExtensionUnit1.Model);
            Assert.Equal(ClsModbusData.ParentID_HasChild, reopened.TerminalConfig.ParentTerminal.Modbus.Address);
            Assert.Equal(2, readChild.ID);
            Assert.Equal(1, readChild.Modbus.Address);
            Assert.Equal("192.0.2.11", readChild.Ethernet.IPAddress);
        }

        [Fact]
        public void ShippedDataFiles_LoadForEveryLanguage()
        {
            // The LanguageList setting, as ClsProgram.Main passes it (Settings is internal).
            object settings = typeof(ClsConfig).Assembly.GetType("SoltaRio.Properties.Settings").GetProperty("Default").GetValue(null);
            // LanguageList is read by reflection from the internal Settings class's Default
            // instance and must hold three languages.
            ClsConfig.SetLanguageList((string)settings.GetType().GetProperty("LanguageList").GetValue(settings));
            Assert.Equal(3, ClsConfig.LanguageList.Count);
            foreach (string language in ClsConfig.LanguageList)
            {
                ClsConfig.Language = language;
                ClsModelManager models = LoadModels();

                // Model list "01" holds only the control unit, and "02" holds the three measuring
                // units in this order, for every language.
                Assert.Equal(new[] { ClsConfig.ControlUnitModelName }, models.FindModelList("01").Select(x => x.Model));
                Assert.Equal(new[] { "EMU4-A2", "EMU4-VA2", "EMU4-AX4" }, models.FindModelList("02").Select(x => x.Model));
                Assert.NotEmpty(new ClsAnalogUnitListFile().Read(ClsConfig.ClsAnalogUnitListFile.FilePath));
                foreach (string seed in new[] { ClsConfig.ClsTerminalConfigFile.FilePathForInit,
                                                ClsConfig.ClsNetworkConfigFile.FilePathForInit,
                                                ClsConfig.ClsContactOutputConfigFile.FilePathForInit })
                {
                    Assert.True(File.Exists(seed), seed);
                }
            }
            // The language goes back to "en" so that the checks after the loop, and the next test,
            // see the English files.
            ClsConfig.Language = "en";
            ClsModelManager en = LoadModels();

            // Every code of ModelCode.lst names a loaded model.
            var codes = new ClsModelCodeFile().Read(ClsConfig.ClsModelCodeFile.FilePath);
            // Exactly four model codes, 0x0100 to 0x0103, and each must map to a model that
            // FindModel finds.
            Assert.Equal(new[] { 0x0100, 0x0101, 0x0102, 0x0103 }, codes.Keys.OrderBy(x => x));
            Assert.All(codes.Values, model => Assert.NotNull(en.FindModel(model)));

            // The measuring units carry items of the measure types the screens read (the monitor
            // polls Instant and Digital and leaves Status out), and each multiplier an item names
            // is defined by its model.
            var units = new[] { "EMU4-A2", "EMU4-VA2", "EMU4-AX4" }.Select(en.FindModel).ToList();
            var types = units.SelectMany(x => x.MeasureItemList).Select(x => x.MeasureType).Distinct().OrderBy(x => x);
            Assert.Equal(new[] { (int)ClsMeasureItem.MeasureTypeEnum.Instant, (int)ClsMeasureItem.MeasureTypeEnum.Digital,
                                 (int)ClsMeasureItem.MeasureTypeEnum.Status }, types);
            // A MultiplierID of 0 is left out; every other one must match the ID of a multiplier
            // defined in the same model's list.
            Assert.All(units.SelectMany(u => u.MeasureItemList.Where(i => i.MultiplierID != 0).Select(i => new { u, i })),
                       x => Assert.Contains(x.u.MultiplierItemList, m => m.ID == x.i.MultiplierID));
            Assert.True(en.isMultiCircuit("EMU4-VA2"));
            // The compressor's pressure point picks items 21 to 24 of EMU4-AX4 as instant values.
            Assert.Equal(new[] { 21, 22, 23, 24 },
                         en.FindModel("EMU4-AX4").MeasureItemList.Where(x => x.MeasureType == (int)ClsMeasureItem.MeasureTypeEnum.Instant).Select(x => x.ID));
        }

        [Fact]
        public void MeasureElement_InnerCircuit_SurvivesTheControlConfigFile_AndNamesItsCircuit()
        {
            var manager = ProjectWithFamily("Line1");
            manager.SelectedFamily = manager.GetFamilyDataById(1);
            manager.ReadTerminalConfig_All();
            // The extension unit is written and read back first so that the loaded configuration
            // has it before the measure element refers to it.
            manager.TerminalConfig.ParentTerminal.ExtensionUnit1 = new ClsUnitData { Model = "EMU4-VA2", Name = "Feeder" };
            manager.WriteTerminalConfig_All();
            manager.ReadTerminalConfig_All();

            var element = new ClsMeasureElementData
            {
                TerminalOID = 1,
                UnitIdx = UnitIdxEnum.ExtensionUnit1,
                CircuitIdx = (CircuitIdxEnum)1,
                MeasureItemID = 1,
            };
            var control = new ClsControlData { OID = 1 };
            control.AnalogOutputData = new ClsAnalogOutputData { MeasureElement = element };
            manager.TerminalConfig.ContactOutputConfig.ControlList.Add(control);
            // Only the contact output file is written; reading everything back attaches the
            // element to the parent terminal's AnalogOutputData, where the asserts find it with
            // circuit and unit intact.
            manager.WriteContactOutputConfig();
            manager.ReadTerminalConfig_All();

            ClsMeasureElementData read = manager.TerminalConfig.ParentTerminal.AnalogOutputData.MeasureElement;
            Assert.Equal((CircuitIdxEnum)1, read.CircuitIdx);
            Assert.Equal(UnitIdxEnum.ExtensionUnit1, read.UnitIdx);

            // GetMeasureElementName looks the model up through the static ClsProgram.gModelMgr, so
            // it is loaded first; unit name "Feeder" with circuit index 1 gives
            // "Feeder(B)_Current[A]".
            ClsProgram.gModelMgr = LoadModels();
            Assert.Equal("Feeder(B)_Current[A]", manager.TerminalConfig.GetMeasureElementName(read));
        }

        [Fact]
        public void ReadModelFile_BrokenList_ThrowsModelFileException()
        {
            string langDir = Path.Combine(mProjectDir, "en", ClsConfig.ModelDirName);
            Directory.CreateDirectory(langDir);
            // The list line holds only a model name, with no tab and code after it, which
            // ReadModelFile rejects with ClsModelFileException.
            File.WriteAllText(Path.Combine(langDir, ClsConfig.ClsModelListFile.FileName), "EMU4-A2\n");
            // The constructor of the next test restores AppDirPath.
            ClsConfig.AppDirPath = mProjectDir;

            Assert.Throws<ClsModelFileException>(() => new ClsModelManager().ReadModelFile());
        }

        [Fact]
        public void ReadModelInfoFile_MissingDetailFile_ThrowsModelInfoFileException()
        {
            string langDir = Path.Combine(mProjectDir, "en", ClsConfig.ModelDirName);
            Directory.CreateDirectory(langDir);
            // This entry is well formed, so ReadModelFile passes, but no detail file for the model
            // is written, so ReadModelInfoFile throws.
            File.WriteAllText(Path.Combine(langDir, ClsConfig.ClsModelListFile.FileName), "EMU4-A2\t0299\n");
            ClsConfig.AppDirPath = mProjectDir;
            var models = new ClsModelManager();
            models.ReadModelFile();

            Assert.Throws<ClsModelInfoFileException>(() => models.ReadModelInfoFile());
        }

        [Fact]
        public void ReadTerminalConfig_All_BrokenTerminalFile_ThrowsTerminalException()
        {
            var manager = ProjectWithFamily("Line1");
            manager.SelectedFamily = manager.GetFamilyDataById(1);
            // The XML is cut off before its closing tags, and the reader turns the failure into
            // ClsTerminalException.
            File.WriteAllText(manager.TerminalConfigPath, "<TerminalConfig><TerminalList>");

            Assert.Throws<ClsTerminalException>(() => manager.ReadTerminalConfig_All());
        }

        [Fact]
        public void ReadFamilyList_SkipsBadDuplicateAndOutOfRangeIds()
        {
            // Traced through: the first "1" is kept, the second "1" is a duplicate, "0" and "21"
            // fall outside 1 to 20, "x" is not a number, and "20" is kept, leaving Line1 and Last.
            File.WriteAllLines(Path.Combine(mProjectDir, ClsConfig.ClsFamilyFile.FileName),
                               new[] { "1\tLine1", "1\tAgain", "0\tZero", "x\tText", "21\tBeyondMax", "20\tLast" });

            var manager = OpenProject();

            Assert.Equal(new[] { "Line1", "Last" }, manager.FamilyDataList.Select(x => x.Name));
        }

        [Fact]
        public void DeleteTerminal_LastChild_GivesParentTheDefaultModbusSettings()
        {
            var config = new ClsSettingData();
            var parent = new ClsConfigData { OID = 1, ID = 1 };
            parent.Modbus.Address = ClsModbusData.ParentID_HasChild;
            parent.Modbus.Baudrate = BaudrateEnum.Bps_9600;
            config.AddTerminal(parent);
            config.AddTerminal(new ClsConfigData { OID = 2, ID = 2 });
            config.AddTerminal(new ClsConfigData { OID = 3, ID = 3 });

            // Deleting OID 2 renumbers the later terminals, so OID 3 now carries ID 2; the parent
            // keeps its 9600 baud while it still has a child.
            config.DeleteTerminal(2);
            Assert.Equal(2, config.FindTerminal(3).ID);
            Assert.Equal(BaudrateEnum.Bps_9600, config.ParentTerminal.Modbus.Baudrate);

            // With the last child gone, the parent's Modbus settings return to the defaults:
            // address 1, 38400 baud, even parity.
            config.DeleteTerminal(3);
            Assert.Equal(1, config.ParentTerminal.Modbus.Address);
            Assert.Equal(BaudrateEnum.Bps_38400, config.ParentTerminal.Modbus.Baudrate);
            Assert.Equal(ParityEnum.Even, config.ParentTerminal.Modbus.Parity);
        }
    }
}
