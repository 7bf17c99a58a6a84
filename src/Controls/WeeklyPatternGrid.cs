/*
 * Edits a weekly schedule as one grid row of seven day columns, Sunday to Saturday. Each cell
 * shows a daily pattern's name and holds the pattern's number in its Tag. SetPattern fills the
 * cells and rebuilds the context menu. A right click makes a cell current. Opening the menu checks
 * the entry that matches the cell's number, and clicking an entry writes its name and number into
 * the current cell. Each menu item's Tag packs the number as two digits followed by the name, and
 * both click and opening handlers read the number back from its first two characters.
 */
using SoltaRio.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SoltaRio.Controls
{
    public partial class WeeklyPatternGrid : UserControl
    {
        public WeeklyPatternGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With rebuild true, the single row is rebuilt from wp. Otherwise the existing
        /// cells keep their IDs and only their names are looked up again in dpList. The context
        /// menu is rebuilt from dpList on every call.
        /// </summary>
        public void SetPattern(List<DailyPattern> dpList, WeeklyPattern wp, bool rebuild)
        {
            // On rebuild, cells are filled up to the shorter of the ID count and the column count;
            // extra IDs are ignored and columns without an ID stay empty.
            if (rebuild)
            {
                // 週間パターンテーブル初期化
                grdCalendar.Rows.Clear();
                grdCalendar.Rows.Add(1);
                // 週間パターンテーブルに日間パターン
                for (int col = 0; (col < wp.DailyPatternIDList.Count) &&
                        (col < grdCalendar.Columns.Count); col++)
                {
                    // A number with no matching daily pattern shows an empty name, but the cell's
                    // Tag still keeps that number.
                    var dp = dpList.FirstOrDefault(x => x.No == wp.DailyPatternIDList[col]);
                    var dpName = dp == null ? string.Empty : dp.Name;
                    grdCalendar.Rows[0].Cells[col].Value = dpName;
                    grdCalendar.Rows[0].Cells[col].Tag = wp.DailyPatternIDList[col];
                }
            }
            else {
                if (grdCalendar.Rows.Count > 0)
                {
                    // 週間パターンテーブルに日間パターン
                    for (int col = 0; col < grdCalendar.Columns.Count; col++)
                    {
                        // Cells whose Tag is null or empty are skipped; any other Tag must parse
                        // as an int.
                        if (grdCalendar.Rows[0].Cells[col].Tag != null &&
                            !grdCalendar.Rows[0].Cells[col].Tag.ToString().Equals(string.Empty))
                        {
                            var dp = dpList.FirstOrDefault(x => x.No == int.Parse(grdCalendar.Rows[0].Cells[col].Tag.ToString()));
                            var dpName = dp == null ? string.Empty : dp.Name;
                            grdCalendar.Rows[0].Cells[col].Value = dpName;
                            // A pattern that is no longer in dpList resets the cell to 0, the same
                            // number the "none" menu entry writes.
                            if (string.IsNullOrEmpty(dpName))
                            {
                                grdCalendar.Rows[0].Cells[col].Tag = 0;
                            }
                        }
                    }
                }
            }
            
            // 日間パターンコンテキストメニュー生成
            menuPattern.Items.Clear();
            for (int p = 0; p < dpList.Count; p++)
            {               
                // A single "&" would be read as a menu mnemonic marker, so it is doubled to
                // display literally.
                string dpString = string.Format("{0}:{1}", dpList[p].No, dpList[p].Name).Replace("&", "&&");
                var item = this.createContextMenu(dpList[p].No, dpList[p].Name, dpString);
                menuPattern.Items.Add(item);
            }
            // Number 0 with an empty name: choosing it clears the cell's text and sets its Tag to
            // 0.
            var noneItem = this.createContextMenu(0, string.Empty, Resource.Application.ID011461);
            menuPattern.Items.Add(noneItem);
        }

        #region コンテキストメニュー
        /// <summary>
        /// コンテキストメニュー生成処理
        /// </summary>
        /// <param name="name"> メニュモード名 </param>
        private ToolStripMenuItem createContextMenu(int no, string name, string title)
        {
            // Example: number 7 with name "Office" gives the Tag "07Office".
            var item = new ToolStripMenuItem(title)
            {
                Tag = no.ToString("00") + name
            };
            item.Click += new EventHandler(this.menuPatternItem_Click);
            return item;
        }

        /// <summary>
        /// コントロールワードの内容を編集
        /// </summary>
        /// <param name="sender"> イベントメッセージの送信元 </param>
        /// <param name="e"> 付随イベント情報 </param>
        private void menuPatternItem_Click(object sender, EventArgs e)
        {
            // Decoding "07Office" sets the text to "Office" and the Tag to int 7; "00" gives an
            // empty text and Tag 0.
            this.grdCalendar.CurrentCell.Value = ((ToolStripMenuItem)sender).Tag.ToString().Substring(2);
            this.grdCalendar.CurrentCell.Tag = int.Parse(((ToolStripMenuItem)sender).Tag.ToString().Substring(0,2));
        }

        /// <summary>
        /// コンテキストメニュー開く（開く直前イベント）
        /// </summary>
        /// <param name="sender"> イベントメッセージの送信元 </param>
        /// <param name="e"> 付随イベント情報 </param>
        private void menuPattern_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stays empty when the current cell has no value, so no numbered item is checked.
            string dpNo = "";

            if (grdCalendar.CurrentCell.Value != null)
            {
                dpNo = grdCalendar.CurrentCell.Tag.ToString();
            }

            foreach (ToolStripMenuItem item in menuPattern.Items)
            {
                int tagInt = int.Parse(item.Tag.ToString().Substring(0, 2));

                // The "none" item is never checked, even when the cell's Tag is 0.
                if (tagInt == 0)
                {
                    item.CheckState = CheckState.Unchecked;
                }
                else  if (string.Compare(tagInt.ToString(), dpNo, true) == 0)
                {
                    item.CheckState = CheckState.Checked;
                }
                else
                {
                    item.CheckState = CheckState.Unchecked;
                }
            }
        }
        /// <summary>
        /// セルマウスダウン時（掴んだとき）
        /// </summary>
        /// <param name="sender"> イベントメッセージの送信元 </param>
        /// <param name="e"> 付随イベント情報 </param>
        private void grdCalendar_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on the column header row have RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            // A right click makes the clicked cell current and selected before the context menu opens.
            if (e.Button == MouseButtons.Right)
            {
                this.grdCalendar.CurrentCell = this.grdCalendar.Rows[e.RowIndex].Cells[e.ColumnIndex];
                this.grdCalendar.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
            }
        }

        #endregion
    }
}
