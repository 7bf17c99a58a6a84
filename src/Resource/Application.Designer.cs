namespace SoltaRio.Resource {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder というクラスを ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Application {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Application() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SoltaRio.Resource.Application", typeof(Application).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ID010724 {
            get {
                return ResourceManager.GetString("ID010724", resourceCulture);
            }
        }
        
        internal static string ID010725 {
            get {
                return ResourceManager.GetString("ID010725", resourceCulture);
            }
        }
        
        internal static string ID010726 {
            get {
                return ResourceManager.GetString("ID010726", resourceCulture);
            }
        }
        
        internal static string ID010727 {
            get {
                return ResourceManager.GetString("ID010727", resourceCulture);
            }
        }
        
        internal static string ID010728 {
            get {
                return ResourceManager.GetString("ID010728", resourceCulture);
            }
        }
        
        internal static string ID010729 {
            get {
                return ResourceManager.GetString("ID010729", resourceCulture);
            }
        }
        
        internal static string ID010803 {
            get {
                return ResourceManager.GetString("ID010803", resourceCulture);
            }
        }
        
        internal static string ID010804 {
            get {
                return ResourceManager.GetString("ID010804", resourceCulture);
            }
        }
        
        internal static string ID010805 {
            get {
                return ResourceManager.GetString("ID010805", resourceCulture);
            }
        }
        
        internal static string ID010926 {
            get {
                return ResourceManager.GetString("ID010926", resourceCulture);
            }
        }
        
        internal static string ID010927 {
            get {
                return ResourceManager.GetString("ID010927", resourceCulture);
            }
        }
        
        internal static string ID011005 {
            get {
                return ResourceManager.GetString("ID011005", resourceCulture);
            }
        }
        
        internal static string ID011006 {
            get {
                return ResourceManager.GetString("ID011006", resourceCulture);
            }
        }
        
        internal static string ID011114 {
            get {
                return ResourceManager.GetString("ID011114", resourceCulture);
            }
        }
        
        internal static string ID011401 {
            get {
                return ResourceManager.GetString("ID011401", resourceCulture);
            }
        }
        
        internal static string ID011402 {
            get {
                return ResourceManager.GetString("ID011402", resourceCulture);
            }
        }
        
        internal static string ID011403 {
            get {
                return ResourceManager.GetString("ID011403", resourceCulture);
            }
        }
        
        internal static string ID011404 {
            get {
                return ResourceManager.GetString("ID011404", resourceCulture);
            }
        }
        
        internal static string ID011410 {
            get {
                return ResourceManager.GetString("ID011410", resourceCulture);
            }
        }
        
        internal static string ID011411 {
            get {
                return ResourceManager.GetString("ID011411", resourceCulture);
            }
        }
        
        internal static string ID011412 {
            get {
                return ResourceManager.GetString("ID011412", resourceCulture);
            }
        }
        
        internal static string ID011435 {
            get {
                return ResourceManager.GetString("ID011435", resourceCulture);
            }
        }
        
        internal static string ID011436 {
            get {
                return ResourceManager.GetString("ID011436", resourceCulture);
            }
        }
        
        internal static string ID011461 {
            get {
                return ResourceManager.GetString("ID011461", resourceCulture);
            }
        }
        
        internal static string ID011462 {
            get {
                return ResourceManager.GetString("ID011462", resourceCulture);
            }
        }
        
        internal static string ID011501 {
            get {
                return ResourceManager.GetString("ID011501", resourceCulture);
            }
        }
        
        internal static string ID011502 {
            get {
                return ResourceManager.GetString("ID011502", resourceCulture);
            }
        }
        
        internal static string ID011503 {
            get {
                return ResourceManager.GetString("ID011503", resourceCulture);
            }
        }
        
        internal static string ID011617 {
            get {
                return ResourceManager.GetString("ID011617", resourceCulture);
            }
        }
        
        internal static string ID011618 {
            get {
                return ResourceManager.GetString("ID011618", resourceCulture);
            }
        }
        
        internal static string ID011619 {
            get {
                return ResourceManager.GetString("ID011619", resourceCulture);
            }
        }
        
        internal static string ID011620 {
            get {
                return ResourceManager.GetString("ID011620", resourceCulture);
            }
        }
        
        internal static string ID011621 {
            get {
                return ResourceManager.GetString("ID011621", resourceCulture);
            }
        }
        
        internal static string ID011622 {
            get {
                return ResourceManager.GetString("ID011622", resourceCulture);
            }
        }
        
        internal static string ID011623 {
            get {
                return ResourceManager.GetString("ID011623", resourceCulture);
            }
        }
        
        internal static string ID011815 {
            get {
                return ResourceManager.GetString("ID011815", resourceCulture);
            }
        }
        
        internal static string ID011816 {
            get {
                return ResourceManager.GetString("ID011816", resourceCulture);
            }
        }
        
        internal static string ID011817 {
            get {
                return ResourceManager.GetString("ID011817", resourceCulture);
            }
        }
        
        internal static string ID011818 {
            get {
                return ResourceManager.GetString("ID011818", resourceCulture);
            }
        }
        
        internal static string ID012013 {
            get {
                return ResourceManager.GetString("ID012013", resourceCulture);
            }
        }
        
        internal static string ID012014 {
            get {
                return ResourceManager.GetString("ID012014", resourceCulture);
            }
        }
        
        internal static string ID012214 {
            get {
                return ResourceManager.GetString("ID012214", resourceCulture);
            }
        }
        
        internal static string ID012902 {
            get {
                return ResourceManager.GetString("ID012902", resourceCulture);
            }
        }
        
        internal static string ID012903 {
            get {
                return ResourceManager.GetString("ID012903", resourceCulture);
            }
        }
        
        internal static string ID012912 {
            get {
                return ResourceManager.GetString("ID012912", resourceCulture);
            }
        }
        
        internal static string ID012913 {
            get {
                return ResourceManager.GetString("ID012913", resourceCulture);
            }
        }
        
        internal static string ID012922 {
            get {
                return ResourceManager.GetString("ID012922", resourceCulture);
            }
        }
        
        internal static string ID012923 {
            get {
                return ResourceManager.GetString("ID012923", resourceCulture);
            }
        }
        
        internal static string ID012924 {
            get {
                return ResourceManager.GetString("ID012924", resourceCulture);
            }
        }
        
        internal static string ID012925 {
            get {
                return ResourceManager.GetString("ID012925", resourceCulture);
            }
        }
        
        internal static string ID012926 {
            get {
                return ResourceManager.GetString("ID012926", resourceCulture);
            }
        }
        
        internal static string ID012927 {
            get {
                return ResourceManager.GetString("ID012927", resourceCulture);
            }
        }
        
        internal static string ID012928 {
            get {
                return ResourceManager.GetString("ID012928", resourceCulture);
            }
        }
        
        internal static string ID013002 {
            get {
                return ResourceManager.GetString("ID013002", resourceCulture);
            }
        }
        
        internal static string ID013003 {
            get {
                return ResourceManager.GetString("ID013003", resourceCulture);
            }
        }
        
        internal static string ID013020 {
            get {
                return ResourceManager.GetString("ID013020", resourceCulture);
            }
        }
        
        internal static string ID013021 {
            get {
                return ResourceManager.GetString("ID013021", resourceCulture);
            }
        }
        
        internal static string ID013206 {
            get {
                return ResourceManager.GetString("ID013206", resourceCulture);
            }
        }
        
        internal static string ID013207 {
            get {
                return ResourceManager.GetString("ID013207", resourceCulture);
            }
        }
        
        internal static string ID020001 {
            get {
                return ResourceManager.GetString("ID020001", resourceCulture);
            }
        }
        
        internal static string ID020002 {
            get {
                return ResourceManager.GetString("ID020002", resourceCulture);
            }
        }
        
        internal static string ID020301 {
            get {
                return ResourceManager.GetString("ID020301", resourceCulture);
            }
        }
        
        internal static string ID020302 {
            get {
                return ResourceManager.GetString("ID020302", resourceCulture);
            }
        }
        
        internal static string ID020303 {
            get {
                return ResourceManager.GetString("ID020303", resourceCulture);
            }
        }
        
        internal static string ID020501 {
            get {
                return ResourceManager.GetString("ID020501", resourceCulture);
            }
        }
        
        internal static string ID020502 {
            get {
                return ResourceManager.GetString("ID020502", resourceCulture);
            }
        }
        
        internal static string ID020503 {
            get {
                return ResourceManager.GetString("ID020503", resourceCulture);
            }
        }
        
        internal static string ID020504 {
            get {
                return ResourceManager.GetString("ID020504", resourceCulture);
            }
        }
        
        internal static string ID020505 {
            get {
                return ResourceManager.GetString("ID020505", resourceCulture);
            }
        }
        
        internal static string ID020506 {
            get {
                return ResourceManager.GetString("ID020506", resourceCulture);
            }
        }
        
        internal static string ID020507 {
            get {
                return ResourceManager.GetString("ID020507", resourceCulture);
            }
        }
        
        internal static string ID020508 {
            get {
                return ResourceManager.GetString("ID020508", resourceCulture);
            }
        }
        
        internal static string ID020509 {
            get {
                return ResourceManager.GetString("ID020509", resourceCulture);
            }
        }
        
        internal static string ID020510 {
            get {
                return ResourceManager.GetString("ID020510", resourceCulture);
            }
        }
        
        internal static string ID020511 {
            get {
                return ResourceManager.GetString("ID020511", resourceCulture);
            }
        }
        
        internal static string ID020512 {
            get {
                return ResourceManager.GetString("ID020512", resourceCulture);
            }
        }
        
        internal static string ID020513 {
            get {
                return ResourceManager.GetString("ID020513", resourceCulture);
            }
        }
        
        internal static string ID020514 {
            get {
                return ResourceManager.GetString("ID020514", resourceCulture);
            }
        }
        
        internal static string ID020515 {
            get {
                return ResourceManager.GetString("ID020515", resourceCulture);
            }
        }
        
        internal static string ID020601 {
            get {
                return ResourceManager.GetString("ID020601", resourceCulture);
            }
        }
        
        internal static string ID020701 {
            get {
                return ResourceManager.GetString("ID020701", resourceCulture);
            }
        }
        
        internal static string ID020703 {
            get {
                return ResourceManager.GetString("ID020703", resourceCulture);
            }
        }
        
        internal static string ID020704 {
            get {
                return ResourceManager.GetString("ID020704", resourceCulture);
            }
        }
        
        internal static string ID020705 {
            get {
                return ResourceManager.GetString("ID020705", resourceCulture);
            }
        }
        
        internal static string ID020706 {
            get {
                return ResourceManager.GetString("ID020706", resourceCulture);
            }
        }
        
        internal static string ID020707 {
            get {
                return ResourceManager.GetString("ID020707", resourceCulture);
            }
        }
        
        internal static string ID020708 {
            get {
                return ResourceManager.GetString("ID020708", resourceCulture);
            }
        }
        
        internal static string ID020709 {
            get {
                return ResourceManager.GetString("ID020709", resourceCulture);
            }
        }
        
        internal static string ID020710 {
            get {
                return ResourceManager.GetString("ID020710", resourceCulture);
            }
        }
        
        internal static string ID020711 {
            get {
                return ResourceManager.GetString("ID020711", resourceCulture);
            }
        }
        
        internal static string ID020712 {
            get {
                return ResourceManager.GetString("ID020712", resourceCulture);
            }
        }
        
        internal static string ID020713 {
            get {
                return ResourceManager.GetString("ID020713", resourceCulture);
            }
        }
        
        internal static string ID020714 {
            get {
                return ResourceManager.GetString("ID020714", resourceCulture);
            }
        }
        
        internal static string ID020715 {
            get {
                return ResourceManager.GetString("ID020715", resourceCulture);
            }
        }
        
        internal static string ID020801 {
            get {
                return ResourceManager.GetString("ID020801", resourceCulture);
            }
        }
        
        internal static string ID020802 {
            get {
                return ResourceManager.GetString("ID020802", resourceCulture);
            }
        }
        
        internal static string ID020803 {
            get {
                return ResourceManager.GetString("ID020803", resourceCulture);
            }
        }
        
        internal static string ID020901 {
            get {
                return ResourceManager.GetString("ID020901", resourceCulture);
            }
        }
        
        internal static string ID020902 {
            get {
                return ResourceManager.GetString("ID020902", resourceCulture);
            }
        }
        
        internal static string ID020905 {
            get {
                return ResourceManager.GetString("ID020905", resourceCulture);
            }
        }
        
        internal static string ID020906 {
            get {
                return ResourceManager.GetString("ID020906", resourceCulture);
            }
        }
        
        internal static string ID020907 {
            get {
                return ResourceManager.GetString("ID020907", resourceCulture);
            }
        }
        
        internal static string ID020910 {
            get {
                return ResourceManager.GetString("ID020910", resourceCulture);
            }
        }
        
        internal static string ID020911 {
            get {
                return ResourceManager.GetString("ID020911", resourceCulture);
            }
        }
        
        internal static string ID020912 {
            get {
                return ResourceManager.GetString("ID020912", resourceCulture);
            }
        }
        
        internal static string ID020913 {
            get {
                return ResourceManager.GetString("ID020913", resourceCulture);
            }
        }
        
        internal static string ID020914 {
            get {
                return ResourceManager.GetString("ID020914", resourceCulture);
            }
        }
        
        internal static string ID020915 {
            get {
                return ResourceManager.GetString("ID020915", resourceCulture);
            }
        }
        
        internal static string ID020916 {
            get {
                return ResourceManager.GetString("ID020916", resourceCulture);
            }
        }
        
        internal static string ID020917 {
            get {
                return ResourceManager.GetString("ID020917", resourceCulture);
            }
        }
        
        internal static string ID020918 {
            get {
                return ResourceManager.GetString("ID020918", resourceCulture);
            }
        }
        
        internal static string ID020919 {
            get {
                return ResourceManager.GetString("ID020919", resourceCulture);
            }
        }
        
        internal static string ID020920 {
            get {
                return ResourceManager.GetString("ID020920", resourceCulture);
            }
        }
        
        internal static string ID020921 {
            get {
                return ResourceManager.GetString("ID020921", resourceCulture);
            }
        }
        
        internal static string ID020923 {
            get {
                return ResourceManager.GetString("ID020923", resourceCulture);
            }
        }
        
        internal static string ID020924 {
            get {
                return ResourceManager.GetString("ID020924", resourceCulture);
            }
        }
        
        internal static string ID020925 {
            get {
                return ResourceManager.GetString("ID020925", resourceCulture);
            }
        }
        
        internal static string ID020926 {
            get {
                return ResourceManager.GetString("ID020926", resourceCulture);
            }
        }
        
        internal static string ID020927 {
            get {
                return ResourceManager.GetString("ID020927", resourceCulture);
            }
        }
        
        internal static string ID020928 {
            get {
                return ResourceManager.GetString("ID020928", resourceCulture);
            }
        }
        
        internal static string ID020929 {
            get {
                return ResourceManager.GetString("ID020929", resourceCulture);
            }
        }
        
        internal static string ID021001 {
            get {
                return ResourceManager.GetString("ID021001", resourceCulture);
            }
        }
        
        internal static string ID021002 {
            get {
                return ResourceManager.GetString("ID021002", resourceCulture);
            }
        }
        
        internal static string ID021003 {
            get {
                return ResourceManager.GetString("ID021003", resourceCulture);
            }
        }
        
        internal static string ID021201 {
            get {
                return ResourceManager.GetString("ID021201", resourceCulture);
            }
        }
        
        internal static string ID021202 {
            get {
                return ResourceManager.GetString("ID021202", resourceCulture);
            }
        }
        
        internal static string ID021203 {
            get {
                return ResourceManager.GetString("ID021203", resourceCulture);
            }
        }
        
        internal static string ID021204 {
            get {
                return ResourceManager.GetString("ID021204", resourceCulture);
            }
        }
        
        internal static string ID021205 {
            get {
                return ResourceManager.GetString("ID021205", resourceCulture);
            }
        }
        
        internal static string ID021206 {
            get {
                return ResourceManager.GetString("ID021206", resourceCulture);
            }
        }
        
        internal static string ID021207 {
            get {
                return ResourceManager.GetString("ID021207", resourceCulture);
            }
        }
        
        internal static string ID021301 {
            get {
                return ResourceManager.GetString("ID021301", resourceCulture);
            }
        }
        
        internal static string ID021302 {
            get {
                return ResourceManager.GetString("ID021302", resourceCulture);
            }
        }
        
        internal static string ID021303 {
            get {
                return ResourceManager.GetString("ID021303", resourceCulture);
            }
        }
        
        internal static string ID021304 {
            get {
                return ResourceManager.GetString("ID021304", resourceCulture);
            }
        }
        
        internal static string ID021305 {
            get {
                return ResourceManager.GetString("ID021305", resourceCulture);
            }
        }
        
        internal static string ID021306 {
            get {
                return ResourceManager.GetString("ID021306", resourceCulture);
            }
        }
        
        internal static string ID021307 {
            get {
                return ResourceManager.GetString("ID021307", resourceCulture);
            }
        }
        
        internal static string ID021308 {
            get {
                return ResourceManager.GetString("ID021308", resourceCulture);
            }
        }
        
        internal static string ID021309 {
            get {
                return ResourceManager.GetString("ID021309", resourceCulture);
            }
        }
        
        internal static string ID021401 {
            get {
                return ResourceManager.GetString("ID021401", resourceCulture);
            }
        }
        
        internal static string ID021402 {
            get {
                return ResourceManager.GetString("ID021402", resourceCulture);
            }
        }
        
        internal static string ID021403 {
            get {
                return ResourceManager.GetString("ID021403", resourceCulture);
            }
        }
        
        internal static string ID021404 {
            get {
                return ResourceManager.GetString("ID021404", resourceCulture);
            }
        }
        
        internal static string ID021406 {
            get {
                return ResourceManager.GetString("ID021406", resourceCulture);
            }
        }
        
        internal static string ID021408 {
            get {
                return ResourceManager.GetString("ID021408", resourceCulture);
            }
        }
        
        internal static string ID021410 {
            get {
                return ResourceManager.GetString("ID021410", resourceCulture);
            }
        }
        
        internal static string ID021412 {
            get {
                return ResourceManager.GetString("ID021412", resourceCulture);
            }
        }
        
        internal static string ID021413 {
            get {
                return ResourceManager.GetString("ID021413", resourceCulture);
            }
        }
        
        internal static string ID021414 {
            get {
                return ResourceManager.GetString("ID021414", resourceCulture);
            }
        }
        
        internal static string ID021415 {
            get {
                return ResourceManager.GetString("ID021415", resourceCulture);
            }
        }
        
        internal static string ID021416 {
            get {
                return ResourceManager.GetString("ID021416", resourceCulture);
            }
        }
        
        internal static string ID021417 {
            get {
                return ResourceManager.GetString("ID021417", resourceCulture);
            }
        }
        
        internal static string ID021418 {
            get {
                return ResourceManager.GetString("ID021418", resourceCulture);
            }
        }
        
        internal static string ID021420 {
            get {
                return ResourceManager.GetString("ID021420", resourceCulture);
            }
        }
        
        internal static string ID021421 {
            get {
                return ResourceManager.GetString("ID021421", resourceCulture);
            }
        }
        
        internal static string ID021422 {
            get {
                return ResourceManager.GetString("ID021422", resourceCulture);
            }
        }
        
        internal static string ID021423 {
            get {
                return ResourceManager.GetString("ID021423", resourceCulture);
            }
        }
        
        internal static string ID021424 {
            get {
                return ResourceManager.GetString("ID021424", resourceCulture);
            }
        }
        
        internal static string ID021425 {
            get {
                return ResourceManager.GetString("ID021425", resourceCulture);
            }
        }
        
        internal static string ID021426 {
            get {
                return ResourceManager.GetString("ID021426", resourceCulture);
            }
        }
        
        internal static string ID021501 {
            get {
                return ResourceManager.GetString("ID021501", resourceCulture);
            }
        }
        
        internal static string ID021502 {
            get {
                return ResourceManager.GetString("ID021502", resourceCulture);
            }
        }
        
        internal static string ID021503 {
            get {
                return ResourceManager.GetString("ID021503", resourceCulture);
            }
        }
        
        internal static string ID021504 {
            get {
                return ResourceManager.GetString("ID021504", resourceCulture);
            }
        }
        
        internal static string ID021505 {
            get {
                return ResourceManager.GetString("ID021505", resourceCulture);
            }
        }
        
        internal static string ID021506 {
            get {
                return ResourceManager.GetString("ID021506", resourceCulture);
            }
        }
        
        internal static string ID021507 {
            get {
                return ResourceManager.GetString("ID021507", resourceCulture);
            }
        }
        
        internal static string ID021508 {
            get {
                return ResourceManager.GetString("ID021508", resourceCulture);
            }
        }
        
        internal static string ID021509 {
            get {
                return ResourceManager.GetString("ID021509", resourceCulture);
            }
        }
        
        internal static string ID021510 {
            get {
                return ResourceManager.GetString("ID021510", resourceCulture);
            }
        }
        
        internal static string ID021511 {
            get {
                return ResourceManager.GetString("ID021511", resourceCulture);
            }
        }
        
        internal static string ID021601 {
            get {
                return ResourceManager.GetString("ID021601", resourceCulture);
            }
        }
        
        internal static string ID021602 {
            get {
                return ResourceManager.GetString("ID021602", resourceCulture);
            }
        }
        
        internal static string ID021603 {
            get {
                return ResourceManager.GetString("ID021603", resourceCulture);
            }
        }
        
        internal static string ID021604 {
            get {
                return ResourceManager.GetString("ID021604", resourceCulture);
            }
        }
        
        internal static string ID021605 {
            get {
                return ResourceManager.GetString("ID021605", resourceCulture);
            }
        }
        
        internal static string ID021606 {
            get {
                return ResourceManager.GetString("ID021606", resourceCulture);
            }
        }
        
        internal static string ID021607 {
            get {
                return ResourceManager.GetString("ID021607", resourceCulture);
            }
        }
        
        internal static string ID021608 {
            get {
                return ResourceManager.GetString("ID021608", resourceCulture);
            }
        }
        
        internal static string ID021609 {
            get {
                return ResourceManager.GetString("ID021609", resourceCulture);
            }
        }
        
        internal static string ID021801 {
            get {
                return ResourceManager.GetString("ID021801", resourceCulture);
            }
        }
        
        internal static string ID021802 {
            get {
                return ResourceManager.GetString("ID021802", resourceCulture);
            }
        }
        
        internal static string ID021803 {
            get {
                return ResourceManager.GetString("ID021803", resourceCulture);
            }
        }
        
        internal static string ID021804 {
            get {
                return ResourceManager.GetString("ID021804", resourceCulture);
            }
        }
        
        internal static string ID021805 {
            get {
                return ResourceManager.GetString("ID021805", resourceCulture);
            }
        }
        
        internal static string ID021901 {
            get {
                return ResourceManager.GetString("ID021901", resourceCulture);
            }
        }
        
        internal static string ID021902 {
            get {
                return ResourceManager.GetString("ID021902", resourceCulture);
            }
        }
        
        internal static string ID021903 {
            get {
                return ResourceManager.GetString("ID021903", resourceCulture);
            }
        }
        
        internal static string ID022001 {
            get {
                return ResourceManager.GetString("ID022001", resourceCulture);
            }
        }
        
        internal static string ID022002 {
            get {
                return ResourceManager.GetString("ID022002", resourceCulture);
            }
        }
        
        internal static string ID022003 {
            get {
                return ResourceManager.GetString("ID022003", resourceCulture);
            }
        }
        
        internal static string ID022004 {
            get {
                return ResourceManager.GetString("ID022004", resourceCulture);
            }
        }
        
        internal static string ID022005 {
            get {
                return ResourceManager.GetString("ID022005", resourceCulture);
            }
        }
        
        internal static string ID022201 {
            get {
                return ResourceManager.GetString("ID022201", resourceCulture);
            }
        }
        
        internal static string ID022202 {
            get {
                return ResourceManager.GetString("ID022202", resourceCulture);
            }
        }
        
        internal static string ID022203 {
            get {
                return ResourceManager.GetString("ID022203", resourceCulture);
            }
        }
        
        internal static string ID022204 {
            get {
                return ResourceManager.GetString("ID022204", resourceCulture);
            }
        }
        
        internal static string ID022205 {
            get {
                return ResourceManager.GetString("ID022205", resourceCulture);
            }
        }
        
        internal static string ID022301 {
            get {
                return ResourceManager.GetString("ID022301", resourceCulture);
            }
        }
        
        internal static string ID022302 {
            get {
                return ResourceManager.GetString("ID022302", resourceCulture);
            }
        }
        
        internal static string ID022303 {
            get {
                return ResourceManager.GetString("ID022303", resourceCulture);
            }
        }
        
        internal static string ID022304 {
            get {
                return ResourceManager.GetString("ID022304", resourceCulture);
            }
        }
        
        internal static string ID022401 {
            get {
                return ResourceManager.GetString("ID022401", resourceCulture);
            }
        }
        
        internal static string ID022402 {
            get {
                return ResourceManager.GetString("ID022402", resourceCulture);
            }
        }
        
        internal static string ID022403 {
            get {
                return ResourceManager.GetString("ID022403", resourceCulture);
            }
        }
        
        internal static string ID022404 {
            get {
                return ResourceManager.GetString("ID022404", resourceCulture);
            }
        }
        
        internal static string ID022405 {
            get {
                return ResourceManager.GetString("ID022405", resourceCulture);
            }
        }
        
        internal static string ID022406 {
            get {
                return ResourceManager.GetString("ID022406", resourceCulture);
            }
        }
        
        internal static string ID022501 {
            get {
                return ResourceManager.GetString("ID022501", resourceCulture);
            }
        }
        
        internal static string ID022502 {
            get {
                return ResourceManager.GetString("ID022502", resourceCulture);
            }
        }
        
        internal static string ID022503 {
            get {
                return ResourceManager.GetString("ID022503", resourceCulture);
            }
        }
        
        internal static string ID022504 {
            get {
                return ResourceManager.GetString("ID022504", resourceCulture);
            }
        }
        
        internal static string ID022505 {
            get {
                return ResourceManager.GetString("ID022505", resourceCulture);
            }
        }
        
        internal static string ID022506 {
            get {
                return ResourceManager.GetString("ID022506", resourceCulture);
            }
        }
        
        internal static string ID022601 {
            get {
                return ResourceManager.GetString("ID022601", resourceCulture);
            }
        }
        
        internal static string ID022602 {
            get {
                return ResourceManager.GetString("ID022602", resourceCulture);
            }
        }
        
        internal static string ID022603 {
            get {
                return ResourceManager.GetString("ID022603", resourceCulture);
            }
        }
        
        internal static string ID022604 {
            get {
                return ResourceManager.GetString("ID022604", resourceCulture);
            }
        }
        
        internal static string ID022605 {
            get {
                return ResourceManager.GetString("ID022605", resourceCulture);
            }
        }
        
        internal static string ID022701 {
            get {
                return ResourceManager.GetString("ID022701", resourceCulture);
            }
        }
        
        internal static string ID022702 {
            get {
                return ResourceManager.GetString("ID022702", resourceCulture);
            }
        }
        
        internal static string ID022801 {
            get {
                return ResourceManager.GetString("ID022801", resourceCulture);
            }
        }
        
        internal static string ID022802 {
            get {
                return ResourceManager.GetString("ID022802", resourceCulture);
            }
        }
        
        internal static string ID022803 {
            get {
                return ResourceManager.GetString("ID022803", resourceCulture);
            }
        }
        
        internal static string ID022804 {
            get {
                return ResourceManager.GetString("ID022804", resourceCulture);
            }
        }
        
        internal static string ID022805 {
            get {
                return ResourceManager.GetString("ID022805", resourceCulture);
            }
        }
        
        internal static string ID022806 {
            get {
                return ResourceManager.GetString("ID022806", resourceCulture);
            }
        }
        
        internal static string ID022807 {
            get {
                return ResourceManager.GetString("ID022807", resourceCulture);
            }
        }
        
        internal static string ID022808 {
            get {
                return ResourceManager.GetString("ID022808", resourceCulture);
            }
        }
        
        internal static string ID022809 {
            get {
                return ResourceManager.GetString("ID022809", resourceCulture);
            }
        }
        
        internal static string ID022901 {
            get {
                return ResourceManager.GetString("ID022901", resourceCulture);
            }
        }
        
        internal static string ID022902 {
            get {
                return ResourceManager.GetString("ID022902", resourceCulture);
            }
        }
        
        internal static string ID022903 {
            get {
                return ResourceManager.GetString("ID022903", resourceCulture);
            }
        }
        
        internal static string ID022904 {
            get {
                return ResourceManager.GetString("ID022904", resourceCulture);
            }
        }
        
        internal static string ID023001 {
            get {
                return ResourceManager.GetString("ID023001", resourceCulture);
            }
        }
        
        internal static string ID023002 {
            get {
                return ResourceManager.GetString("ID023002", resourceCulture);
            }
        }
        
        internal static string ID023003 {
            get {
                return ResourceManager.GetString("ID023003", resourceCulture);
            }
        }
        
        internal static string ID023101 {
            get {
                return ResourceManager.GetString("ID023101", resourceCulture);
            }
        }
        
        internal static string ID023102 {
            get {
                return ResourceManager.GetString("ID023102", resourceCulture);
            }
        }
        
        internal static string ID023103 {
            get {
                return ResourceManager.GetString("ID023103", resourceCulture);
            }
        }
        
        internal static string ID023201 {
            get {
                return ResourceManager.GetString("ID023201", resourceCulture);
            }
        }
        
        internal static string ID023202 {
            get {
                return ResourceManager.GetString("ID023202", resourceCulture);
            }
        }
        
        internal static string ID023203 {
            get {
                return ResourceManager.GetString("ID023203", resourceCulture);
            }
        }
        
        internal static string ID023204 {
            get {
                return ResourceManager.GetString("ID023204", resourceCulture);
            }
        }
        
        internal static string ID023205 {
            get {
                return ResourceManager.GetString("ID023205", resourceCulture);
            }
        }
        
        internal static string ID023206 {
            get {
                return ResourceManager.GetString("ID023206", resourceCulture);
            }
        }
        
        internal static string ID029901 {
            get {
                return ResourceManager.GetString("ID029901", resourceCulture);
            }
        }
        
        internal static string ID029902 {
            get {
                return ResourceManager.GetString("ID029902", resourceCulture);
            }
        }
        
        internal static string ID029903 {
            get {
                return ResourceManager.GetString("ID029903", resourceCulture);
            }
        }
        
        internal static string ID029904 {
            get {
                return ResourceManager.GetString("ID029904", resourceCulture);
            }
        }
        
        internal static string ID029905 {
            get {
                return ResourceManager.GetString("ID029905", resourceCulture);
            }
        }
        
        internal static string ID029906 {
            get {
                return ResourceManager.GetString("ID029906", resourceCulture);
            }
        }
        
        internal static string ID029907 {
            get {
                return ResourceManager.GetString("ID029907", resourceCulture);
            }
        }
        
        internal static string ID029908 {
            get {
                return ResourceManager.GetString("ID029908", resourceCulture);
            }
        }
        
        internal static string ID029913 {
            get {
                return ResourceManager.GetString("ID029913", resourceCulture);
            }
        }
        
        internal static string ID029914 {
            get {
                return ResourceManager.GetString("ID029914", resourceCulture);
            }
        }
        
        internal static string ID029915 {
            get {
                return ResourceManager.GetString("ID029915", resourceCulture);
            }
        }
        
        internal static string ID029916 {
            get {
                return ResourceManager.GetString("ID029916", resourceCulture);
            }
        }
        
        internal static string ID029917 {
            get {
                return ResourceManager.GetString("ID029917", resourceCulture);
            }
        }
        
        internal static string ID029918 {
            get {
                return ResourceManager.GetString("ID029918", resourceCulture);
            }
        }
        
        internal static string ID030301 {
            get {
                return ResourceManager.GetString("ID030301", resourceCulture);
            }
        }
        
        internal static string ID030302 {
            get {
                return ResourceManager.GetString("ID030302", resourceCulture);
            }
        }
        
        internal static string ID032201 {
            get {
                return ResourceManager.GetString("ID032201", resourceCulture);
            }
        }
        
        internal static string ID039901 {
            get {
                return ResourceManager.GetString("ID039901", resourceCulture);
            }
        }
    }
}
