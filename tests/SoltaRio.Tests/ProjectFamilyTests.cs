/*
 * Drives the top screen's language dialog, project opening and recent-project list, and the family
 * list's limit and menus, by calling the screens' private handlers through FormDriver. The
 * constructor builds a throwaway application folder holding a copy of the built "en" data, points
 * the ClsConfig statics at it and gives ClsProgram a fresh family manager. Dispose puts the
 * culture, application folder and family limit back and deletes the temporary tree. Tests that
 * open another screen pass a callback to WhenShown, which runs while that screen is up; its
 * returned list is checked against the expected message box texts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SoltaRio.Data;
using SoltaRio.UI;
using SoltaRio.Util;
using Xunit;
using static SoltaRio.Tests.FormDriver;

namespace SoltaRio.Tests
{
    /// <summary>
    /// The top screen's jobs (language, projects, recent list) and the family list's maximum
    /// count and menus, driven through the screens' own handlers. The application folder is a
    /// temporary copy holding the "en" data folder, so Language.set and RecentProject.lst are
    /// written there.
    /// </summary>
    [Collection("ClsConfig")]
    public class ProjectFamilyTests : IDisposable
    {
        /// <summary>
        /// The build output folder; Dispose points AppDirPath back here so later tests in the
        /// ClsConfig collection see the normal layout.
        /// </summary>
        private readonly string mBinDir = Path.GetDirectoryName(new Uri(typeof(ClsConfig).Assembly.CodeBase).LocalPath);
        /// <summary>
        /// A fresh root for each test instance holds both the application copy and every project
        /// folder, so one recursive delete in Dispose clears them all.
        /// </summary>
        private readonly string mRoot = Path.Combine(Path.GetTempPath(), "SoltaRioProjects_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so these capture the cultures before
        /// the constructor forces "en".
        /// </summary>
        private readonly CultureInfo mUICulture = ClsCultureUtil.GetUICulture();
        private readonly CultureInfo mResourceCulture = SoltaRio.Resource.Application.Culture;

        /// <summary>
        /// The setup order follows from the dependencies below: AppDirPath is set first, because
        /// the data folder is copied under it and the language and recent files are resolved from
        /// it.
        /// </summary>
        public ProjectFamilyTests()
        {
            // As ClsProgram.Main does, with the application folder in a temporary place.
            ClsConfig.AppDirPath = Path.Combine(mRoot, "app");
            // The screens look up their data folder under AppDirPath, so the "en" data must exist
            // in the temporary copy.
            ClsFamilyManager.DirectoryCopy(Path.Combine(mBinDir, "en"), Path.Combine(ClsConfig.AppDirPath, "en"));
            ClsConfig.Language = "en";
            // The language dialog's choices; ChooseLanguage looks up "ja" and "en" among them.
            ClsConfig.SetLanguageList("en ja");
            ClsConfig.MaxFamilyCount = Properties.Settings.Default.MaxFamilyCount;
            // Starts every test in "en" even if an earlier test left the thread in "ja".
            ClsCultureUtil.SetUICulture(new CultureInfo("en"));
            // No ProjectDirPath is set here; the tests that add families set their own folder
            // first.
            ClsProgram.gFmlManager = new ClsFamilyManager();
        }

        public void Dispose()
        {
            // The language tests switch the thread and resources to "ja"; without this the
            // following tests would run in Japanese.
            RestoreCulture();
            ClsConfig.AppDirPath = mBinDir;
            // FamilyList_AtTheMaximumCount lowers the limit to 2, so it is reset from the
            // settings.
            ClsConfig.MaxFamilyCount = Properties.Settings.Default.MaxFamilyCount;
            // Recursive, so the copied data, Language.set, RecentProject.lst and all project
            // folders go together.
            Directory.Delete(mRoot, true);
        }

        private void RestoreCulture()
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = mUICulture;
            SoltaRio.Resource.Application.Culture = mResourceCulture;
        }

        /// <summary>
        /// A project folder under the temporary root.
        /// </summary>
        private string NewDir(string name)
        {
            string path = Path.Combine(mRoot, name);
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Chooses a language in the language dialog and presses OK.
        /// </summary>
        private static void ChooseLanguage(FrmLanguage frm, string langCode)
        {
            var cmbLang = Field<ComboBox>(frm, "cmbLang");
            // FindIndex yields -1 for a code not in the list, which leaves the combo with no
            // selection before OK is pressed.
            cmbLang.SelectedIndex = cmbLang.Items.Cast<FrmLanguage.LanguageOption>().ToList().FindIndex(o => o.LangCode == langCode);
            Click(frm, "btnOK_Click");
        }

        [Fact]
        public void Language_OK_SavesTheChoice_SetsTheCulture_AndUsesItsDataFolder()
        {
            using (var frm = new FrmLanguage())
            {
                frm.Show();
                // The current language is preselected.
                Assert.Equal("en", ((FrmLanguage.LanguageOption)Field<ComboBox>(frm, "cmbLang").SelectedItem).LangCode);

                ChooseLanguage(frm, "ja");

                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            // Read back from the file itself to prove OK persisted the choice, not just the
            // in-memory setting.
            Assert.Equal("ja", new ClsLanguageFile().Read(ClsConfig.ClsLanguageFile.FilePath));
            Assert.Equal("ja", ClsCultureUtil.GetUICulture().Name);
            Assert.Equal("ja", SoltaRio.Resource.Application.Culture.Name);
            // The model folder follows the chosen language, even though only "en" was copied here.
            Assert.Equal(Path.Combine(ClsConfig.AppDirPath, "ja", "Models"), ClsConfig.ModelDirPath);
        }

        [Fact]
        public void TopScreen_LanguageButton_ClosesForReload_OnlyWhenTheLanguageChanges()
        {
            using (var frm = new FrmTop())
            {
                frm.Show();
                // Choosing the language already in use must leave Reload false and the top screen
                // open.
                WhenShown(() => Click(frm, "btnLanguage_Click"),
                          f => ChooseLanguage((FrmLanguage)f, "en"));
                Assert.False(frm.Reload);
                Assert.True(frm.Visible);

                // A different language sets Reload and closes the top screen, so the caller can
                // rebuild the screens in the new culture.
                WhenShown(() => Click(frm, "btnLanguage_Click"),
                          f => ChooseLanguage((FrmLanguage)f, "ja"));
                Assert.True(frm.Reload);
                Assert.False(frm.Visible);
            }
            Assert.Equal("ja", ClsConfig.Language);
        }

        [Fact]
        public void NewProject_ShowsItsEmptyFamilyList_HeadsTheRecentList_AndReturnsToTheTopScreen()
        {
            string project = NewDir("Plant A");
            using (var frm = new FrmTop())
            {
                frm.Show();
                string shownProject = null;
                int shownFamilies = -1;

                // ProjectSelected opens the family list modally; the callback inspects it while
                // the top screen is hidden.
                WhenShown(() => Call(frm, "ProjectSelected", project), f =>
                {
                    Assert.False(frm.Visible);
                    shownProject = Field<Label>(f, "lblProject").Text;
                    shownFamilies = Field<DataGridView>(f, "grdFamily").Rows.Count;
                });

                Assert.Equal("Plant A", shownProject);
                Assert.Equal(0, shownFamilies);
                Assert.True(frm.Visible);
                // The recent file stores the full path, while the panel shows only the folder
                // name.
                Assert.Equal(new[] { project }, File.ReadAllLines(ClsConfig.ClsRecentProjectFile.FilePath));
                Assert.Equal(new[] { "Plant A" }, Field<FlowLayoutPanel>(frm, "pnlRecent").Controls.Cast<Control>().Select(c => c.Text));
            }
        }

        [Fact]
        public void RecentProject_Link_OpensTheExistingProjectWithItsFamilies()
        {
            string project = NewDir("Plant B");
            ClsProgram.gFmlManager.ProjectDirPath = project;
            ClsProgram.gFmlManager.ReadFamilyList();
            Assert.True(ClsProgram.gFmlManager.AddFamily(new ClsFamilyData { Id = 1, Name = "Pump" }));
            // The project is listed second so the test can check that opening it moves it to the
            // top.
            File.WriteAllLines(ClsConfig.ClsRecentProjectFile.FilePath, new[] { NewDir("Other"), project });

            using (var frm = new FrmTop())
            {
                frm.Show();
                Control link = Field<FlowLayoutPanel>(frm, "pnlRecent").Controls[1];
                Assert.Equal("Plant B", link.Text);
                List<string> families = null;

                WhenShown(() => Call(frm, "RecentProject_LinkClicked", link, null), f =>
                    families = Field<DataGridView>(f, "grdFamily").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToList());

                Assert.Equal(new[] { "Pump" }, families);
                Assert.Equal(project, File.ReadAllLines(ClsConfig.ClsRecentProjectFile.FilePath)[0]);
            }
        }

        [Fact]
        public void RecentList_KeepsTheTenNewest_NewestFirst_EachFolderOnce()
        {
            // Twelve folders are listed, but the panel shows only the first ten, P1 to P10.
            List<string> projects = Enumerable.Range(1, 12).Select(i => NewDir("P" + i)).ToList();
            File.WriteAllLines(ClsConfig.ClsRecentProjectFile.FilePath, projects);

            using (var frm = new FrmTop())
            {
                frm.Show();
                var pnlRecent = Field<FlowLayoutPanel>(frm, "pnlRecent");
                Assert.Equal(projects.Take(10).Select(Path.GetFileName), pnlRecent.Controls.Cast<Control>().Select(c => c.Text));

                // Opening a listed project moves it to the top.
                WhenShown(() => Call(frm, "ProjectSelected", projects[4]));
                // Opening P5 gives P5, P1 to P4, then P6 to P10: still ten entries, with P11 and
                // P12 already gone.
                var expected = new[] { projects[4] }.Concat(projects.Take(10).Where(p => p != projects[4])).ToList();
                Assert.Equal(expected, File.ReadAllLines(ClsConfig.ClsRecentProjectFile.FilePath));

                // A new one pushes the oldest out.
                string newest = NewDir("P13");
                WhenShown(() => Call(frm, "ProjectSelected", newest));
                // Adding P13 gives P13, P5, P1 to P4, P6 to P9; P10, the oldest, falls off and the
                // panel stays at ten links.
                Assert.Equal(new[] { newest }.Concat(expected.Take(9)), File.ReadAllLines(ClsConfig.ClsRecentProjectFile.FilePath));
                Assert.Equal(10, pnlRecent.Controls.Count);
            }
        }

        [Fact]
        public void RecentProject_FolderGone_GivesItsMessage_AndStaysListed()
        {
            // This folder is never created, so opening it must fail.
            string gone = Path.Combine(mRoot, "Gone");
            File.WriteAllLines(ClsConfig.ClsRecentProjectFile.FilePath, new[] { gone });

            using (var frm = new FrmTop())
            {
                frm.Show();
                var shown = new List<Form>();

                // shown collects every form opened, so the test can prove no family list appeared
                // besides reading the message text.
                List<string> texts = WhenShown(() => Call(frm, "RecentProject_LinkClicked", Field<FlowLayoutPanel>(frm, "pnlRecent").Controls[0], null),
                                        shown.Add);

                Assert.Contains(string.Format(SoltaRio.Resource.Application.ID020301, gone), texts);
                Assert.DoesNotContain(shown, f => f is FrmFamilyList);
                // The failed open neither removes nor reorders the missing folder's entry.
                Assert.Equal(new[] { gone }, File.ReadAllLines(ClsConfig.ClsRecentProjectFile.FilePath));
            }
        }

        [Fact]
        public void FamilyList_AtTheMaximumCount_AddAndCopyAreRefusedWithTheMessage()
        {
            // With a limit of 2 the two adds below fill the project.
            ClsConfig.MaxFamilyCount = 2;
            ClsProgram.gFmlManager.ProjectDirPath = NewDir("Full");
            using (var frm = new FrmFamilyList())
            {
                frm.Show();
                Assert.True((bool)Call(frm, "AddFamily", "Line1"));
                Assert.True((bool)Call(frm, "AddFamily", "Line2"));
                ClsFamilyData line1 = ClsProgram.gFmlManager.GetFamilyDataByName("Line1");
                bool added = true;
                bool copied = true;

                // Both refused calls run inside one WhenShown so each one's message box is
                // collected; the same full-list message is expected twice.
                List<string> texts = WhenShown(() =>
                {
                    added = (bool)Call(frm, "AddFamily", "Line3");
                    copied = (bool)Call(frm, "CopyFamily", line1, "Line3");
                });

                Assert.False(added);
                Assert.False(copied);
                string full = string.Format(SoltaRio.Resource.Application.ID020504, 2);
                Assert.Equal(new[] { full, full }, texts);
                Assert.Equal(2, ClsProgram.gFmlManager.FamilyDataList.Count);
                // A refused copy must not leave a family folder behind.
                Assert.False(Directory.Exists(Path.Combine(ClsProgram.gFmlManager.ProjectDirPath, "Line3")));
            }
        }

        [Fact]
        public void FamilyList_SettingMenu_ShowsProjectFamilyTerminalsAndControlType_AndClosesBackToTheList()
        {
            ClsProgram.gFmlManager.ProjectDirPath = NewDir("Plant C");
            using (var frm = new FrmFamilyList())
            {
                frm.Show();
                Assert.True((bool)Call(frm, "AddFamily", "Line1"));
                var grid = Field<DataGridView>(frm, "grdFamily");
                string family = null, terminals = null, control = null;

                // The column index comes from the form's own column field, so the test does not
                // depend on column order; row 0 is Line1.
                WhenShown(() => Call(frm, "grdFamily_CellClick", grid, new DataGridViewCellEventArgs(Field<DataGridViewColumn>(frm, "colSettings").Index, 0)), f =>
                {
                    Assert.False(frm.Visible);
                    family = Field<Label>(f, "lblFamily").Text;
                    terminals = Field<Label>(f, "lblTerminalCount").Text;
                    control = Field<Label>(f, "lblControlType").Text;
                });

                // The label joins the project folder name and the family name with " > ".
                Assert.Equal("Plant C > Line1", family);
                // A newly added family shows one terminal.
                Assert.Equal("1", terminals);
                Assert.Equal(SoltaRio.Resource.Application.ID010803, control);
                Assert.True(frm.Visible);
            }
        }

        [Fact]
        public void FamilyList_MaintenanceMenu_OpensForTheRowsFamily_AndClosesBackToTheList()
        {
            ClsProgram.gFmlManager.ProjectDirPath = NewDir("Plant D");
            using (var frm = new FrmFamilyList())
            {
                frm.Show();
                Assert.True((bool)Call(frm, "AddFamily", "Line1"));
                Assert.True((bool)Call(frm, "AddFamily", "Line2"));
                var grid = Field<DataGridView>(frm, "grdFamily");
                var shown = new List<Form>();

                // Row 1 is Line2, the second family added.
                WhenShown(() => Call(frm, "grdFamily_CellClick", grid, new DataGridViewCellEventArgs(Field<DataGridViewColumn>(frm, "colMaintenance").Index, 1)), shown.Add);

                Assert.IsType<FrmMaintenanceMenu>(Assert.Single(shown));
                // Opening the maintenance menu makes the clicked row's family the manager's
                // selected family.
                Assert.Equal("Line2", ClsProgram.gFmlManager.SelectedFamily.Name);
                Assert.True(frm.Visible);
            }
        }
    }
}
