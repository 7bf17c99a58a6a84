using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using SoltaRio.Data;
using SoltaRio.UI;
using Xunit;

namespace SoltaRio.Tests
{
    /// <summary>
    /// The jobs of FrmVersion, FrmFamilyList, FrmControlSetting, FrmCControlSetting and
    /// FrmVerifySetting, driven through their own handlers on a temporary project folder. The
    /// paths taken show no message box; ClsConfig and ClsProgram are static, hence the shared
    /// collection.
    /// </summary>
    [Collection("ClsConfig")]
    public class ScreensTests1 : IDisposable
    {
        private readonly string mProjectDir;

        public ScreensTests1()
        {
            // As ClsProgram.Main and FrmTop do: application folder, language, family limit, and
            // the project folder chosen on the top screen.
            ClsConfig.AppDirPath = Path.GetDirectoryName(new Uri(typeof(ClsConfig).Assembly.CodeBase).LocalPath);
            ClsConfig.Language = "en";
            ClsConfig.MaxFamilyCount = Properties.Settings.Default.MaxFamilyCount;

            mProjectDir = Path.Combine(Path.GetTempPath(), "SoltaRioScreens1_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mProjectDir);

            ClsProgram.gFmlManager = new ClsFamilyManager();
            ClsProgram.gFmlManager.ProjectDirPath = mProjectDir;
        }

        public void Dispose()
        {
            Directory.Delete(mProjectDir, true);
        }

        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType()
                         .GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                         .Invoke(target, args);
        }

        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType()
                            .GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)
                            .GetValue(target);
        }

        /// <summary>
        /// Adds a family with the seed files and reads it as the family list's Settings button does.
        /// </summary>
        private ClsFamilyData SelectNewFamily(string name)
        {
            ClsFamilyManager manager = ClsProgram.gFmlManager;
            manager.ReadFamilyList();
            var data = new ClsFamilyData { Id = 1, Name = name };
            Assert.True(manager.AddFamily(data));
            manager.SelectedFamily = data;
            manager.ReadTerminalConfig_All();
            return data;
        }

        /// <summary>
        /// Runs open (which shows a modal T) and closes, from a timer, the topmost visible form
        /// that open brought up on this thread: T, or anything shown over it (a message box) so
        /// that the test cannot hang. Forms open before the call are left alone; forms it opened
        /// are disposed afterwards. An exception raised inside the modal loop (e.g. in a Load
        /// handler) is thrown again here instead of showing the runtime's exception dialog.
        /// Returns the T that was closed, or null when none appeared.
        /// </summary>
        private static T CloseWhenShown<T>(Action open) where T : Form
        {
            T seen = null;
            Exception error = null;
            var before = System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList();
            // Forms of tests running on other threads are not this call's.
            Func<List<Form>> opened = () => System.Windows.Forms.Application.OpenForms.Cast<Form>()
                                                .Except(before).Where(f => !f.InvokeRequired).ToList();
            ThreadExceptionEventHandler onError = (s, e) => error = error ?? e.Exception;

            System.Windows.Forms.Application.ThreadException += onError;
            try
            {
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        Form top = opened().LastOrDefault(f => f.Visible);
                        if (top != null)
                        {
                            seen = seen ?? top as T;
                            top.Close();
                        }
                    };
                    timer.Start();
                    open();
                }
            }
            finally
            {
                System.Windows.Forms.Application.ThreadException -= onError;
                opened().ForEach(f => f.Dispose());
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            return seen;
        }

        [Fact]
        public void FrmVersion_ShowsProgramNameAndAssemblyVersion()
        {
            using (var frm = new FrmVersion())
            {
                frm.Show();

                Assert.Equal(SoltaRio.Resource.Application.ID039901, Field<Label>(frm, "lblAppName").Text);
                Assert.Equal(typeof(ClsConfig).Assembly.GetName().Version.ToString(3),
                             Field<Label>(frm, "lblVersion").Text);
            }
        }

        [Fact]
        public void FrmFamilyList_AddsRenamesCopiesAndDeletesFamilies()
        {
            using (var frm = new FrmFamilyList())
            {
                frm.Show();
                var grid = Field<DataGridView>(frm, "grdFamily");

                Assert.True((bool)Call(frm, "AddFamily", "  Line1 "));
                ClsFamilyData line1 = ClsProgram.gFmlManager.GetFamilyDataByName("Line1");
                Assert.Equal(1, line1.Id);
                Assert.True(File.Exists(Path.Combine(mProjectDir, "Line1", "TerminalConfig.xml")));

                Assert.True((bool)Call(frm, "RenameFamily", line1, "Line2"));
                Assert.False(Directory.Exists(Path.Combine(mProjectDir, "Line1")));

                Assert.True((bool)Call(frm, "CopyFamily", line1, "Line3"));
                Assert.True(File.Exists(Path.Combine(mProjectDir, "Line3", "ControlConfig.xml")));
                Assert.Equal(new[] { "1\tLine2", "2\tLine3" }, File.ReadAllLines(Path.Combine(mProjectDir, "Family.lst")));
                Assert.Equal(new[] { "Line2", "Line3" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));

                Assert.True((bool)Call(frm, "DeleteFamily", line1));
                Assert.False(Directory.Exists(Path.Combine(mProjectDir, "Line2")));
                Assert.Equal(new[] { "2\tLine3" }, File.ReadAllLines(Path.Combine(mProjectDir, "Family.lst")));
                Assert.Single(grid.Rows.Cast<DataGridViewRow>());

                // The freed id is used again.
                Assert.True((bool)Call(frm, "AddFamily", "Line4"));
                Assert.Equal(1, ClsProgram.gFmlManager.GetFamilyDataByName("Line4").Id);
            }
        }

        [Fact]
        public void FrmFamilyList_NameRules()
        {
            using (var frm = new FrmFamilyList())
            {
                frm.Show();
                Assert.True((bool)Call(frm, "AddFamily", "Line1"));
                ClsFamilyData line1 = ClsProgram.gFmlManager.GetFamilyDataByName("Line1");

                Assert.Equal(SoltaRio.Resource.Application.ID020501, Call(frm, "GetFamilyNameError", "", null));
                Assert.Equal(string.Format(SoltaRio.Resource.Application.ID020502, ClsFamilyManager.C_ESCAPE_STRING),
                             Call(frm, "GetFamilyNameError", "a:b", null));
                Assert.Equal(SoltaRio.Resource.Application.ID020503, Call(frm, "GetFamilyNameError", "LINE1", null));
                // A family may take its own name in another case.
                Assert.Null(Call(frm, "GetFamilyNameError", "LINE1", line1));
                Assert.Null(Call(frm, "GetFamilyNameError", "Line 2", null));
            }
        }

        [Fact]
        public void FrmControlSetting_StoresTheNewControlType()
        {
            SelectNewFamily("Line1");
            using (var frm = new FrmControlSetting())
            {
                frm.ControlType = ControlTypeEnum.Interlock;
                frm.Show();

                Assert.True((bool)Call(frm, "ChangeControlType", ControlTypeEnum.Schedule));

                var stored = new ClsContactOutputConfigFile().Read(ClsProgram.gFmlManager.ContactOutputConfigPath);
                Assert.Equal(ControlTypeEnum.Schedule, stored.ControlType);
                Assert.Equal(ControlTypeEnum.Schedule, ClsProgram.gFmlManager.TerminalConfig.ContactOutputConfig.ControlType);
            }

            // With the stored type preselected, OK goes on without asking.
            using (var frm = new FrmControlSetting())
            {
                frm.ControlType = ControlTypeEnum.Schedule;
                frm.Show();
                Assert.True(Field<RadioButton>(frm, "rdoSchedule").Checked);

                Call(frm, "btnOK_Click", null, EventArgs.Empty);

                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal(ControlTypeEnum.Schedule, frm.ControlType);
            }
        }

        [Fact]
        public void FrmCControlSetting_HostsTheThreeCompressorForms()
        {
            SelectNewFamily("Line1");
            ClsProgram.gFmlManager.clearContactOutputConfig(ControlTypeEnum.Compressor);

            using (var frm = new FrmCControlSetting())
            {
                frm.ControlType = ControlTypeEnum.Compressor;
                frm.Show();
                var panel = Field<Panel>(frm, "pnlMainC");
                Func<Control> shown = () => panel.Controls.Cast<Control>().Single(c => c.Visible);

                Assert.Equal(3, panel.Controls.Count);
                Assert.IsType<FrmC_CompressorSetting>(shown());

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

                Assert.NotNull(CloseWhenShown<FrmControlMonitor>(
                    () => Call(frm, "btnControlMonitor_Click", null, EventArgs.Empty)));
            }
        }

        [Fact]
        public void FrmVerifySetting_OpensTheMeasuredValueMonitor()
        {
            // The measured value monitor looks up the unit's model, read at start.
            ClsProgram.gModelMgr = new ClsModelManager();
            ClsProgram.gModelMgr.ReadModelFile();
            ClsProgram.gModelMgr.ReadModelInfoFile();
            SelectNewFamily("Line1");
            ClsProgram.gFmlManager.TerminalConfig.ParentTerminal.ExtensionUnit1 = new ClsUnitData { Model = "EMU4-A2", Name = "Feeder" };

            using (var frm = new FrmVerifySetting())
            {
                frm.Show();

                Assert.NotNull(CloseWhenShown<FrmMeasurePointMonitor>(
                    () => Call(frm, "btnMeasurePointMonitor_Click", null, EventArgs.Empty)));
            }
        }
    }
}
