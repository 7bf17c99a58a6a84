/*
 * Starts the application. It copies stored settings into ClsConfig, lets only one instance run by
 * a named mutex, picks the UI culture from the language file or a language dialog, and then runs
 * the top screen. ShowFrmTop loads the model list and model detail files into a fresh
 * ClsModelManager before each showing of FrmTop, shows a splash on the first pass only, and
 * repeats while the top form asks for a reload. gFmlManager and gModelMgr are public static fields
 * holding the shared managers; gModelMgr is replaced on every pass.
 */
using System;
using System.Windows.Forms;
using SoltaRio.UI;
using SoltaRio.Data;
using SoltaRio.Util;
using SoltaRio.Util.ClsException;
using System.Threading;
using System.Globalization;

namespace SoltaRio
{
    /// <summary>
    /// アプリケーションクラス
    /// </summary>
    public static class ClsProgram
    {
        /// <summary>
        /// ProductNameのmutex名を使用してmutexを立てます。
        /// </summary>
        private static Mutex mMutex;

        /// <summary>
        /// オブジェクト参照-機器情報
        /// </summary>
        public static ClsFamilyManager gFmlManager;

        /// <summary>
        /// オブジェクト参照-機器情報
        /// </summary>
        public static ClsModelManager gModelMgr;

        /// <summary>
        /// アプリケーションのメインエントリーポイントです。
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
                        
            //アプリケーションの起動ディレクトリを取得
            ClsConfig.AppDirPath = Application.StartupPath;

            // Each setter checks its range and stores a default for an invalid stored value, so
            // these assignments cannot leave ClsConfig out of range.
            ClsConfig.MaxFamilyCount = Properties.Settings.Default.MaxFamilyCount;
            ClsConfig.SetLanguageList(Properties.Settings.Default.LanguageList);
            ClsConfig.ConnectTimeout = Properties.Settings.Default.ConnectTimeout;
            ClsConfig.ComTimeout = Properties.Settings.Default.ComTimeout;
            ClsConfig.FWUpTimeout = Properties.Settings.Default.FWUpTimeout;
            ClsConfig.FlgSetFile = Properties.Settings.Default.FlgSetFile;
            ClsConfig.MonitorWaitTime_C = Properties.Settings.Default.MonitorWaitTime_C;
            ClsConfig.MonitorWaitTime_M = Properties.Settings.Default.MonitorWaitTime_M;
            ClsConfig.NetInfoUpTimeout = Properties.Settings.Default.NetInfoUpTimeout;

            //二重起動チェック
            mMutex = new System.Threading.Mutex(false, Application.ProductName);
            // WaitOne with a zero timeout returns at once. False means another process already
            // owns the mutex named after ProductName, so this instance closes its handle and quits
            // without showing anything.
            if (!mMutex.WaitOne(0, false))
            {
                mMutex.Close();
                return;
            }
            // Once the mutex is held, the finally block releases it on every exit from this block,
            // including the early returns below and any exception.
            try
            {
                // 言語ファイル(Language.set)から使用言語を取得する
                string lang = string.Empty;
                // Any exception from reading the language file is swallowed and leaves lang empty,
                // which leads to the language dialog below.
                try
                {
                    ClsLanguageFile langFile = new ClsLanguageFile();
                    lang = langFile.Read(ClsConfig.ClsLanguageFile.FilePath);
                    // Language is assigned only when Read returns without throwing.
                    ClsConfig.Language = lang;
                }
                catch{}
                CultureInfo culture = null;
                // 使用言語が取得できなかった場合
                // または、構文エラーの場合(書式エラー)
                if (!string.IsNullOrEmpty(lang))
                {
                    try
                    {
                        culture = new CultureInfo(lang);
                        // A culture with LCID 4096 is handled like a failed lookup, so the user is
                        // asked to choose a language.
                        if (culture.LCID == 4096)
                        {
                            culture = null;
                        }
                    }
                    catch
                    {
                        culture = null;
                    }
                }
                // With no usable culture, FrmLanguage is shown; anything but OK exits without
                // opening the top screen.
                if (culture==null)
                {
                    using (FrmLanguage frmLang = new FrmLanguage())
                    {
                        if (frmLang.ShowDialog() != DialogResult.OK)
                        {
                            ApplicationExit();
                            return;
                        }
                    }
                }
                else
                {
                    // A valid culture from the file is applied directly and the dialog is skipped.
                    ClsCultureUtil.SetUICulture(culture);
                }

                // The family manager is created once per run, before ShowFrmTop, and is kept
                // across reloads of the top screen.
                gFmlManager = new ClsFamilyManager();

                //起動画面の表示
                ShowFrmTop();

                ApplicationExit();

                return;
            }
            catch (Exception ex)
            {
                // Any exception escaping startup, including from the top screen, is shown with its
                // inner-exception messages; finally still releases the mutex.
                ClsAppMessage.ShowError(ex);
            }
            finally
            {
                // mutex開放
                mMutex.ReleaseMutex();
                mMutex.Close();
            }
        }


        /// <summary>
        ///  アプリケーションを終了する。
        /// </summary>
        public static void ApplicationExit()
        {
            //ウインドウを閉じてアプリケーションを終了させる
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// 多言語対応機能の制御を行う。
        /// (変更したらtrue、変更しなかったらfalseを返却する)
        /// </summary>
        public static bool ShowLanguageForm()
        {
            // 言語リソース取得
            CultureInfo langResource = ClsCultureUtil.GetUICulture();

            using (FrmLanguage frmLang = new FrmLanguage())
            {
                // A change is reported only when the dialog returns OK and the UI culture read
                // afterwards differs from the one captured before it opened. OK with the same
                // culture returns false.
                if (frmLang.ShowDialog() == DialogResult.OK)
                {
                    // 言語リソースが変わっていないかを確認する
                    if (ClsCultureUtil.GetUICulture().Equals(langResource))
                    {
                        // 変わっていないならば変更なし
                        return false;
                    }
                    else
                    {
                        // 変わっているならば変更あり
                        return true;
                    }
                }
                // キャンセル押下
                return false;
            }
        }


        /// <summary>
        ///  起動画面を表示する。
        /// </summary>
        private static void ShowFrmTop()
        {
            // ループのように見えるが break; が複数の箇所にあり
            // 通常の手順で繰り返すことはない。
            FrmSplash frmSplash = null;
            // isFirstBoot selects the splash and the first-boot error messages. It is cleared
            // after the first file read, so reloads get neither.
            bool isFirstBoot = true;

            //ここからループ
            while (true)
            {
                // A new FrmTop is created and disposed on each pass of the loop.
                using (FrmTop frmTop = new FrmTop())
                {
                    if (isFirstBoot)
                    {
                        // 初回起動のみスプラッシュ画像を生成する。
                        frmSplash = new FrmSplash();
                        // Without a splash image the form is disposed and set to null, so the code
                        // below treats the case as no splash.
                        if (!frmSplash.SplashImageEnable)
                        {
                            //　イメージがないならスプラッシュ破棄
                            frmSplash.Dispose();
                            frmSplash = null;
                        }
                        else
                        {
                            //　指定時間を表示
                            frmSplash.DisplayMSec = 3000;
                            // Show is modeless, so the file loading below runs while the splash is
                            // visible.
                            frmSplash.Show();
                            frmSplash.Refresh();
                            // Mono paints a newly shown form only from the message loop, which
                            // does not run before frmTop is shown.
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }
                    else
                    {
                        // On reload passes the splash reference is null, so the splash closing
                        // below is skipped.
                        frmSplash = null;
                    }

                    // 起動待機画面が消えるまでに必要な処理はここで行う
                    // 情報ファイル読み込み
                    bool isReadSuccess = true;
                    // A fresh manager replaces the shared gModelMgr on every pass, so a reload
                    // re-reads both files instead of reusing earlier data.
                    gModelMgr = new ClsModelManager();
                    // ReadModelInfoFile runs only after ReadModelFile returns; an exception from
                    // the first skips the second.
                    try
                    {
                        //機器情報リストファイルを読み込む
                        gModelMgr.ReadModelFile();

                        //機器情報を読み込む
                        gModelMgr.ReadModelInfoFile();
                    }
                    catch (ClsModelFileException ex)
                    {
                        // First boot and reload show different messages, but in both cases the
                        // loop stops below.
                        isReadSuccess = false;
                        if (isFirstBoot)
                        {
                            // 起動待機時(設定ファイルの読み込みタイミング)で
                            // モデルリストファイルが存在しない場合は何もリストア
                            // できないので起動を終了する
                            ClsAppMessage.ShowError(Resource.Application.ID020001);
                        }
                        else
                        {
                            ClsAppMessage.ShowError(Resource.Application.ID020302);
                        }

                        Console.WriteLine(ex.Message);
                    }
                    catch (ClsModelInfoFileException ex)
                    {
                        isReadSuccess = false;
                        if (isFirstBoot)
                        {
                            //起動待機時(設定ファイルの読み込みタイミング)で
                            //モデル詳細ファイルが存在しない場合は何もリストア
                            //できないので起動を終了する
                            ClsAppMessage.ShowError(Resource.Application.ID020002);
                        }
                        else
                        {
                            ClsAppMessage.ShowError(Resource.Application.ID020303);
                        }

                        // Detail-file errors follow the same pattern with their own pair of
                        // messages. Any other exception type leaves ShowFrmTop and reaches the
                        // catch in Main.
                        Console.WriteLine(ex.Message);
                    }

                    isFirstBoot = false;

                    if (frmSplash != null)
                    {
                        // A failed read closes the splash at once; otherwise its closing is handed
                        // to CloseAfterDisplayTime before FrmTop is shown modally.
                        if (!isReadSuccess)
                        {
                            // 読込みエラーが発生した場合はスプラッシュを終了させる
                            frmSplash.Close();
                        }
                        else
                        {
                            // 指定時間後に終了するように設定
                            frmSplash.CloseAfterDisplayTime();
                        }
                    }

                    //情報ファイルの読込み失敗時は起動中止
                    if (!isReadSuccess)
                    {
                        // Breaking here returns to Main, which then calls ApplicationExit.
                        break;
                    }

                    //起動画面表示
                    frmTop.ShowDialog();
                    // Reload, read after the modal dialog closes, decides whether the loop builds
                    // a new FrmTop and re-reads the model files; false ends startup normally.
                    if (!frmTop.Reload)
                    {
                        //通常終了する
                        break;
                    }
                }
            }
        }
    }
}
