/*
 * Holds the application's process-wide settings and file locations as static state. It has numeric
 * settings whose setters replace any out-of-range value with a fixed default, a language list, and
 * nested classes that build file paths from a file name and one of three base directories.
 * AppDirPath and Language are plain properties; LangDirPath joins them, and ModelDirPath appends
 * ModelDirName to that. The numeric backing fields start at zero, so their getters return 0 until
 * each property is assigned, which Main does at startup from the stored settings. Path properties
 * are computed on each read, so they follow later changes to AppDirPath, Language or the public
 * name fields.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SoltaRio.Util;
using SoltaRio.Util.ClsException;

namespace SoltaRio
{
    /// <summary>
    /// The public "constants" and file-name fields are ordinary static fields, not const or
    /// readonly. An assignment to one, such as ModelDirName, changes every path built from it
    /// afterwards.
    /// </summary>
    public static class ClsConfig
    {
        #region 定数(public)

        /// <summary>
        /// 最近使用したプロジェクトの最大保持数
        /// </summary>
        public static int C_MAX_RECENT_PROJECT_COUNT = 10;

        /// <summary>
        /// 制御ユニットのモデル名
        /// </summary>
        public static string ControlUnitModelName = "EMU4-CNT-MB";

        /// <summary>
        /// 機器情報フォルダ名
        /// </summary>
        public static string ModelDirName = "Models";
        #endregion

        #region メンバ変数(private)
        /// <summary>
        /// ファミリー数上限(最小値)
        /// </summary>
        private static int C_MAX_FAMILY_COUNT_MIN = 1;

        /// <summary>
        /// ファミリー数上限(最大値)
        /// </summary>
        private static int MAX_FAMILY_COUNT_MAX = 1000;

        /// <summary>
        /// ファミリー数上限(初期値)
        /// </summary>
        private static int MAX_FAMILY_COUNT_INIT = 20;


        /// <summary>
        /// 使用言語(初期値)
        /// </summary>
        private static string C_LANGUAGE_LIST_INIT = "en ja";

        /// <summary>
        ///  通信タイムアウト(最小値)
        /// </summary>
        private static int C_CONNECT_TIMEOUT_MIN = 1;


        /// <summary>
        ///  通信タイムアウト(最大値)
        /// </summary>
        private static int C_CONNECT_TIMEOUT_MAX = 60;


        /// <summary>
        ///  通信タイムアウト(初期値)
        /// </summary>
        private static int C_CONNECT_TIMEOUT_INIT = 5;


        /// <summary>
        /// コマンドタイムアウト(最小値)
        /// </summary>
        private static int C_COM_TIMEOUT_MIN = 1;


        /// <summary>
        /// コマンドタイムアウト(最大値)
        /// </summary>
        private static int C_COM_TIMEOUT_MAX = 60;


        /// <summary>
        /// コマンドタイムアウト(初期値)
        /// </summary>
        private static int C_COM_TIMEOUT_INIT = 30;
        

        /// <summary>
        /// FW更新タイムアウト(最小値)
        /// </summary>
        private static int C_FW_UP_TIMEOUT_MIN = 1;


        /// <summary>
        /// FW更新タイムアウト(最大値)
        /// </summary>
        private static int C_FW_UP_TIMEOUT_MAX = 600;


        /// <summary>
        /// FW更新タイムアウト(初期値)
        /// </summary>
        private static int C_FW_UP_TIMEOUT_INIT = 90;


        /// <summary>
        /// その他設定情報ファイルマスク(ファイルなし)
        /// </summary>
        private static int C_FLG_SET_FILE_NONE = 0;


        /// <summary>
        /// その他設定情報ファイルマスク(ファイルあり)
        /// </summary>
        private static int C_FLG_SET_FILE_SET = 1;


        /// <summary>
        /// その他設定情報ファイルマスク(初期値)
        /// </summary>
        private static int C_FLG_SET_FILE_INIT = 0;
        

        /// <summary>
        /// 制御監視-通信間隔(秒)(最小値)
        /// </summary>
        private static int C_C_MONITOR_WAIT_MIN = 1;
        

        /// <summary>
        /// 制御監視-通信間隔(秒)(最大値)
        /// </summary>
        private static int C_C_MONITOR_WAIT_MAX = 90;


        /// <summary>
        /// 制御監視-通信間隔(秒)(初期値)
        /// </summary>
        private static int C_C_MONITOR_WAIT_INIT = 10;
        

        /// <summary>
        /// モニタ-通信間隔(秒)(最小値)
        /// </summary>
        private static int C_M_MONITOR_WAIT_MIN = 1;


        /// <summary>
        /// モニタ-通信間隔(秒)(最大値)
        /// </summary>
        private static int C_M_MONITOR_WAIT_MAX = 90;


        /// <summary>
        /// モニタ-通信間隔(秒)(初期値)
        /// </summary>
        private static int C_M_MONITOR_WAIT_INIT = 10;


        /// <summary>
        /// パネル設定確認サーバー接続の通信間隔(最小値)
        /// </summary>
        private static int C_NETINFOUP_TIMEOUT_MIN = 1;


        /// <summary>
        /// パネル設定確認の通信間隔(最大値)
        /// </summary>
        private static int C_NETINFOUP_TIMEOUT_MAX = 60;


        /// <summary>
        /// パネル設定確認の通信間隔(初期値)
        /// </summary>
        private static int C_NETINFOUP_TIMEOUT_INIT = 30;


        #endregion

        #region メソッド(public static)

        /// <summary>
        /// Unlike the splash, list and config files, this path uses AppDirPath and not LangDirPath,
        /// so it is valid before Language is known. Main reads this file to decide Language.
        /// </summary>
        public static class ClsLanguageFile
        {
            /// <summary>
            /// ファイル名(言語情報ファイル)
            /// </summary>
            public static string C_FILE_NAME = "Language.set";

            /// <summary>
            /// ファイルパス(言語情報ファイル)
            /// </summary>
            public static string FilePath
            {
                // Path.Combine throws on a null first argument, so ClsConfig.AppDirPath must be
                // assigned before this is read.
                get { return Path.Combine(AppDirPath, C_FILE_NAME); }
            }
        }

        /// <summary>
        /// スプラッシュ画像ファイル定義クラス
        /// </summary>
        public static class ClsSplashImageFile
        {
            /// <summary>
            /// ファイル名(スプラッシュ画像ファイル)
            /// </summary> 
            public static string C_FILE_NAME = "Splash.png";

            /// <summary>
            /// ファイルパス(スプラッシュ画像ファイル)
            /// </summary>
            public static string FilePath
            {
                // When Language is null or empty, LangDirPath is empty and Path.Combine returns
                // just the file name, a path relative to the working directory.
                get { return Path.Combine(LangDirPath, C_FILE_NAME); }
            }
        }

        /// <summary>
        /// アナログユニットリストファイル定義クラス
        /// </summary>
        public static class ClsAnalogUnitListFile
        {
            /// <summary>
            /// ファイル名(アナログユニットリストファイル)
            /// </summary> 
            public static string C_FILE_NAME = "AIUnit.lst";

            /// <summary>
            /// コメント文字(行の先頭に来た場合をコメント行とする)
            /// </summary>
            public static string C_COMMENT = "#";

            /// <summary>
            /// ファイルパス(アナログユニットリストファイル)
            /// </summary>
            public static string FilePath
            {
                // Resolved in the same language folder as the splash image: with AppDirPath C:\App
                // and Language "ja" this gives C:\App\ja\AIUnit.lst.
                get { return System.IO.Path.Combine(LangDirPath, C_FILE_NAME); }
            }
        }

        /// <summary>
        /// 機器情報リストファイル定義クラス
        /// </summary>
        public static class ClsModelListFile
        {
            /// <summary>
            /// ファイル名(機器情報リストファイル)
            /// </summary> 
            public static string FileName = "Model.lst";

            /// <summary>
            /// ファイルパス(機器情報リストファイル)
            /// </summary>
            public static string FilePath
            {
                // Built from ModelDirPath, so with Language "en" it resolves to
                // AppDirPath\en\Models\Model.lst. ClsModelsFolder.FilePath yields the same path
                // while ModelDirName and C_FOLDERNAME both hold "Models".
                get { return System.IO.Path.Combine(ModelDirPath, FileName); }
            }
        }

        /// <summary>
        /// 機器情報詳細ファイル定義クラス
        /// </summary>
        public static class ClsModelListDetailsFile
        {

            /// <summary>
            /// ファイル名(機器情報詳細ファイル)
            /// </summary> 
            public static string FileName(string modelCode)
            {
                // The model code is used verbatim as the file stem: code "ABC" gives "ABC.xml",
                // and a null code gives ".xml" because string.Format writes null as empty.
                return  string.Format("{0}.xml",modelCode); 
            }

            /// <summary>
            /// ファイルパス(機器情報詳細ファイル)
            /// </summary>
            public static string FilePath(string modelCode)
            {
                    // Uses the same folder as ClsModelListFile, so the list file and each detail
                    // file sit side by side under ModelDirPath.
                    return System.IO.Path.Combine(ModelDirPath, FileName(modelCode));
            }
        }

        /// <summary>
        /// 最近使用したプロジェクトファイル定義クラス
        /// </summary>
        public static class ClsRecentProjectFile
        {
            /// <summary>
            /// ファイル名(最近使用したプロジェクトファイル)
            /// </summary> 
            public static string C_FILE_NAME = "RecentProject.lst";

            /// <summary>
            /// ファイルパス(最近使用したプロジェクトファイル)
            /// </summary>
            public static string FilePath
            {
                // Kept under AppDirPath, so the recent-project list does not change when the
                // selected language changes.
                get { return Path.Combine(AppDirPath, C_FILE_NAME); }
            }
        }

        /// <summary>
        /// ファミリーリストファイル定義クラス
        /// </summary>
        public static class ClsFamilyFile
        {
            /// <summary>
            /// デフォルトファイル名(ファミリーリストファイル)
            /// </summary> 
            public static string FileName = "Family.lst";
        }

        /// <summary>
        /// 端末設定定義ファイル定義クラス
        /// </summary>
        public static class ClsTerminalConfigFile
        {
            /// <summary>
            /// ファイル名(端末設定定義ファイル)
            /// </summary> 
            public static string C_FILE_NAME = "TerminalConfig.xml";

            /// <summary>
            /// ファイルパス(端末設定定義ファイル)
            /// </summary>
            public static string FilePathForInit
            {
                // Resolved under LangDirPath, so each language folder holds its own copy of the
                // file.
                get { return System.IO.Path.Combine(LangDirPath, C_FILE_NAME); }
            }


        }

        /// <summary>
        /// ネットワーク設定定義ファイル定義クラス
        /// </summary>
        public static class ClsNetworkConfigFile
        {
            /// <summary>
            /// ファイル名(ネットワーク設定定義ファイル)
            /// </summary> 
            public static string C_FILE_NAME = "NetworkConfig.xml";

            /// <summary>
            /// ファイルパス(ネットワーク設定定義ファイル)
            /// </summary>
            public static string FilePathForInit
            {
                // Like the terminal file, this path follows Language and is empty-folder relative
                // while Language is unset.
                get { return System.IO.Path.Combine(LangDirPath, C_FILE_NAME); }
            }
        }

        /// <summary>
        /// 接点出力設定定義ファイル定義クラス
        /// </summary>
        public static class ClsContactOutputConfigFile
        {
            /// <summary>
            /// ファイル名(接点出力設定定義ファイル)
            /// </summary> 
            public static string C_FILE_NAME = "ControlConfig.xml";

            /// <summary>
            /// ファイルパス(出力設定定義ファイル)
            /// </summary>
            public static string FilePathForInit
            {
                // Also resolved under LangDirPath; the file is located by C_FILE_NAME, which is
                // ControlConfig.xml.
                get { return System.IO.Path.Combine(LangDirPath, C_FILE_NAME); }
            }
        }

        /// <summary>
        /// 機器情報リストファイル定義クラス
        /// </summary>
        public static class ClsModelsFolder
        {
            /// <summary>
            /// ファイル名(機器情報リストファイル)
            /// </summary> 
            public static string C_FILE_NAME = "Model.lst";
            /// <summary>
            /// ModelInfoPath appends this extension with its leading dot; a name that already ends
            /// in .xml gets it twice.
            /// </summary>
            public static string C_FILEEXT = ".xml";
            /// <summary>
            /// Kept separately from ClsConfig.ModelDirName; paths from this class and from
            /// ModelDirPath agree only while both fields hold the same value.
            /// </summary>
            public static string C_FOLDERNAME = "Models";

            /// <summary>
            /// Gives LangDirPath\Models\Model.lst, for example C:\App\en\Models\Model.lst.
            /// </summary>
            public static string FilePath
            {
                get { return System.IO.Path.Combine(System.IO.Path.Combine(LangDirPath, C_FOLDERNAME), C_FILE_NAME); }
            }
            /// <summary>
            /// Builds LangDirPath\Models\&lt;name&gt;.xml: modelInfoName "M1" gives
            /// C:\App\en\Models\M1.xml when Language is "en".
            /// </summary>
            public static string ModelInfoPath(string modelInfoName)
            {
                string folderName = System.IO.Path.Combine(LangDirPath, C_FOLDERNAME); 
                string fileName = modelInfoName + C_FILEEXT;
                return System.IO.Path.Combine(folderName, fileName);
            }

        }



        /// <summary>
        /// 機器コードリストファイル定義クラス
        /// </summary>
        public static class ClsModelCodeFile
        {
            /// <summary>
            /// ファイル名(機器リストファイル)
            /// </summary> 
            public static string C_FILE_NAME = "ModelCode.lst";

            /// <summary>
            /// ファイルパス(機器リストファイル)
            /// </summary>
            public static string FilePath
            {
                // Lives under AppDirPath, independent of the selected language.
                get { return Path.Combine(AppDirPath, C_FILE_NAME); }
            }
        }

        /// <summary>
        /// ファームウェアファイル定義クラス
        /// </summary>
        public static class ClsFirmwareFile
        {
            /// <summary>
            /// ファイル名(ファームウェアファイル)
            /// </summary> 
            public static string C_FILE_NAME = "emu4_cnt_mb_en";

            /// <summary>
            /// ファイルパス(ファームウェアファイル)
            /// </summary>
            public static string FilePath
            {
                // C_FILE_NAME has no extension, so the path is exactly AppDirPath joined with that
                // bare name.
                get { return Path.Combine(AppDirPath, C_FILE_NAME); }
            }
        }
        #endregion

        #region プロパティ(public static)

        /// <summary>
        /// アプリケーション格納ディレクトリを取得する。
        /// </summary>
        public static string AppDirPath
        {
            // Stays null until Main assigns Application.StartupPath. Every path property above
            // depends on it, directly or through LangDirPath.
            get;
            set;
        }

        /// <summary>
        /// 言語毎のアプリケーション格納ディレクトリを取得する。
        /// </summary>
        public static string LangDirPath
        {
            get 
            {
                // Returning empty here keeps a null Language out of Path.Combine. Every
                // language-relative path then collapses to a bare relative name.
                if (string.IsNullOrEmpty(ClsConfig.Language))
                {
                    return string.Empty;
                }
                return Path.Combine(AppDirPath, ClsConfig.Language);
            }
        }

        /// <summary>
        /// 機器情報格納ディレクトリを取得する。
        /// </summary>
        public static string ModelDirPath
        {
            get
            {
                // With an empty LangDirPath this returns just "Models".
                return Path.Combine(LangDirPath, ClsConfig.ModelDirName);
            }
        }


        /// <summary>
        /// ファミリー数上限を取得または、設定する。
        /// </summary>
        public static int MaxFamilyCount
        {
            get
            {
                return mMaxFamilyCount;
            }
            set
            {
                // Out-of-range values fall back to MAX_FAMILY_COUNT_INIT, not to the nearest
                // bound: 0 and 1001 both store 20, while 1000 is kept.
                if (value < C_MAX_FAMILY_COUNT_MIN
                    || value > MAX_FAMILY_COUNT_MAX)
                {
                    mMaxFamilyCount = MAX_FAMILY_COUNT_INIT;
                }
                else
                {
                    mMaxFamilyCount = value;
                }
            }
        }

        /// <summary>
        /// 指定されたファミリー数上限に変更可能かを判定する。
        /// </summary>
        /// <param name="val">ファミリー数上限</param>
        /// <returns>
        ///  true: 変更可能 
        ///  false:変更不可
        /// </returns>
        public static bool IsAvailableFamilyCount(int val)
        {
            // The upper bound here is the stored setting
            // Properties.Settings.Default.MaxFamilyCount, read on each call, and not
            // MAX_FAMILY_COUNT_MAX. With a stored value of 20, the value 21 is refused here even
            // though the MaxFamilyCount setter would accept it.
            if (val < C_MAX_FAMILY_COUNT_MIN
                || val > Properties.Settings.Default.MaxFamilyCount)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// 使用言語を取得または、設定する。
        /// </summary>
        public static string Language 
        { 
            get; 
            set;
        }

        /// <summary>
        /// 使用言語リストを取得する。
        /// </summary>
        public static List<string> LanguageList 
        { 
            get; 
            private set; 
        }

        /// <summary>
        /// 使用言語リストを設定する。
        /// (使用言語が異常値の場合は初期値に変更する)
        /// </summary>
        /// <param name="langList">使用言語(スペースで複数言語を指定)</param>
        public static void SetLanguageList(string langList)
        {
            string[] langs = null;
            // Only a null or empty argument selects the default "en ja". A string of only spaces
            // goes through the split and ends as an empty list.
            if ( string.IsNullOrEmpty(langList) )
            {
                // 初期値を使用する
                langs = C_LANGUAGE_LIST_INIT.Split(' ');
            }
            else
            {
                // 使用言語を使用する
                langs = langList.Split(' ');
            }
            // A new list replaces the old one on each call, so earlier entries are not kept.
            LanguageList = new List<string>();
            // Splitting on a single space leaves empty entries for repeated spaces, and those are
            // dropped here: "en  ja" splits to en, "", ja and stores en, ja.
            LanguageList.AddRange(Array.FindAll<string>(langs, delegate(string item)
            {
                return !string.IsNullOrEmpty(item);
            }));
        }

        /// <summary>
        /// 通信タイムアウトを取得または、設定する。
        /// (設定値が異常値の場合は初期値に変更する)
        /// </summary>
        public static int ConnectTimeout
        {
            get
            {
                return mConnectTimeout;
            }
            set
            {
                // The accepted range is 1 to 60; anything else, including 0 from an unset setting,
                // becomes 5.
                if (value < C_CONNECT_TIMEOUT_MIN
                    || value > C_CONNECT_TIMEOUT_MAX)
                {
                    mConnectTimeout = C_CONNECT_TIMEOUT_INIT;
                }
                else
                {
                    mConnectTimeout = value;
                }
            }
        }
      
        /// <summary>
        /// コマンドタイムアウトを取得または、設定する。
        /// (設定値が異常値の場合は初期値に変更する)
        /// </summary>
        public static int ComTimeout
        {
            get
            {
                return mComTimeout;
            }
            set
            {
                // The accepted range is 1 to 60 with fallback 30: 0 gives 30, and 60 is kept.
                if (value < C_COM_TIMEOUT_MIN
                    || value > C_COM_TIMEOUT_MAX)
                {
                    mComTimeout = C_COM_TIMEOUT_INIT;
                }
                else
                {
                    mComTimeout = value;
                }
            }
        }

        /// <summary>
        /// FW更新タイムアウトを取得または、設定する。
        /// (設定値が異常値の場合は初期値に変更する)
        /// </summary>
        public static int FWUpTimeout
        {
            get
            {
                return mFWUpTimeout;
            }
            set
            {
                // The accepted range is 1 to 600 with fallback 90: 601 becomes 90, and 600 is
                // kept.
                if (value < C_FW_UP_TIMEOUT_MIN
                    || value > C_FW_UP_TIMEOUT_MAX)
                {
                    mFWUpTimeout = C_FW_UP_TIMEOUT_INIT;
                }
                else
                {
                    mFWUpTimeout = value;
                }
            }
        }

        /// <summary>
        /// その他設定情報ファイルマスク情報を取得または、設定する。
        /// (設定値が異常値の場合は初期値に変更する)
        /// </summary>
        public static int FlgSetFile
        {
            get
            {
                return mFlgSetFile;
            }
            set
            {
                // Only the two flag values 0 and 1 are accepted; any other value, such as 2 or -1,
                // is stored as 0.
                if (value != C_FLG_SET_FILE_NONE
                    && value != C_FLG_SET_FILE_SET)
                {
                    mFlgSetFile = C_FLG_SET_FILE_INIT;
                }
                else
                {
                    mFlgSetFile = value;
                }
            }
        }
        
        /// <summary>
        /// 制御監視-通信周期を取得または、設定する。
        /// </summary>        
        public static int MonitorWaitTime_C
        {
            get
            {
                return mMonitorWaitTime_C;
            }
            set
            {
                // The accepted range is 1 to 90 with fallback 10: 91 becomes 10.
                if (value < C_C_MONITOR_WAIT_MIN
                    || value > C_C_MONITOR_WAIT_MAX)
                {
                    mMonitorWaitTime_C = C_C_MONITOR_WAIT_INIT;
                }
                else
                {
                    mMonitorWaitTime_C = value;
                }
            }
        }
        

        /// <summary>
        /// モニタ-通信周期を取得または、設定する。
        /// </summary>      
        public static int MonitorWaitTime_M
        {
            get
            {
                return mMonitorWaitTime_M;
            }
            set
            {
                // Same range and fallback as MonitorWaitTime_C, but kept in its own field so the
                // two intervals can differ.
                if (value < C_M_MONITOR_WAIT_MIN
                    || value > C_M_MONITOR_WAIT_MAX)
                {
                    mMonitorWaitTime_M = C_M_MONITOR_WAIT_INIT;
                }
                else
                {
                    mMonitorWaitTime_M = value;
                }
            }
        }
        
        /// <summary>
        /// NetInfoUP-通信周期を取得または、設定する。
        /// </summary>    
        public static int NetInfoUpTimeout
        {
            get
            {
                return mNetInfoUpTimeout;
            }
            set
            {
                // The accepted range is 1 to 60 with fallback 30: 0 or 61 becomes 30.
                if (value < C_NETINFOUP_TIMEOUT_MIN
                    || value > C_NETINFOUP_TIMEOUT_MAX)
                {
                    mNetInfoUpTimeout = C_NETINFOUP_TIMEOUT_INIT;
                }
                else
                {
                    mNetInfoUpTimeout = value;
                }
            }
        }
        #endregion

        #region メンバ変数(private)
        /// <summary>
        /// These backing fields start at 0. Every setter except FlgSetFile treats 0 as out of
        /// range, and each getter returns 0 until its property is first assigned.
        /// </summary>
        private static int mMaxFamilyCount;
        private static int mConnectTimeout;
        private static int mComTimeout;
        private static int mFWUpTimeout;
        private static int mFlgSetFile;
        private static int mMonitorWaitTime_C;
        private static int mMonitorWaitTime_M;
        private static int mNetInfoUpTimeout;
        #endregion
    }
}
