using System;
using System.Windows.Forms;
using SoltaRio.Data;
using SoltaRio.Util.ClsException;
using Application = SoltaRio.Resource.Application;

namespace SoltaRio.UI
{
    /// <summary>
    /// Family list of the open project: adds, renames, copies and deletes families and opens a
    /// family's setting menu or maintenance menu.
    /// </summary>
    public partial class FrmFamilyList : Form
    {
        #region 初期化

        /// <summary>
        /// Constructor.
        /// </summary>
        public FrmFamilyList()
        {
            InitializeComponent();
        }

        #endregion

        #region イベント

        /// <summary>
        /// Reads the family list of the project chosen on the top screen.
        /// </summary>
        private void FrmFamilyList_Load(object sender, EventArgs e)
        {
            this.lblProject.Text = ClsProgram.gFmlManager.ProjectName;
            // The Name setter cuts longer names, so longer input is refused while typing instead.
            this.txtFamilyName.MaxLength = ClsFamilyData.C_FAMILY_LINE_NAME_LEN;

            ClsProgram.gFmlManager.ReadFamilyList();
            this.SetFamilyList(null);
        }

        /// <summary>
        /// Shows the selected family's name in the name box, ready to be renamed or copied.
        /// </summary>
        private void grdFamily_SelectionChanged(object sender, EventArgs e)
        {
            ClsFamilyData data = this.GetSelectedFamily();
            if (data != null)
            {
                this.txtFamilyName.Text = data.Name;
            }
            this.EnableButtons();
        }

        /// <summary>
        /// The Settings and Maintenance cells work as buttons of their row's family.
        /// </summary>
        private void grdFamily_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            ClsFamilyData data = this.grdFamily.Rows[e.RowIndex].Tag as ClsFamilyData;
            if (e.ColumnIndex == this.colSettings.Index)
            {
                this.ShowSettingMenu(data);
            }
            else if (e.ColumnIndex == this.colMaintenance.Index)
            {
                this.ShowMaintenanceMenu(data);
            }
        }

        /// <summary>
        /// Adds a family named by the name box.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.AddFamily(this.txtFamilyName.Text);
        }

        /// <summary>
        /// Renames the selected family to the name in the name box.
        /// </summary>
        private void btnRename_Click(object sender, EventArgs e)
        {
            this.RenameFamily(this.GetSelectedFamily(), this.txtFamilyName.Text);
        }

        /// <summary>
        /// Copies the selected family to a new family named by the name box.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            this.CopyFamily(this.GetSelectedFamily(), this.txtFamilyName.Text);
        }

        /// <summary>
        /// Deletes the selected family and its folder after confirmation.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            ClsFamilyData data = this.GetSelectedFamily();
            if (data == null)
            {
                return;
            }

            if (ClsAppMessage.Show(string.Format(Application.ID020601, data.Name),
                                   MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Exclamation,
                                   MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            this.DeleteFamily(data);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Adds a new family with a free id. Returns false when a name rule or the data layer
        /// refuses it; the reason has been shown.
        /// </summary>
        private bool AddFamily(string inputName)
        {
            if (!this.CheckFamilyCount())
            {
                return false;
            }

            string name = ClsProgram.gFmlManager.TrimedText(inputName);
            if (!this.CheckFamilyName(name, null))
            {
                return false;
            }

            ClsFamilyData data = new ClsFamilyData();
            data.Id = this.GetFreeFamilyId();
            data.Name = name;

            bool result = ClsProgram.gFmlManager.AddFamily(data);
            this.SetFamilyList(result ? data : null);
            return result;
        }

        /// <summary>
        /// Renames a family. An unchanged name does nothing.
        /// </summary>
        private bool RenameFamily(ClsFamilyData data, string inputName)
        {
            if (data == null)
            {
                return false;
            }

            string name = ClsProgram.gFmlManager.TrimedText(inputName);
            if (name == data.Name)
            {
                return true;
            }
            if (!this.CheckFamilyName(name, data))
            {
                return false;
            }

            bool result = ClsProgram.gFmlManager.UpdateFamily(data, name);
            // Rebuilt in both cases: a failed list write still leaves the folder renamed.
            this.SetFamilyList(data);
            return result;
        }

        /// <summary>
        /// Copies a family's folder to a new family with a free id.
        /// </summary>
        private bool CopyFamily(ClsFamilyData source, string inputName)
        {
            if (source == null)
            {
                return false;
            }
            if (!this.CheckFamilyCount())
            {
                return false;
            }

            string name = ClsProgram.gFmlManager.TrimedText(inputName);
            if (!this.CheckFamilyName(name, null))
            {
                return false;
            }

            ClsFamilyData data = new ClsFamilyData();
            data.Id = this.GetFreeFamilyId();
            data.Name = name;

            bool result = ClsProgram.gFmlManager.DuplicateFamily(source.Name, data);
            this.SetFamilyList(result ? data : source);
            return result;
        }

        /// <summary>
        /// Deletes a family that the user has confirmed.
        /// </summary>
        private bool DeleteFamily(ClsFamilyData data)
        {
            bool result = ClsProgram.gFmlManager.DeleteFamily(data);
            this.SetFamilyList(null);
            return result;
        }

        /// <summary>
        /// Warns and returns false when the project already holds ClsConfig.MaxFamilyCount
        /// families.
        /// </summary>
        private bool CheckFamilyCount()
        {
            if (ClsProgram.gFmlManager.FamilyDataList.Count >= ClsConfig.MaxFamilyCount)
            {
                ClsAppMessage.ShowWarning(string.Format(Application.ID020504, ClsConfig.MaxFamilyCount));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Warns and returns false when a (trimmed) family name is empty, contains a character
        /// that cannot be used in a folder name, or is used by another family than self.
        /// </summary>
        private bool CheckFamilyName(string name, ClsFamilyData self)
        {
            string message = this.GetFamilyNameError(name, self);
            if (message != null)
            {
                ClsAppMessage.ShowWarning(message);
                this.txtFamilyName.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The message for the first name rule that the name breaks, or null when it keeps them
        /// all. Names are compared without case, as the folders are.
        /// </summary>
        private string GetFamilyNameError(string name, ClsFamilyData self)
        {
            if (string.IsNullOrEmpty(name))
            {
                return Application.ID020501;
            }
            if (name.IndexOfAny(ClsFamilyManager.C_ESCAPE_STRING.ToCharArray()) >= 0)
            {
                return string.Format(Application.ID020502, ClsFamilyManager.C_ESCAPE_STRING);
            }
            ClsFamilyData found = ClsProgram.gFmlManager.GetFamilyDataByName(name);
            if (found != null && found != self)
            {
                return Application.ID020503;
            }
            return null;
        }

        /// <summary>
        /// The lowest id from 1 that no family uses. Ids above ClsConfig.MaxFamilyCount are
        /// dropped when the list file is read, and CheckFamilyCount keeps one free below it.
        /// </summary>
        private int GetFreeFamilyId()
        {
            int id = 1;
            while (ClsProgram.gFmlManager.GetFamilyDataById(id) != null)
            {
                id++;
            }
            return id;
        }

        /// <summary>
        /// Selects the family and reads its three config files; a read failure shows its message
        /// and returns false.
        /// </summary>
        private bool SelectFamily(ClsFamilyData data)
        {
            if (data == null)
            {
                return false;
            }

            ClsProgram.gFmlManager.SelectedFamily = data;
            try
            {
                ClsProgram.gFmlManager.ReadTerminalConfig_All();
            }
            catch (ClsTerminalException ex)
            {
                ClsAppMessage.ShowError(Application.ID020513, ex);
                return false;
            }
            catch (ClsNetworkException ex)
            {
                ClsAppMessage.ShowError(Application.ID020514, ex);
                return false;
            }
            catch (ClsContactOutputException ex)
            {
                ClsAppMessage.ShowError(Application.ID020515, ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the family's setting menu; this list hides until the menu closes.
        /// </summary>
        private void ShowSettingMenu(ClsFamilyData data)
        {
            if (!this.SelectFamily(data))
            {
                return;
            }

            using (FrmSettingMenu frm = new FrmSettingMenu())
            {
                this.Hide();
                frm.ShowDialog(this);
                this.Show();
            }
        }

        /// <summary>
        /// Opens the family's maintenance menu; this list hides until the menu closes.
        /// </summary>
        private void ShowMaintenanceMenu(ClsFamilyData data)
        {
            if (!this.SelectFamily(data))
            {
                return;
            }

            using (FrmMaintenanceMenu frm = new FrmMaintenanceMenu())
            {
                this.Hide();
                frm.ShowDialog(this);
                this.Show();
            }
        }

        /// <summary>
        /// Rebuilds the grid from the family list and selects the given family (none when null).
        /// </summary>
        private void SetFamilyList(ClsFamilyData select)
        {
            this.grdFamily.Rows.Clear();
            foreach (ClsFamilyData data in ClsProgram.gFmlManager.FamilyDataList)
            {
                int index = this.grdFamily.Rows.Add(data.Name,
                                                    Properties.Resources.Settings,
                                                    Properties.Resources.Maintenance);
                this.grdFamily.Rows[index].Tag = data;
            }

            this.grdFamily.ClearSelection();
            this.txtFamilyName.Text = string.Empty;
            foreach (DataGridViewRow row in this.grdFamily.Rows)
            {
                if (row.Tag == select)
                {
                    row.Selected = true;
                    this.txtFamilyName.Text = select.Name;
                }
            }
            this.EnableButtons();
        }

        /// <summary>
        /// The family of the selected row, or null.
        /// </summary>
        private ClsFamilyData GetSelectedFamily()
        {
            if (this.grdFamily.SelectedRows.Count == 0)
            {
                return null;
            }
            return this.grdFamily.SelectedRows[0].Tag as ClsFamilyData;
        }

        /// <summary>
        /// Rename, copy and delete need a selected family.
        /// </summary>
        private void EnableButtons()
        {
            bool selected = (this.GetSelectedFamily() != null);
            this.btnRename.Enabled = selected;
            this.btnCopy.Enabled = selected;
            this.btnDelete.Enabled = selected;
        }

        #endregion
    }
}
