/*
 * Lets the user pick the UI language from a combo box and applies the choice. On load, each code
 * in ClsConfig.LanguageList is turned into a LanguageOption through CultureInfo, codes that fail
 * are dropped, and if none are left the list falls back to "en". The options fill cmbLang and are
 * also kept in mLangList in the same order, so a selected index maps straight back to an option.
 * The entry matching the current UI culture is preselected. OK applies the culture, stores the
 * code in ClsConfig.Language, tries to save it to the language file and closes with
 * DialogResult.OK.
 */
using SoltaRio.Controls;
using SoltaRio.Data;
using SoltaRio.Resource;
using SoltaRio.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace SoltaRio.UI
{
    /// <summary>
    /// 言語設定画面
    /// </summary>
    public partial class FrmLanguage : Form
    {
        /// <summary>
        /// Holds the options in the same order as cmbLang's items; btnOK_Click indexes it with
        /// SelectedIndex, so the two must stay in step.
        /// </summary>
        private List<LanguageOption> mLangList;
        
        /// <summary>FrmLanguage のインスタンスを初期化します。</summary>
        public FrmLanguage()
        {
            InitializeComponent();
        }

        /// <summary>Load イベントを発生させます。</summary>
        /// <param name="sender">イベントを発生させたオブジェクトです。</param>
        /// <param name="e">イベントのデータを格納しているオブジェクトです。</param>
        private void FrmLanguage_Load(object sender, EventArgs e)
        {
            string[] defCultureNames = { "en" };
            // CreateLanguageList skips codes it cannot resolve without any message, so the result
            // can be shorter than the configured list or empty.
            mLangList = CreateLanguageList(ClsConfig.LanguageList);
            if (mLangList.Count == 0)
            {
                // iniファイルに記載がない場合はデフォルトを表示
                mLangList.AddRange(CreateLanguageList(new List<string>(defCultureNames)));
            }

            // The items are LanguageOption objects, and ValueMember and DisplayMember name their
            // properties, so the combo shows each culture's DisplayName.
            this.cmbLang.Items.AddRange(mLangList.ToArray());
            this.cmbLang.ValueMember = "LangCode";
            this.cmbLang.DisplayMember = "LangName";

            // 現在の言語が選択された状態にする
            int selectedIndex = GetCmbLangIndex(mLangList);
            // GetCmbLangIndex returns 0 when nothing matches, so the first option is selected by
            // default.
            this.cmbLang.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// OKボタン押下時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントのデータを格納しているオブジェクト</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The index is looked up in mLangList rather than read from SelectedItem, which works
            // only because both hold the same order.
            LanguageOption selectedLang = mLangList[this.cmbLang.SelectedIndex];
            
            // The culture and the configuration value are set before the file write, so the new
            // language takes effect for this session even if saving fails.
            ClsCultureUtil.SetUICulture(selectedLang.Culture);
            ClsConfig.Language = selectedLang.LangCode;
            try
            {
                ClsLanguageFile langFile = new ClsLanguageFile();
                // Any exception from the write is swallowed; only the saved copy of the choice is
                // lost.
                langFile.Write(ClsConfig.ClsLanguageFile.FilePath, selectedLang.LangCode);
            }
            catch
            { 
                // ReadOnlyなどの理由で書き込みに失敗しても即保存できなかっただけなので無視
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        
        /// <summary>
        /// 言語コードとカルチャー情報を組み合わせてリストを作成
        /// </summary>
        /// <param name="langCodeList">言語コードリスト</param>
        /// <returns>LanguageOptionのリスト</returns>
        private static List<LanguageOption> CreateLanguageList(List<string> langCodeList)
        {
            List<LanguageOption> langList = new List<LanguageOption>();
            // Each code is converted on its own, so one failure does not stop the rest. For {"en",
            // "bad", "ja"}, where "bad" throws in GetLanguageOption, the result holds options for
            // en and ja only.
            foreach (string langCode in langCodeList)
            {
                try
                {
                    LanguageOption lang = GetLanguageOption(langCode);
                    langList.Add(lang);
                }
                catch
                {
                    // ex2. [ID0231] >>> [LANG_CODE]の言語のカルチャー情報の取得に失敗しました。<<<
                    // ※メッセージは表示しない
                }
            }
            return langList;
        }

        /// <summary>
        /// cmbLangのIndex値を取得
        /// </summary>
        /// <param name="langList">LanguageOptionのリスト</param>
        /// <returns>Index値（初期値は０）</returns>
        private static int GetCmbLangIndex(List<LanguageOption> langList)
        {
            int selectedIndex = 0;
            // For each entry the LCID is compared first, then the two-letter language name without
            // regard to case, and the first entry matching either test wins. With entries {en-US,
            // en-GB} and current culture en-GB, en-US fails the LCID test but matches on "en", so
            // index 0 is returned.
            int currentLanguageLcid = ClsCultureUtil.GetUICulture().LCID;
            for (int i = 0; i < langList.Count; i++)
            {
                if (langList[i].Culture.LCID == currentLanguageLcid)
                {
                    selectedIndex = i;
                    break;
                }
                else if (string.Compare(langList[i].Culture.TwoLetterISOLanguageName, 
                    ClsCultureUtil.GetUICulture().TwoLetterISOLanguageName, true) == 0)
                {
                    selectedIndex = i;
                    break;
                }
            }
            return selectedIndex;
        }

        /// <summary>
        /// 言語コードからLanguageOptionを生成
        /// </summary>
        /// <param name="langCode">言語コード</param>
        /// <returns>LanguageOption</returns>
        private static LanguageOption GetLanguageOption(string langCode)
        {
            // The runtime may throw here for a name it cannot resolve, or it may return a culture
            // whose LCID is LOCALE_CUSTOM_UNSPECIFIED. Both cases end in an exception that
            // CreateLanguageList catches.
            CultureInfo culture = new CultureInfo(langCode);

            // CultureInfo.CreateSpecificCulture相当の例外処理
            if (culture.LCID == LOCALE_CUSTOM_UNSPECIFIED)
            {
                throw new CultureNotFoundException();
            }

            // LangCode keeps the configured string exactly as given, and that string is what
            // btnOK_Click saves.
            LanguageOption option = new LanguageOption()
            {
                LangCode = langCode,
                LangName = culture.DisplayName,
                Culture = culture
            };
            return option;
        }

        /// <summary>
        /// カスタムカルチャーのLCID
        /// </summary>
        private static int LOCALE_CUSTOM_UNSPECIFIED = 4096;

        /// <summary>
        /// ボックスのアイテムとなる
        /// </summary>
        public class LanguageOption 
        {
            /// <summary>
            /// Holds the code as configured, or "en" for the fallback; on OK it is written to
            /// ClsConfig.Language and the language file.
            /// </summary>
            public string LangCode { get; set; }

            /// <summary>
            /// This is the text cmbLang shows through DisplayMember.
            /// </summary>
            public string LangName { get; set; }

            /// <summary>
            /// Used to set the UI culture on OK and to find the current culture in GetCmbLangIndex.
            /// </summary>
            public CultureInfo Culture { get; set; }
        }
    }
}
