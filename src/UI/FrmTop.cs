/*
 * Start screen that lists recently opened project folders and lets the user create or open one.
 * The recent list is read from a config file each time it is drawn, trimmed to a fixed maximum,
 * and shown as link labels whose Tag holds the folder path. Every route to a project, a recent
 * link or either folder dialog, ends in ProjectSelected. That method records the folder as the
 * newest entry, stores it as the global project path, hides this form while the family list dialog
 * runs modally, and then redraws the list. A confirmed language change closes the form with Reload
 * set.
 */
using SoltaRio.Controls;
using SoltaRio.Data;
using SoltaRio.Properties;
using SoltaRio.Resource;
using SoltaRio.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace SoltaRio.UI
{
    /// <summary>
    /// トップ画面
    /// </summary>
    public class FrmTop : Form
    {
        #region プロパティ

        /// <summary>
        /// The list is kept newest first; ReadRecentProject rebuilds it on every SetRecentProject
        /// call, and ResizeRecentProjectList caps its length.
        /// </summary>
        private List<ClsRecentProjectData> mRecentProjectList;

        /// <summary>
        /// FrmTopを再表示するかどうか
        /// </summary>
        public bool Reload { get; set; }

        #endregion       

        #region コントロール

        private System.ComponentModel.IContainer components = null;
        private Label lblRecentProject;
        private FlowLayoutPanel pnlRecent;
        private Panel pnlLeft;
        private Label lblStart;
        private ClsCommonLinkLabel lnkOpenProject;
        private ClsCommonLinkLabel lnkNewProject;
        private Panel pnlTop;
        private Label lblAppName;
        private PictureBox pictureBox1;
        private Button btnVersion;
        private Button btnLanguage;

        #endregion

        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmTop()
        {
            InitializeComponent();
        }       

        #endregion

        #region イベント

        /// <summary>
        /// FrmTop画面からのロード時処理
        /// </summary>
        private void FrmTop_Load(object sender, EventArgs e)
        {
            this.Text = SoltaRio.Resource.Application.ID039901;

            SetRecentProject();
        }

        /// <summary>
        /// 言語切り替えボタン
        /// </summary>
        private void btnLanguage_Click(object sender, EventArgs e)
        {
            // Only a true result from the language dialog closes this form; Reload records that
            // the close came from a language change.
            if (ClsProgram.ShowLanguageForm())
            {
                Reload = true;
                this.Close();
            }
        }

        /// <summary>
        /// Version情報ボタン
        /// </summary>
        private void btnVersion_Click(object sender, EventArgs e)
        {
            using (var dlg = new FrmVersion())
            {
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// 最近開いたプロジェクト読込み
        /// </summary>
        private void ReadRecentProject()
        {
            // Any exception from Read falls back to an empty list so the screen can still be
            // drawn; finally trims whichever list results.
            try
            {
                var recentProjectFile = new ClsRecentProjectFile();
                mRecentProjectList = recentProjectFile.Read(ClsConfig.ClsRecentProjectFile.FilePath);
            }
            catch
            {
                mRecentProjectList = new List<ClsRecentProjectData>();
            }
            finally
            {
                ResizeRecentProjectList();
            }
        }

        /// <summary>
        /// 最近開いたプロジェクト追加
        /// </summary>
        private void AddRecentProject(ClsRecentProjectData data)
        {
            //プロジェクト格納場所が同一の場合はソート順を一番上に移動する
            mRecentProjectList.RemoveAll(x => string.Compare(x.ProjectDirPath, data.ProjectDirPath, true) == 0);

            // The case-insensitive removal comes first, so the entry is not duplicated. For
            // example, with [B, c:\a, D] and data C:\A, removal gives [B, D] and the insert gives
            // [C:\A, B, D].
            mRecentProjectList.Insert(0, data);

            ResizeRecentProjectList();

            // Write failures are ignored; the list in memory is still updated.
            try
            {
                var recentProjectFile = new ClsRecentProjectFile();
                recentProjectFile.Write(ClsConfig.ClsRecentProjectFile.FilePath, mRecentProjectList);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 最近開いたプロジェクト数をリサイズ
        /// </summary>
        private void ResizeRecentProjectList()
        {
            // Example: with a maximum of 5 and 7 entries, RemoveRange(5, 2) drops the two oldest
            // at the end. Lists at or under the maximum are left alone.
            if (mRecentProjectList.Count > ClsConfig.C_MAX_RECENT_PROJECT_COUNT)
            {
                mRecentProjectList.RemoveRange(ClsConfig.C_MAX_RECENT_PROJECT_COUNT, mRecentProjectList.Count - ClsConfig.C_MAX_RECENT_PROJECT_COUNT);
            }
        }

        /// <summary>
        /// 最近開いたプロジェクト情報に値セット
        /// </summary>
        private void SetRecentProject()
        {
            // The panel is cleared before re-reading, so repeated calls, such as after returning
            // from the family list, do not stack duplicate links.
            pnlRecent.Controls.Clear();

            ReadRecentProject();

            foreach (var recentProject in mRecentProjectList)
            {
                var lnkRecentProject = new ClsCommonLinkLabel();
                lnkRecentProject.AutoSize = true;
                lnkRecentProject.Text = recentProject.ProjectName;
                // Tag carries the folder path that RecentProject_LinkClicked passes to
                // ProjectSelected; the text shows ProjectName and the tooltip shows the full path.
                lnkRecentProject.Tag = recentProject.ProjectDirPath;
                lnkRecentProject.LinkClicked += new LinkLabelLinkClickedEventHandler(RecentProject_LinkClicked);
                lnkRecentProject.Margin = new Padding(0, 0, 0, 8);
                // Width is capped to the panel and height to one link line, so a long name cannot
                // widen the flow panel.
                lnkRecentProject.MaximumSize = new System.Drawing.Size(pnlRecent.Width, lnkNewProject.Height);
                pnlRecent.Controls.Add(lnkRecentProject);

                var tip = new ToolTip();
                tip.SetToolTip(lnkRecentProject, recentProject.ProjectDirFullPath);
            }
        }

        /// <summary>
        /// 最近開いたプロジェクトをクリック
        /// </summary>
        private void RecentProject_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only link labels with a Tag reach ProjectSelected; the cast to string relies on
            // SetRecentProject storing ProjectDirPath there.
            if (sender is LinkLabel)
            {
                var lnk = (LinkLabel)sender;

                if (lnk.Tag != null)
                {
                    var projectDirPath = (string)lnk.Tag;
                    this.ProjectSelected(projectDirPath);
                }
            }
        }

        /// <summary>
        /// 新規プロジェクト作成リンククリック
        /// </summary>
        private void lnkNewProject_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The result goes straight to ProjectSelected, which ignores a null or empty path.
            // This differs from the open link only in the title resource and the boolean passed.
            string projectDirPath = ClsSelectFolderDlg.SelectFolderDialog(this, SoltaRio.Resource.Application.ID030301, true, Environment.SpecialFolder.Personal);

            this.ProjectSelected(projectDirPath);
        }

        /// <summary>
        /// プロジェクトを開くリンククリック
        /// </summary>
        private void lnkOpenProject_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string projectDirPath = ClsSelectFolderDlg.SelectFolderDialog(this, SoltaRio.Resource.Application.ID030302, false, Environment.SpecialFolder.Personal);

            this.ProjectSelected(projectDirPath);
        }

        /// <summary>
        /// プロジェクト
        /// </summary>
        private void ProjectSelected(string projectDirPath)
        {
            // An empty path returns silently. A path that does not exist shows an error naming it
            // and leaves the list unchanged.
            if (string.IsNullOrEmpty(projectDirPath))
            {
                return;
            }

            if (!Directory.Exists(projectDirPath))
            {
                ClsAppMessage.ShowError(string.Format(SoltaRio.Resource.Application.ID020301, projectDirPath));
                return;
            }

            // The global project path and the recent list file are both updated before the family
            // list dialog opens.
            ClsProgram.gFmlManager.ProjectDirPath = projectDirPath;
            var recentProjectData = new ClsRecentProjectData();
            recentProjectData.ProjectDirPath = projectDirPath;

            AddRecentProject(recentProjectData);

            //家族一覧クラスへ移動
            Hide();

            // ShowDialog blocks until the family list closes; the top screen is then shown again
            // and redrawn so the chosen project appears first.
            using (var dlg = new FrmFamilyList())
            {
                dlg.ShowDialog(this);
            }
            Show();

            SetRecentProject();
        }

        #endregion

        #region デザイナ

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This is the designer-built layout: texts, sizes and positions come from the form's
        /// resources via ApplyResources, and the link and button click handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTop));
            this.lblRecentProject = new System.Windows.Forms.Label();
            this.pnlRecent = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.lblStart = new System.Windows.Forms.Label();
            this.lnkOpenProject = new SoltaRio.Controls.ClsCommonLinkLabel();
            this.lnkNewProject = new SoltaRio.Controls.ClsCommonLinkLabel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btnVersion = new System.Windows.Forms.Button();
            this.btnLanguage = new System.Windows.Forms.Button();
            this.lblAppName = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlLeft.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRecentProject
            // 
            resources.ApplyResources(this.lblRecentProject, "lblRecentProject");
            this.lblRecentProject.Name = "lblRecentProject";
            // 
            // pnlRecent
            // 
            resources.ApplyResources(this.pnlRecent, "pnlRecent");
            this.pnlRecent.Name = "pnlRecent";
            // 
            // pnlLeft
            // 
            resources.ApplyResources(this.pnlLeft, "pnlLeft");
            this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pnlLeft.Controls.Add(this.lblStart);
            this.pnlLeft.Controls.Add(this.lnkOpenProject);
            this.pnlLeft.Controls.Add(this.lnkNewProject);
            this.pnlLeft.Name = "pnlLeft";
            // 
            // lblStart
            // 
            resources.ApplyResources(this.lblStart, "lblStart");
            this.lblStart.Name = "lblStart";
            // 
            // lnkOpenProject
            // 
            resources.ApplyResources(this.lnkOpenProject, "lnkOpenProject");
            this.lnkOpenProject.ActiveLinkColor = System.Drawing.Color.FromArgb(119, 170, 255);
            this.lnkOpenProject.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkOpenProject.LinkColor = System.Drawing.Color.FromArgb(30, 80, 162);
            this.lnkOpenProject.Name = "lnkOpenProject";
            this.lnkOpenProject.TabStop = true;
            this.lnkOpenProject.VisitedLinkColor = System.Drawing.Color.FromArgb(30, 80, 162);
            this.lnkOpenProject.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkOpenProject_LinkClicked);
            // 
            // lnkNewProject
            // 
            resources.ApplyResources(this.lnkNewProject, "lnkNewProject");
            this.lnkNewProject.ActiveLinkColor = System.Drawing.Color.FromArgb(119, 170, 255);
            this.lnkNewProject.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkNewProject.LinkColor = System.Drawing.Color.FromArgb(30, 80, 162);
            this.lnkNewProject.Name = "lnkNewProject";
            this.lnkNewProject.TabStop = true;
            this.lnkNewProject.VisitedLinkColor = System.Drawing.Color.FromArgb(30, 80, 162);
            this.lnkNewProject.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNewProject_LinkClicked);
            // 
            // pnlTop
            // 
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pnlTop.Controls.Add(this.btnVersion);
            this.pnlTop.Controls.Add(this.btnLanguage);
            this.pnlTop.Controls.Add(this.lblAppName);
            this.pnlTop.Controls.Add(this.pictureBox1);
            this.pnlTop.Name = "pnlTop";
            // 
            // btnVersion
            // 
            resources.ApplyResources(this.btnVersion, "btnVersion");
            this.btnVersion.BackgroundImage = SoltaRio.Properties.Resources.Version;
            this.btnVersion.FlatAppearance.BorderSize = 0;
            this.btnVersion.Name = "btnVersion";
            this.btnVersion.UseVisualStyleBackColor = true;
            this.btnVersion.Click += new System.EventHandler(this.btnVersion_Click);
            // 
            // btnLanguage
            // 
            resources.ApplyResources(this.btnLanguage, "btnLanguage");
            this.btnLanguage.BackgroundImage = SoltaRio.Properties.Resources.Language;
            this.btnLanguage.FlatAppearance.BorderSize = 0;
            this.btnLanguage.Name = "btnLanguage";
            this.btnLanguage.UseVisualStyleBackColor = true;
            this.btnLanguage.Click += new System.EventHandler(this.btnLanguage_Click);
            // 
            // lblAppName
            // 
            resources.ApplyResources(this.lblAppName, "lblAppName");
            this.lblAppName.ForeColor = System.Drawing.Color.FromArgb(0, 58, 143);
            this.lblAppName.Name = "lblAppName";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = SoltaRio.Properties.Resources.EcoMonitorPlus;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // FrmTop
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlRecent);
            this.Controls.Add(this.lblRecentProject);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmTop";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.FrmTop_Load);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
