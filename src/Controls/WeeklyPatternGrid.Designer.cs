using System.Drawing;
using System.Windows.Forms;

namespace SoltaRio.Controls
{
    partial class WeeklyPatternGrid
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeeklyPatternGrid));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grdCalendar = new SoltaRio.Controls.ClsGridControl();
            this.colSun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colThu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFri = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuPattern = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdCalendar)).BeginInit();
            this.SuspendLayout();
            // 
            // grdCalendar
            // 
            resources.ApplyResources(this.grdCalendar, "grdCalendar");
            this.grdCalendar.AllowUserToAddRows = false;
            this.grdCalendar.AllowUserToDeleteRows = false;
            this.grdCalendar.AllowUserToResizeColumns = false;
            this.grdCalendar.AllowUserToResizeRows = false;
            this.grdCalendar.BackgroundColor = System.Drawing.Color.White;
            this.grdCalendar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdCalendar.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdCalendar.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdCalendar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdCalendar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSun,
            this.colMon,
            this.colTue,
            this.colWed,
            this.colThu,
            this.colFri,
            this.colSat});
            this.grdCalendar.ContextMenuStrip = this.menuPattern;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdCalendar.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdCalendar.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grdCalendar.EnableHeadersVisualStyles = false;
            this.grdCalendar.MultiSelect = false;
            this.grdCalendar.Name = "grdCalendar";
            this.grdCalendar.ReadOnly = true;
            this.grdCalendar.RowHeadersVisible = false;
            this.grdCalendar.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdCalendar.RowTemplate.Height = 36;
            this.grdCalendar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdCalendar.StandardTab = true;
            this.grdCalendar.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdCalendar_CellMouseDown);
            // 
            // colSun
            // 
            resources.ApplyResources(this.colSun, "colSun");
            this.colSun.Name = "colSun";
            this.colSun.ReadOnly = true;
            this.colSun.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMon
            // 
            resources.ApplyResources(this.colMon, "colMon");
            this.colMon.Name = "colMon";
            this.colMon.ReadOnly = true;
            this.colMon.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTue
            // 
            resources.ApplyResources(this.colTue, "colTue");
            this.colTue.Name = "colTue";
            this.colTue.ReadOnly = true;
            this.colTue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colWed
            // 
            resources.ApplyResources(this.colWed, "colWed");
            this.colWed.Name = "colWed";
            this.colWed.ReadOnly = true;
            this.colWed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colThu
            // 
            resources.ApplyResources(this.colThu, "colThu");
            this.colThu.Name = "colThu";
            this.colThu.ReadOnly = true;
            this.colThu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFri
            // 
            resources.ApplyResources(this.colFri, "colFri");
            this.colFri.Name = "colFri";
            this.colFri.ReadOnly = true;
            this.colFri.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSat
            // 
            resources.ApplyResources(this.colSat, "colSat");
            this.colSat.Name = "colSat";
            this.colSat.ReadOnly = true;
            this.colSat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // menuPattern
            // 
            resources.ApplyResources(this.menuPattern, "menuPattern");
            this.menuPattern.Name = "menuPattern";
            this.menuPattern.Opening += new System.ComponentModel.CancelEventHandler(this.menuPattern_Opening);
            // 
            // WeeklyPatternGrid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grdCalendar);
            this.Name = "WeeklyPatternGrid";
            ((System.ComponentModel.ISupportInitialize)(this.grdCalendar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ContextMenuStrip menuPattern;
        private DataGridViewTextBoxColumn colSun;
        private DataGridViewTextBoxColumn colMon;
        private DataGridViewTextBoxColumn colTue;
        private DataGridViewTextBoxColumn colWed;
        private DataGridViewTextBoxColumn colThu;
        private DataGridViewTextBoxColumn colFri;
        private DataGridViewTextBoxColumn colSat;
        public ClsGridControl grdCalendar;
    }
}
