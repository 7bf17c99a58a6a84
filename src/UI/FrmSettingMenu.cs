/*
 * Shows the current project and family, followed by buttons that each open a setting dialog
 * modally. The summary labels are filled from the shared ClsProgram.gFmlManager. They are filled
 * again after the dialogs that may change terminal or control-type data close. The control-type
 * button chains two dialogs: one picks the type, and a second, chosen by that type, edits its
 * details. It starts from the type code that initForm stored in the label's Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SoltaRio.Data;

namespace SoltaRio.UI
{
    public partial class FrmSettingMenu : Form
    {
        /// <summary>
        /// コントラクタ
        /// </summary>
        public FrmSettingMenu()
        {
            InitializeComponent();
        }
        /// <summary>
        /// ロード時の画面の初期化
        /// </summary>
        private void FrmSettingMenu_Load(object sender, EventArgs e)
        {
            this.initForm();
        }
        /// <summary>
        /// 画面の初期化
        /// </summary>
        private void initForm()
        {
            // The header reads as project name, then " > ", then the selected family's name.
            this.lblFamily.Text = string.Format("{0} > {1}"
                                    , ClsProgram.gFmlManager.ProjectName
                                    , ClsProgram.gFmlManager.SelectedFamily.Name);
            // Both labels are cleared first, so if a later call throws, they show nothing rather
            // than values from before.
            this.lblTerminalCount.Text = "";
            this.lblControlType.Text = "";

            this.lblTerminalCount.Text = ClsProgram.gFmlManager.TerminalConfig.GetTerminalDataCount().ToString();

            string strTypeName;
            // The returned code is kept in the label's Tag; btnSetControlMethod_Click parses it as
            // the starting control type.
            string result = ClsProgram.gFmlManager.TerminalConfig.CollectControlTypeName(out strTypeName);
            this.lblControlType.Text = strTypeName;
            this.lblControlType.Tag = result;
        }

        /// <summary>
        /// 入出力チェックボタンのクリック時のイベント
        /// </summary>
        private void btnVerifySettings_Click(object sender, EventArgs e)
        {
            using (FrmVerifySetting frm = new FrmVerifySetting())
            {
                frm.ShowDialog(this);
            }
        }
        /// <summary>
        /// 読み取るボタンのクリック時のイベント
        /// </summary>
        private void btnReadSettings_Click(object sender, EventArgs e)
        {
            try
            {
                using (FrmReadSetting frm = new FrmReadSetting())
                {
                    frm.ShowDialog(this);
                }
            }
            finally
            {
                // Refreshing in finally updates the summary even when the dialog throws.
                this.initForm();
            }
        }
        /// <summary>
        /// 端末数/端末ﾃﾞｰﾀ設定ボタンのクリック時のイベント
        /// </summary>
        private void btnSetTerminal_Click(object sender, EventArgs e)
        {
            try
            {
                using (FrmTerminalSetting frm = new FrmTerminalSetting())
                {
                    frm.ShowDialog(this);
                }
            }
            finally
            {
                this.initForm();
            }
        }

        /// <summary>
        /// 制御方式設定ボタンのクリック時のイベント
        /// </summary>
        private void btnSetControlMethod_Click(object sender, EventArgs e)
        {
            // This stays Interlock unless the type dialog returns OK, and in that case it is
            // overwritten.
            ControlTypeEnum controlType = ControlTypeEnum.Interlock;
            try
            {
                DialogResult result;
                using (FrmControlSetting frm = new FrmControlSetting())
                {
                    int value = 0;
                    // A Tag that does not parse as an integer, including null, falls back to
                    // Interlock. Any integer is cast to the enum without a range check.
                    string strType = (string)this.lblControlType.Tag;
                    if (int.TryParse(strType, out value))
                    {
                        frm.ControlType = (ControlTypeEnum)value;
                    }
                    else
                    {
                        frm.ControlType = ControlTypeEnum.Interlock;
                    }
                    result = frm.ShowDialog(this);
                    if (result == DialogResult.OK)
                    {
                        // The chosen type is read while the dialog is still inside its using
                        // block, before it is disposed.
                        controlType = frm.ControlType;
                    }
                }

                // Only the Interlock, Compressor and Schedule cases open a detail dialog. Any
                // other value, or a cancelled type dialog, skips the second step and only
                // refreshes the summary.
                if (result == DialogResult.OK)
                {
                    switch (controlType)
                    {
                        case ControlTypeEnum.Interlock:
                            using (FrmILControlSetting frm = new FrmILControlSetting())
                            {
                                frm.ControlType = controlType;
                                frm.ShowDialog(this);
                            }
                            break;
                        case ControlTypeEnum.Compressor:
                            using (FrmCControlSetting frm = new FrmCControlSetting())
                            {
                                frm.ControlType = controlType;
                                frm.ShowDialog(this);
                            }
                            break;
                        case ControlTypeEnum.Schedule:
                            using (FrmSCControlSetting frm = new FrmSCControlSetting())
                            {
                                frm.ControlType = controlType;
                                frm.ShowDialog(this);
                            }
                            break;
                    }
                }
            }
            finally
            {
                this.initForm();
            }
        }
        /// <summary>
        /// ﾈｯﾄﾜｰｸ書き込みボタンのクリック時のイベント
        /// </summary>
        private void btnWriteNetwork_Click(object sender, EventArgs e)
        {
            using (FrmWriteNetwork frm = new FrmWriteNetwork())
            {
                frm.ShowDialog(this);
            }
        }
        /// <summary>
        /// ﾈｯﾄﾜｰｸ入出力ﾁｪｯｸボタンのクリック時のイベント
        /// </summary>
        private void btnVerifyNetwork_Click(object sender, EventArgs e)
        {
            // The network check opens only when model codes were returned; a null result skips the
            // dialog.
            Dictionary<int, string> ModelCode = this.ReadModelCode();

            if (ModelCode != null)
            {
                using (FrmVerifyNetwork frm = new FrmVerifyNetwork())
                {
                    frm.ModelCode = ModelCode;
                    frm.ShowDialog(this);
                }
            }
        }
        /// <summary>
        /// Modelファイルからﾓﾃﾞﾙｺｰﾄﾞを読み取る
        /// </summary>
        private Dictionary<int, string> ReadModelCode()
        {
            // Modelファイルのﾊﾟｽ取得。
            string filePath = ClsConfig.ClsModelCodeFile.FilePath;
            ClsModelCodeFile file = new ClsModelCodeFile();
            // The path comes from the ClsConfig.ClsModelCodeFile setting; whatever Read returns,
            // null included, goes straight to the caller.
            return file.Read(filePath);
        }
        /// <summary>
        /// 設定書き込みボタンのクリック時のイベント
        /// </summary>
        private void btnWriteSettings_Click(object sender, EventArgs e)
        {
            using (FrmWriteSetting frm = new FrmWriteSetting())
            {
                frm.ShowDialog(this);
            }
        }
        /// <summary>
        /// Run/Stop切り替えボタンのクリック時のイベント
        /// </summary>
        private void btnChangeRunStop_Click(object sender, EventArgs e)
        {
            using (FrmChangeRunStop frm = new FrmChangeRunStop())
            {
                frm.ShowDialog(this);
            }
        }
    }
}
