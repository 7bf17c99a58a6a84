/*
 * Drives four screens through their private handlers against a fresh temporary project folder,
 * reading their controls by field name through FormDriver. The constructor sets the static
 * ClsConfig values and gives ClsProgram a new family manager that points at that folder, so every
 * test starts with no families. Dispose removes the folder and everything in it. SelectNewFamily
 * repeats the family list's add-and-select steps for screens that need a selected family whose
 * terminal configuration has been read. Message boxes and child forms that a handler opens are
 * caught with WhenShown, and its optional callback decides how each one is answered.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SoltaRio.Data;
using SoltaRio.UI;
using Xunit;
using static SoltaRio.Tests.FormDriver;

namespace SoltaRio.Tests
{
    /// <summary>
    /// The jobs of FrmVersion, FrmFamilyList, FrmCControlSetting and FrmVerifySetting, driven
    /// through their own handlers on a temporary project folder. ClsConfig and ClsProgram are
    /// static, hence the shared collection.
    /// </summary>
    [Collection("ClsConfig")]
    public class ScreenTests : IDisposable
    {
        /// <summary>
        /// A new value is made for each test, because xUnit builds a new class instance for each
        /// fact; the "N" format leaves the Guid without hyphens.
        /// </summary>
        private readonly string mProjectDir;

        public ScreenTests()
        {
            // As ClsProgram.Main and FrmTop do: application folder, language, family limit, and
            // the project folder chosen on the top screen.
            ClsConfig.AppDirPath = Path.GetDirectoryName(new Uri(typeof(ClsConfig).Assembly.CodeBase).LocalPath);
            ClsConfig.Language = "en";
            ClsConfig.MaxFamilyCount = Properties.Settings.Default.MaxFamilyCount;

            mProjectDir = Path.Combine(Path.GetTempPath(), "SoltaRioScreens_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mProjectDir);

            // A new manager each time drops any family state that a previous test left in the
            // static field.
            ClsProgram.gFmlManager = new ClsFamilyManager();
            ClsProgram.gFmlManager.ProjectDirPath = mProjectDir;
        }

        public void Dispose()
        {
            Directory.Delete(mProjectDir, true);
        }

        /// <summary>
        /// Adds a family with the seed files and reads it as the family list's Settings button does.
        /// </summary>
        private ClsFamilyData SelectNewFamily(string name)
        {
            ClsFamilyManager manager = ClsProgram.gFmlManager;
            // The list is read before the add, so AddFamily works against this folder's list.
            manager.ReadFamilyList();
            var data = new ClsFamilyData { Id = 1, Name = name };
            // The id is chosen here, not by the manager; the assert makes a refused add fail at
            // this point rather than later inside the screen under test.
            Assert.True(manager.AddFamily(data));
            manager.SelectedFamily = data;
            // Selecting a family does not load its files; this read fills TerminalConfig, which
            // the measured value test changes through ParentTerminal.
            manager.ReadTerminalConfig_All();
            return data;
        }

        [Fact]
        public void FrmVersion_ShowsProgramNameAndAssemblyVersion()
        {
            using (var frm = new FrmVersion())
            {
                // Show runs the form's load handling, so the labels are filled before they are
                // read.
                frm.Show();

                // Field reads a private control by its field name; the label must hold the
                // program-name resource text.
                Assert.Equal(SoltaRio.Resource.Application.ID039901, Field<Label>(frm, "lblAppName").Text);
                // <Version> in src/SoltaRio.csproj.
                Assert.Equal("1.0.0", Field<Label>(frm, "lblVersion").Text);
            }
        }

        [Fact]
        public void FrmFamilyList_AddsRenamesCopiesAndDeletesFamilies()
        {
            using (var frm = new FrmFamilyList())
            {
                frm.Show();
                var grid = Field<DataGridView>(frm, "grdFamily");
                var name = Field<TextBox>(frm, "txtFamilyName");
                // Reads a file under the project folder by its relative path, so copied
                // configuration files can be compared as text.
                Func<string, string> file = path => File.ReadAllText(Path.Combine(mProjectDir, path));

                // The entry has leading and trailing spaces; the lookup by "Line1" below only
                // passes if the add trims them.
                name.Text = "  Line1 ";
                Click(frm, "btnAdd_Click");
                ClsFamilyData line1 = ClsProgram.gFmlManager.GetFamilyDataByName("Line1");
                // The first family in an empty list gets id 1.
                Assert.Equal(1, line1.Id);
                // Adding a family creates a folder named after it, holding TerminalConfig.xml.
                Assert.True(File.Exists(Path.Combine(mProjectDir, "Line1", "TerminalConfig.xml")));

                // The added family stays selected for the next button.
                name.Text = "Line2";
                // Renaming moves the folder: the old one is gone and the configuration is found
                // under the new name.
                Click(frm, "btnRename_Click");
                Assert.False(Directory.Exists(Path.Combine(mProjectDir, "Line1")));
                Assert.True(File.Exists(Path.Combine(mProjectDir, "Line2", "TerminalConfig.xml")));

                name.Text = "Line3";
                // Copy makes a new family from the selected one; each of the three configuration
                // files must match its source text exactly.
                Click(frm, "btnCopy_Click");
                foreach (string config in new[] { "TerminalConfig.xml", "NetworkConfig.xml", "ControlConfig.xml" })
                {
                    Assert.Equal(file(Path.Combine("Line2", config)), file(Path.Combine("Line3", config)));
                }
                // Family.lst holds one line per family, made of the id, a tab and the name; the
                // copy took id 2 because 1 was in use.
                Assert.Equal(new[] { "1\tLine2", "2\tLine3" }, File.ReadAllLines(Path.Combine(mProjectDir, "Family.lst")));
                // The grid's first column shows the same names in the same order.
                Assert.Equal(new[] { "Line2", "Line3" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));

                // Delete asks first; No keeps the family.
                grid.ClearSelection();
                // Only the first row, Line2, is selected, so Delete acts on it.
                grid.Rows[0].Selected = true;
                // With no callback, the box is not answered Yes and the folder stays; the single
                // expected text is the delete question with the name filled in.
                Assert.Equal(new[] { string.Format(SoltaRio.Resource.Application.ID020601, "Line2") },
                             WhenShown(() => Click(frm, "btnDelete_Click")));
                Assert.True(Directory.Exists(Path.Combine(mProjectDir, "Line2")));
                // The same click goes through with the delete, because the callback sets Yes on
                // the shown box.
                WhenShown(() => Click(frm, "btnDelete_Click"), box => box.DialogResult = DialogResult.Yes);
                Assert.False(Directory.Exists(Path.Combine(mProjectDir, "Line2")));
                // Line3 keeps id 2 in the list file, so ids are not renumbered after a delete.
                Assert.Equal(new[] { "2\tLine3" }, File.ReadAllLines(Path.Combine(mProjectDir, "Family.lst")));
                Assert.Single(grid.Rows.Cast<DataGridViewRow>());

                // The freed id is used again.
                name.Text = "Line4";
                Click(frm, "btnAdd_Click");
                // With id 2 in use and id 1 freed, the new family takes 1.
                Assert.Equal(1, ClsProgram.gFmlManager.GetFamilyDataByName("Line4").Id);
            }
        }

        [Fact]
        public void FrmFamilyList_NameRules()
        {
            using (var frm = new FrmFamilyList())
            {
                frm.Show();
                // Call invokes a private method by name and returns its result; here AddFamily
                // takes the name directly instead of from the text box.
                Assert.True((bool)Call(frm, "AddFamily", "Line1"));
                ClsFamilyData line1 = ClsProgram.gFmlManager.GetFamilyDataByName("Line1");

                // An empty name gives the first error text; null means no family is being edited.
                Assert.Equal(SoltaRio.Resource.Application.ID020501, Call(frm, "GetFamilyNameError", "", null));
                // A name containing ':' gives the error text with ClsFamilyManager.C_ESCAPE_STRING
                // filled in.
                Assert.Equal(string.Format(SoltaRio.Resource.Application.ID020502, ClsFamilyManager.C_ESCAPE_STRING),
                             Call(frm, "GetFamilyNameError", "a:b", null));
                // Names are compared without regard to case, so "LINE1" clashes with "Line1" when
                // a new family is being named.
                Assert.Equal(SoltaRio.Resource.Application.ID020503, Call(frm, "GetFamilyNameError", "LINE1", null));
                // A family may take its own name in another case.
                Assert.Null(Call(frm, "GetFamilyNameError", "LINE1", line1));
                // A space inside the name is allowed, and null means no error.
                Assert.Null(Call(frm, "GetFamilyNameError", "Line 2", null));
            }
        }

        [Fact]
        public void FrmCControlSetting_HostsTheThreeCompressorForms()
        {
            SelectNewFamily("Line1");
            // Clears the compressor's contact output configuration before the screen reads it.
            ClsProgram.gFmlManager.clearContactOutputConfig(ControlTypeEnum.Compressor);

            using (var frm = new FrmCControlSetting())
            {
                // ControlType is set before Show, so the form's loading already sees the
                // compressor type.
                frm.ControlType = ControlTypeEnum.Compressor;
                frm.Show();
                var panel = Field<Panel>(frm, "pnlMainC");
                // Single throws unless exactly one hosted form is visible, so each call also
                // checks that only one is shown at a time.
                Func<Control> shown = () => panel.Controls.Cast<Control>().Single(c => c.Visible);

                // All three forms sit in the panel at once; the radio buttons only change which of
                // them is visible.
                Assert.Equal(3, panel.Controls.Count);
                Assert.IsType<FrmC_CompressorSetting>(shown());

                // Setting Checked raises the button's change handling, which switches the visible
                // form without any click.
                Field<RadioButton>(frm, "rdoMenu_Daily").Checked = true;
                Assert.IsType<FrmC_DailyPatternSetting>(shown());

                Field<RadioButton>(frm, "rdoMenu_Calendar").Checked = true;
                Assert.IsType<FrmSC_C_Calendar>(shown());
            }
        }

        [Fact]
        public void FrmVerifySetting_OpensTheControlMonitor()
        {
            SelectNewFamily("Line1");

            using (var frm = new FrmVerifySetting())
            {
                frm.Show();

                // Collects every form that the handler opens.
                var shown = new List<Form>();
                // The callback adds each form shown during the click to the list.
                WhenShown(() => Click(frm, "btnControlMonitor_Click"), shown.Add);
                // Single fails if the click opened no form, or more than one.
                Assert.IsType<FrmControlMonitor>(Assert.Single(shown));
            }
        }

        [Fact]
        public void FrmVerifySetting_OpensTheMeasuredValueMonitor()
        {
            // The measured value monitor looks up the unit's model, read at start.
            ClsProgram.gModelMgr = new ClsModelManager();
            // ReadModelFile comes before ReadModelInfoFile, in the same order as the class's other
            // setup.
            ClsProgram.gModelMgr.ReadModelFile();
            ClsProgram.gModelMgr.ReadModelInfoFile();
            SelectNewFamily("Line1");
            // The parent gets a unit in its first extension place, which the monitor looks up in
            // the model manager loaded above.
            ClsProgram.gFmlManager.TerminalConfig.ParentTerminal.ExtensionUnit1 = new ClsUnitData { Model = "EMU4-A2", Name = "Feeder" };

            using (var frm = new FrmVerifySetting())
            {
                frm.Show();

                var shown = new List<Form>();
                WhenShown(() => Click(frm, "btnMeasurePointMonitor_Click"), shown.Add);
                Assert.IsType<FrmMeasurePointMonitor>(Assert.Single(shown));
            }
        }
    }
}
