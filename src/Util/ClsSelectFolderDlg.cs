using System;
using System.Windows.Forms;

namespace SoltaRio.Util
{
    /// <summary>
    /// フォルダ選択ダイアログ
    /// </summary>
    public class ClsSelectFolderDlg
    {
        /// <summary>
        /// Shows a folder dialog that starts in the given special folder (FrmTop starts the
        /// project choice in the user's documents). The whole file system stays reachable.
        /// </summary>
        /// <param name="owner">親ウィンドウ</param>
        /// <param name="description">ダイアログの説明文</param>
        /// <param name="showNewFolderButton">新しいフォルダボタンを表示するか</param>
        /// <param name="startFolder">初期表示フォルダ</param>
        /// <returns>選択したフォルダのパス。キャンセル時は空文字</returns>
        public static string SelectFolderDialog(IWin32Window owner, string description, bool showNewFolderButton, Environment.SpecialFolder startFolder)
        {
            return SelectFolderDialog(owner, description, showNewFolderButton, Environment.GetFolderPath(startFolder));
        }

        /// <summary>
        /// Shows a folder dialog that starts in selectedPath (FrmEventLogOutput passes the folder
        /// chosen before, which may be empty).
        /// </summary>
        /// <param name="owner">親ウィンドウ</param>
        /// <param name="description">ダイアログの説明文</param>
        /// <param name="showNewFolderButton">新しいフォルダボタンを表示するか</param>
        /// <param name="selectedPath">初期表示フォルダ</param>
        /// <returns>選択したフォルダのパス。キャンセル時は空文字</returns>
        public static string SelectFolderDialog(IWin32Window owner, string description, bool showNewFolderButton, string selectedPath)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = description;
                dialog.ShowNewFolderButton = showNewFolderButton;
                dialog.SelectedPath = selectedPath ?? string.Empty;

                if (dialog.ShowDialog(owner) != DialogResult.OK)
                {
                    return string.Empty;
                }
                return dialog.SelectedPath;
            }
        }
    }
}
