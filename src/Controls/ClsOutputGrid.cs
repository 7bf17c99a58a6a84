using SoltaRio.Data;
using SoltaRio.Util;
using SoltaRio.Util.ClsException;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SoltaRio.Controls
{
    /// <summary>
    /// 出力選択グリッド
    /// The interlock screen's grid of terminals x outputs: one row per terminal (its "ID:name" in
    /// the row header, its OID in the row's Tag) and the columns DY1, DY2, DY3 and the analog
    /// output. A cell shows the name of the output set there, or nothing. The context menu copies
    /// a set output and pastes it onto another output of the same kind; paste and delete are
    /// written to ControlConfig.xml at once.
    /// </summary>
    public partial class ClsOutputGrid : ClsGridControl
    {
        /// <summary>
        /// Column number of the analog output. The columns are numbered from 1, so DY1 to DY3 are
        /// 1 to 3, the same as their contact OutputID, and the outputID handed out for a cell is
        /// its column number.
        /// </summary>
        public const int C_ANALOG_COLUMN = 4;

        /// <summary>
        /// Receives the terminal OID and the outputID (column number) of the newly selected cell.
        /// </summary>
        public delegate void SelectionChangedEventHandler(int terminalOID, int outputID);

        /// <summary>
        /// Raised when another cell becomes current, once after SetSettingData, and after a paste
        /// or delete so that the form reloads what the cell now holds. It hides the
        /// DataGridView event of the same name.
        /// </summary>
        public new event SelectionChangedEventHandler SelectionChanged;

        /// <summary>Back colour that marks the copied output.</summary>
        private static readonly Color C_COPY_BACKCOLOR = Color.FromArgb(255, 242, 204);

        private ClsSettingData mSettingData;

        /// <summary>True while rows are rebuilt, so no SelectionChanged is raised meanwhile.</summary>
        private bool mUpdating = false;

        /// <summary>
        /// The copied output: where it came from and a copy of its data. Exactly one of
        /// mCopyContact and mCopyAnalog is set while a copy is pending, neither otherwise.
        /// </summary>
        private int mCopyOID;
        private int mCopyOutputID;
        private ClsContactOutputData mCopyContact;
        private ClsAnalogOutputData mCopyAnalog;

        public ClsOutputGrid()
        {
            InitializeComponent();

            colDY1.HeaderText = Resource.Application.ID012922;
            colDY2.HeaderText = Resource.Application.ID012923;
            colDY3.HeaderText = Resource.Application.ID012924;
            colAnalog.HeaderText = Resource.Application.ID012925;
            menuCopy.Text = Resource.Application.ID010926;
            menuPaste.Text = Resource.Application.ID010927;
        }

        /// <summary>
        /// The selected cell's terminal OID, outputID and stored output (Contact for DY1-3, Analog
        /// for the analog column; null when nothing is set there). All zero and null when no cell
        /// is selected.
        /// </summary>
        public ClsSelectedOutputData SelectedOutputData
        {
            get
            {
                ClsSelectedOutputData selected = new ClsSelectedOutputData();
                if (mSettingData == null || CurrentCell == null)
                {
                    return selected;
                }

                int terminalOID = (int)Rows[CurrentCell.RowIndex].Tag;
                int outputID = CurrentCell.ColumnIndex + 1;
                ClsContactOutputConfig config = mSettingData.ContactOutputConfig;
                if (outputID == C_ANALOG_COLUMN)
                {
                    selected.SelectAnalog(terminalOID, outputID, config.FindAnalogOutput(terminalOID));
                }
                else
                {
                    selected.SelectContact(terminalOID, outputID, config.FindContactOutput(terminalOID, outputID));
                }
                return selected;
            }
        }

        /// <summary>
        /// True when the selected cell holds no stored output.
        /// </summary>
        public bool IsBlank
        {
            get
            {
                ClsSelectedOutputData selected = SelectedOutputData;
                return selected.Contact == null && selected.Analog == null;
            }
        }

        /// <summary>
        /// Builds one row per terminal of the setting data, in list order, fills in the output
        /// names, selects DY1 of the first terminal and raises SelectionChanged for it. Any
        /// pending copy is dropped.
        /// </summary>
        /// <param name="settingData">設定データ</param>
        public void SetSettingData(ClsSettingData settingData)
        {
            mSettingData = settingData;
            clearCopy();

            mUpdating = true;
            try
            {
                Rows.Clear();
                foreach (ClsConfigData terminal in settingData.TerminalList)
                {
                    DataGridViewRow row = Rows[Rows.Add()];
                    row.Tag = terminal.OID;
                    row.HeaderCell.Value = string.Format("{0}:{1}", terminal.ID, terminal.MainUnit.Name);
                }
                updateGridData();

                if (Rows.Count > 0)
                {
                    CurrentCell = Rows[0].Cells[0];
                }
            }
            finally
            {
                mUpdating = false;
            }
            raiseSelectionChanged();
        }

        /// <summary>
        /// Shows again the name of every output as the configuration holds it now, and marks the
        /// copied output. The selection is kept.
        /// </summary>
        public void updateGridData()
        {
            if (mSettingData == null)
            {
                return;
            }

            ClsContactOutputConfig config = mSettingData.ContactOutputConfig;
            foreach (DataGridViewRow row in Rows)
            {
                int terminalOID = (int)row.Tag;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    int outputID = cell.ColumnIndex + 1;
                    string name = null;
                    if (outputID == C_ANALOG_COLUMN)
                    {
                        ClsAnalogOutputData analog = config.FindAnalogOutput(terminalOID);
                        name = (analog == null) ? null : analog.Name;
                    }
                    else
                    {
                        ClsContactOutputData contact = config.FindContactOutput(terminalOID, outputID);
                        name = (contact == null) ? null : contact.Name;
                    }
                    cell.Value = name ?? string.Empty;
                    cell.Style.BackColor = isCopySource(terminalOID, outputID) ? C_COPY_BACKCOLOR : Color.Empty;
                }
            }
        }

        /// <summary>
        /// Drops a pending copy and its mark.
        /// </summary>
        public void clearCopyData()
        {
            clearCopy();
            updateGridData();
        }

        /// <summary>
        /// Deletes the output of the selected cell after the user confirms, and writes
        /// ControlConfig.xml. A failed write puts the output back and shows the error. Does
        /// nothing on a blank cell.
        /// </summary>
        public void deleteContactOutput()
        {
            ClsSelectedOutputData before = SelectedOutputData;
            if (before.Contact == null && before.Analog == null)
            {
                return;
            }

            if (ClsAppMessage.Show(Resource.Application.ID020901, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            ClsContactOutputConfig config = mSettingData.ContactOutputConfig;
            if (before.OutputID == C_ANALOG_COLUMN)
            {
                config.DeleteAnalogOutput(before.SelectOID);
            }
            else
            {
                config.DeleteContactOutput(before.SelectOID, before.OutputID);
            }

            if (!writeOutput(before))
            {
                return;
            }

            if (isCopySource(before.SelectOID, before.OutputID))
            {
                clearCopy();
            }
            updateGridData();
            raiseSelectionChanged();
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            raiseSelectionChanged();
        }

        /// <summary>
        /// A right click makes the clicked cell current before the context menu opens.
        /// </summary>
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDown(e);
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                CurrentCell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            }
        }

        /// <summary>
        /// Row headers are painted here, background, border and the terminal text only: Mono
        /// draws the current-row arrow over the start of the text, and in a grid of single cells
        /// the arrow adds nothing.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.ColumnIndex >= 0 || e.RowIndex < 0)
            {
                return;
            }

            e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
            Rectangle textArea = new Rectangle(e.CellBounds.X + 4, e.CellBounds.Y, e.CellBounds.Width - 8, e.CellBounds.Height);
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.Value), e.CellStyle.Font, textArea, e.CellStyle.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            e.Handled = true;
        }

        private void raiseSelectionChanged()
        {
            if (mUpdating || CurrentCell == null || SelectionChanged == null)
            {
                return;
            }
            SelectionChanged((int)Rows[CurrentCell.RowIndex].Tag, CurrentCell.ColumnIndex + 1);
        }

        private void clearCopy()
        {
            mCopyOID = 0;
            mCopyOutputID = 0;
            mCopyContact = null;
            mCopyAnalog = null;
        }

        private bool isCopySource(int terminalOID, int outputID)
        {
            return (mCopyContact != null || mCopyAnalog != null) &&
                   mCopyOID == terminalOID && mCopyOutputID == outputID;
        }

        /// <summary>
        /// A copy can be pasted onto another cell of the same kind: a contact output onto DY1-3,
        /// the analog output onto the analog column.
        /// </summary>
        private bool canPaste()
        {
            ClsSelectedOutputData target = SelectedOutputData;
            if (target.SelectOID == 0 || isCopySource(target.SelectOID, target.OutputID))
            {
                return false;
            }
            if (target.OutputID == C_ANALOG_COLUMN)
            {
                return mCopyAnalog != null;
            }
            return mCopyContact != null;
        }

        /// <summary>
        /// Writes ControlConfig.xml. When that fails, the output is put back as it was before the
        /// change and the error is shown.
        /// </summary>
        /// <param name="before">変更前の選択出力</param>
        private bool writeOutput(ClsSelectedOutputData before)
        {
            try
            {
                ClsProgram.gFmlManager.WriteContactOutputConfig();
                return true;
            }
            catch (ClsContactOutputException ex)
            {
                ClsContactOutputConfig config = mSettingData.ContactOutputConfig;
                if (before.OutputID == C_ANALOG_COLUMN)
                {
                    if (before.Analog == null)
                    {
                        config.DeleteAnalogOutput(before.SelectOID);
                    }
                    else
                    {
                        config.UpdateAnalogOutput(before.SelectOID, before.Analog);
                    }
                }
                else
                {
                    if (before.Contact == null)
                    {
                        config.DeleteContactOutput(before.SelectOID, before.OutputID);
                    }
                    else
                    {
                        config.UpdateContactOutput(before.SelectOID, before.Contact);
                    }
                }
                ClsAppMessage.ShowError(Resource.Application.ID020921, ex);
                return false;
            }
        }

        private void menuOutput_Opening(object sender, CancelEventArgs e)
        {
            if (CurrentCell == null)
            {
                e.Cancel = true;
                return;
            }
            menuCopy.Enabled = !IsBlank;
            menuPaste.Enabled = canPaste();
        }

        /// <summary>
        /// Keeps a copy of the selected output, so later edits of the source do not change what
        /// is pasted.
        /// </summary>
        private void menuCopy_Click(object sender, EventArgs e)
        {
            ClsSelectedOutputData source = SelectedOutputData;
            if (source.Contact == null && source.Analog == null)
            {
                return;
            }

            mCopyOID = source.SelectOID;
            mCopyOutputID = source.OutputID;
            mCopyContact = (source.Contact == null) ? null : ClsDataUtil.Copy(source.Contact);
            mCopyAnalog = (source.Analog == null) ? null : ClsDataUtil.Copy(source.Analog);
            updateGridData();
        }

        /// <summary>
        /// Stores a fresh copy of the copied output at the selected cell, replacing what was set
        /// there; a contact output takes the OutputID of its new column. The copy stays pending,
        /// so it can be pasted again elsewhere.
        /// </summary>
        private void menuPaste_Click(object sender, EventArgs e)
        {
            if (!canPaste())
            {
                return;
            }

            ClsSelectedOutputData before = SelectedOutputData;
            ClsContactOutputConfig config = mSettingData.ContactOutputConfig;
            if (before.OutputID == C_ANALOG_COLUMN)
            {
                config.UpdateAnalogOutput(before.SelectOID, ClsDataUtil.Copy(mCopyAnalog));
            }
            else
            {
                ClsContactOutputData contact = ClsDataUtil.Copy(mCopyContact);
                contact.OutputID = before.OutputID;
                config.UpdateContactOutput(before.SelectOID, contact);
            }

            if (!writeOutput(before))
            {
                return;
            }

            updateGridData();
            raiseSelectionChanged();
        }
    }
}
