namespace PHForm.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PHForm.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup に対する CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (実測値) を検索します。
        /// </summary>
        public static string ActualValue {
            get {
                return ResourceManager.GetString("ActualValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (このコマンドはすでに実行中です。
        ///命令が実行されませんでした。) を検索します。
        /// </summary>
        public static string AlreadyRun {
            get {
                return ResourceManager.GetString("AlreadyRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (自動) を検索します。
        /// </summary>
        public static string Auto {
            get {
                return ResourceManager.GetString("Auto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (校正:計器の示度) を検索します。
        /// </summary>
        public static string AxisValue {
            get {
                return ResourceManager.GetString("AxisValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (BRIEF) を検索します。
        /// </summary>
        public static string BRIEF {
            get {
                return ResourceManager.GetString("BRIEF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた済み System.Drawing.Bitmap に型指定されたオブジェクトを検索します。
        /// </summary>
        public static System.Drawing.Bitmap ButtonCmb {
            get {
                object obj = ResourceManager.GetObject("ButtonCmb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (校正結果) を検索します。
        /// </summary>
        public static string CalCoef {
            get {
                return ResourceManager.GetString("CalCoef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (校正日への未入力設定時) を検索します。
        /// </summary>
        public static string CalDate {
            get {
                return ResourceManager.GetString("CalDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (校正者への未入力設定時) を検索します。
        /// </summary>
        public static string CalUser {
            get {
                return ResourceManager.GetString("CalUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (セル係数) を検索します。
        /// </summary>
        public static string CellCoef {
            get {
                return ResourceManager.GetString("CellCoef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (セル定数) を検索します。
        /// </summary>
        public static string CellConst {
            get {
                return ResourceManager.GetString("CellConst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (チャンネル) を検索します。
        /// </summary>
        public static string Channel {
            get {
                return ResourceManager.GetString("Channel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (確認) を検索します。
        /// </summary>
        public static string CheckData {
            get {
                return ResourceManager.GetString("CheckData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (使用前点検・洗浄) を検索します。
        /// </summary>
        public static string CheckingBeforeUse {
            get {
                return ResourceManager.GetString("CheckingBeforeUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (レコードリストの取得) を検索します。
        /// </summary>
        public static string CollectDataList {
            get {
                return ResourceManager.GetString("CollectDataList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (通信エラー) を検索します。
        /// </summary>
        public static string ComError {
            get {
                return ResourceManager.GetString("ComError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (通信に失敗しました。
        ///再度接続してください。) を検索します。
        /// </summary>
        public static string ComFailed {
            get {
                return ResourceManager.GetString("ComFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (通信失敗との回答が返ってきたため、
        ///命令が実行されませんでした。) を検索します。
        /// </summary>
        public static string ComFailure {
            get {
                return ResourceManager.GetString("ComFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (通信) を検索します。
        /// </summary>
        public static string Communication {
            get {
                return ResourceManager.GetString("Communication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (通信方式) を検索します。
        /// </summary>
        public static string CommunicationMethod {
            get {
                return ResourceManager.GetString("CommunicationMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (通信先の設定が正しくありません) を検索します。
        /// </summary>
        public static string ComSetRequ {
            get {
                return ResourceManager.GetString("ComSetRequ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (通信がタイムアウトになりました。) を検索します。
        /// </summary>
        public static string ComTimeout {
            get {
                return ResourceManager.GetString("ComTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (手動設定) を検索します。
        /// </summary>
        public static string CUSTOMIZE {
            get {
                return ResourceManager.GetString("CUSTOMIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (全消去) を検索します。
        /// </summary>
        public static string DataClear {
            get {
                return ResourceManager.GetString("DataClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (データー編集) を検索します。
        /// </summary>
        public static string DataCollection {
            get {
                return ResourceManager.GetString("DataCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (データロードに失敗しました。
        ///正常なPHAN3ファイルを選択してください。) を検索します。
        /// </summary>
        public static string DataLoadFailed {
            get {
                return ResourceManager.GetString("DataLoadFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた済み System.Drawing.Bitmap に型指定されたオブジェクトを検索します。
        /// </summary>
        public static System.Drawing.Bitmap datatrans {
            get {
                object obj = ResourceManager.GetObject("datatrans", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (日付) を検索します。
        /// </summary>
        public static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (日時の種類) を検索します。
        /// </summary>
        public static string DateType {
            get {
                return ResourceManager.GetString("DateType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (レコード内のデータをすべて消去しますか?) を検索します。
        /// </summary>
        public static string DeleteAllData {
            get {
                return ResourceManager.GetString("DeleteAllData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (詳細) を検索します。
        /// </summary>
        public static string Detail {
            get {
                return ResourceManager.GetString("Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (機器情報のインポート) を検索します。
        /// </summary>
        public static string DeviceInformationInport {
            get {
                return ResourceManager.GetString("DeviceInformationInport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (機器名) を検索します。
        /// </summary>
        public static string DeviceName {
            get {
                return ResourceManager.GetString("DeviceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (機器情報の設定) を検索します。
        /// </summary>
        public static string DeviceSetting {
            get {
                return ResourceManager.GetString("DeviceSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (回答の機種が異なるため、
        ///命令が無効でした。) を検索します。
        /// </summary>
        public static string DifferentModel {
            get {
                return ResourceManager.GetString("DifferentModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定装置との接続が切れました。検索後に再接続してください。) を検索します。
        /// </summary>
        public static string Disconnected {
            get {
                return ResourceManager.GetString("Disconnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (経過時間) を検索します。
        /// </summary>
        public static string ElapsedTime {
            get {
                return ResourceManager.GetString("ElapsedTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (終了) を検索します。
        /// </summary>
        public static string End {
            get {
                return ResourceManager.GetString("End", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定済みデータに、ERデータが含まれます。) を検索します。
        /// </summary>
        public static string ErDataInclude {
            get {
                return ResourceManager.GetString("ErDataInclude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (エラー表示) を検索します。
        /// </summary>
        public static string ErrorInformation {
            get {
                return ResourceManager.GetString("ErrorInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (置換) を検索します。
        /// </summary>
        public static string EXACT {
            get {
                return ResourceManager.GetString("EXACT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (既に存在するファイル名です。名前を変更してください。) を検索します。
        /// </summary>
        public static string FileExist {
            get {
                return ResourceManager.GetString("FileExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (保存に失敗しました。) を検索します。
        /// </summary>
        public static string FileSaveFailed {
            get {
                return ResourceManager.GetString("FileSaveFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (ON/OFF) を検索します。
        /// </summary>
        public static string FontBoolValue {
            get {
                return ResourceManager.GetString("FontBoolValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (文字type) を検索します。
        /// </summary>
        public static string FontType {
            get {
                return ResourceManager.GetString("FontType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた済み System.Drawing.Bitmap に型指定されたオブジェクトを検索します。
        /// </summary>
        public static System.Drawing.Bitmap gbg_1ch1 {
            get {
                object obj = ResourceManager.GetObject("gbg_1ch1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた済み System.Drawing.Bitmap に型指定されたオブジェクトを検索します。
        /// </summary>
        public static System.Drawing.Bitmap gbg_2ch {
            get {
                object obj = ResourceManager.GetObject("gbg_2ch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた済み System.Drawing.Bitmap に型指定されたオブジェクトを検索します。
        /// </summary>
        public static System.Drawing.Bitmap gbg_2ch1 {
            get {
                object obj = ResourceManager.GetObject("gbg_2ch1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定済みデータの取得) を検索します。
        /// </summary>
        public static string GetMemData {
            get {
                return ResourceManager.GetString("GetMemData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (グラフ表示 (チャンネル1)) を検索します。
        /// </summary>
        public static string GraphDisplay {
            get {
                return ResourceManager.GetString("GraphDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (グラフ項目設定) を検索します。
        /// </summary>
        public static string GraphPropertySetting {
            get {
                return ResourceManager.GetString("GraphPropertySetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (保持) を検索します。
        /// </summary>
        public static string Hold {
            get {
                return ResourceManager.GetString("Hold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (保持の種類) を検索します。
        /// </summary>
        public static string HoldType {
            get {
                return ResourceManager.GetString("HoldType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた済み System.Drawing.Bitmap に型指定されたオブジェクトを検索します。
        /// </summary>
        public static System.Drawing.Bitmap info_f501 {
            get {
                object obj = ResourceManager.GetObject("info_f501", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (校正の結果) を検索します。
        /// </summary>
        public static string InfoDisplayCalCoef {
            get {
                return ResourceManager.GetString("InfoDisplayCalCoef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (校正実施の日付) を検索します。
        /// </summary>
        public static string InfoDisplayCalDate {
            get {
                return ResourceManager.GetString("InfoDisplayCalDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (校正日時) を検索します。
        /// </summary>
        public static string InfoDisplayCalDateTime {
            get {
                return ResourceManager.GetString("InfoDisplayCalDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (校正:tawmode) を検索します。
        /// </summary>
        public static string InfoDisplayCalMode {
            get {
                return ResourceManager.GetString("InfoDisplayCalMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (校正者の名前) を検索します。
        /// </summary>
        public static string InfoDisplayCalName {
            get {
                return ResourceManager.GetString("InfoDisplayCalName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (校正:表示値) を検索します。
        /// </summary>
        public static string InfoDisplayCalResult {
            get {
                return ResourceManager.GetString("InfoDisplayCalResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (校正:スパン回転) を検索します。
        /// </summary>
        public static string InfoDisplayCalSpan {
            get {
                return ResourceManager.GetString("InfoDisplayCalSpan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (校正時刻) を検索します。
        /// </summary>
        public static string InfoDisplayCalTime {
            get {
                return ResourceManager.GetString("InfoDisplayCalTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (校正:ゼロ点回転) を検索します。
        /// </summary>
        public static string InfoDisplayCalZero {
            get {
                return ResourceManager.GetString("InfoDisplayCalZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (セル係数) を検索します。
        /// </summary>
        public static string InfoDisplayCellCoef {
            get {
                return ResourceManager.GetString("InfoDisplayCellCoef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (チャンネル1ート定数) を検索します。
        /// </summary>
        public static string InfoDisplayCellConst {
            get {
                return ResourceManager.GetString("InfoDisplayCellConst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (チャンネル) を検索します。
        /// </summary>
        public static string InfoDisplayChannel {
            get {
                return ResourceManager.GetString("InfoDisplayChannel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定日) を検索します。
        /// </summary>
        public static string InfoDisplayDate {
            get {
                return ResourceManager.GetString("InfoDisplayDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定日時) を検索します。
        /// </summary>
        public static string InfoDisplayDateTime {
            get {
                return ResourceManager.GetString("InfoDisplayDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (保持の種類) を検索します。
        /// </summary>
        public static string InfoDisplayHoldType {
            get {
                return ResourceManager.GetString("InfoDisplayHoldType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (番目の測定) を検索します。
        /// </summary>
        public static string InfoDisplayInsNumber {
            get {
                return ResourceManager.GetString("InfoDisplayInsNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定ポイント) を検索します。
        /// </summary>
        public static string InfoDisplayMeasMode {
            get {
                return ResourceManager.GetString("InfoDisplayMeasMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定状態) を検索します。
        /// </summary>
        public static string InfoDisplayMeasState {
            get {
                return ResourceManager.GetString("InfoDisplayMeasState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (空気) を検索します。
        /// </summary>
        public static string InfoDisplayModeAir {
            get {
                return ResourceManager.GetString("InfoDisplayModeAir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (なし) を検索します。
        /// </summary>
        public static string InfoDisplayModeNone {
            get {
                return ResourceManager.GetString("InfoDisplayModeNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (溶液) を検索します。
        /// </summary>
        public static string InfoDisplayModeSolution {
            get {
                return ResourceManager.GetString("InfoDisplayModeSolution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (オフセット電位) を検索します。
        /// </summary>
        public static string InfoDisplayOffsetPotential {
            get {
                return ResourceManager.GetString("InfoDisplayOffsetPotential", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (pH補正係数) を検索します。
        /// </summary>
        public static string InfoDisplayPresCoef {
            get {
                return ResourceManager.GetString("InfoDisplayPresCoef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定値) を検索します。
        /// </summary>
        public static string InfoDisplayResult {
            get {
                return ResourceManager.GetString("InfoDisplayResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (塩分補正係数) を検索します。
        /// </summary>
        public static string InfoDisplaySalCoef {
            get {
                return ResourceManager.GetString("InfoDisplaySalCoef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (試料名) を検索します。
        /// </summary>
        public static string InfoDisplaySample {
            get {
                return ResourceManager.GetString("InfoDisplaySample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定情報) を検索します。
        /// </summary>
        public static string InfoDisplayStringNum {
            get {
                return ResourceManager.GetString("InfoDisplayStringNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (温度) を検索します。
        /// </summary>
        public static string InfoDisplayTemp {
            get {
                return ResourceManager.GetString("InfoDisplayTemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (温度設定) を検索します。
        /// </summary>
        public static string InfoDisplayTempSetting {
            get {
                return ResourceManager.GetString("InfoDisplayTempSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (温度単位) を検索します。
        /// </summary>
        public static string InfoDisplayTempUnit {
            get {
                return ResourceManager.GetString("InfoDisplayTempUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定時刻) を検索します。
        /// </summary>
        public static string InfoDisplayTime {
            get {
                return ResourceManager.GetString("InfoDisplayTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定単位) を検索します。
        /// </summary>
        public static string InfoDisplayUnit {
            get {
                return ResourceManager.GetString("InfoDisplayUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定者) を検索します。
        /// </summary>
        public static string InfoDisplayUser {
            get {
                return ResourceManager.GetString("InfoDisplayUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (校正日時/校正結果) を検索します。
        /// </summary>
        public static string InfoFileCalDateTime {
            get {
                return ResourceManager.GetString("InfoFileCalDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (機種名) を検索します。
        /// </summary>
        public static string InstrumentModel {
            get {
                return ResourceManager.GetString("InstrumentModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (機番) を検索します。
        /// </summary>
        public static string InstrumentSerial {
            get {
                return ResourceManager.GetString("InstrumentSerial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (メモリ間隔) を検索します。
        /// </summary>
        public static string IntervalMemory {
            get {
                return ResourceManager.GetString("IntervalMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (命令が無効でした。) を検索します。
        /// </summary>
        public static string InvalidCommand {
            get {
                return ResourceManager.GetString("InvalidCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (設定値が正しくありません。) を検索します。
        /// </summary>
        public static string InvalidSettings {
            get {
                return ResourceManager.GetString("InvalidSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (存在数が指定レコードの範囲を超えます) を検索します。
        /// </summary>
        public static string LimitNumber {
            get {
                return ResourceManager.GetString("LimitNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (メンテナンス) を検索します。
        /// </summary>
        public static string Maintenance {
            get {
                return ResourceManager.GetString("Maintenance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (グラフ作成) を検索します。
        /// </summary>
        public static string MakingGraph {
            get {
                return ResourceManager.GetString("MakingGraph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (手動設定) を検索します。
        /// </summary>
        public static string MANUAL {
            get {
                return ResourceManager.GetString("MANUAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定値) を検索します。
        /// </summary>
        public static string Meas {
            get {
                return ResourceManager.GetString("Meas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定完了) を検索します。
        /// </summary>
        public static string MeasComplete {
            get {
                return ResourceManager.GetString("MeasComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定データ) を検索します。
        /// </summary>
        public static string MeasData {
            get {
                return ResourceManager.GetString("MeasData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定日時) を検索します。
        /// </summary>
        public static string MeasDate {
            get {
                return ResourceManager.GetString("MeasDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (メモリ) を検索します。
        /// </summary>
        public static string MeasInfoDisplay {
            get {
                return ResourceManager.GetString("MeasInfoDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (メモリ間隔確認) を検索します。
        /// </summary>
        public static string MeasIntervalText {
            get {
                return ResourceManager.GetString("MeasIntervalText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定結果) を検索します。
        /// </summary>
        public static string MeasResult {
            get {
                return ResourceManager.GetString("MeasResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定済みデータ) を検索します。
        /// </summary>
        public static string MeasuredData {
            get {
                return ResourceManager.GetString("MeasuredData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定間隔) を検索します。
        /// </summary>
        public static string MeasurementInterval {
            get {
                return ResourceManager.GetString("MeasurementInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定設定) を検索します。
        /// </summary>
        public static string MeasurementSetting {
            get {
                return ResourceManager.GetString("MeasurementSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定値) を検索します。
        /// </summary>
        public static string MeasurementValue {
            get {
                return ResourceManager.GetString("MeasurementValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定モード) を検索します。
        /// </summary>
        public static string MeasuringMode {
            get {
                return ResourceManager.GetString("MeasuringMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (取得した測定データは、以下のハードディスクのフォルダに保存されます。) を検索します。
        /// </summary>
        public static string MeasurmentData {
            get {
                return ResourceManager.GetString("MeasurmentData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (表示設定) を検索します。
        /// </summary>
        public static string MeasurmentDisplay {
            get {
                return ResourceManager.GetString("MeasurmentDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定情報) を検索します。
        /// </summary>
        public static string MeasurmentInformation {
            get {
                return ResourceManager.GetString("MeasurmentInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (計測パラメータ) を検索します。
        /// </summary>
        public static string MeasurmentParameter {
            get {
                return ResourceManager.GetString("MeasurmentParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (表示) を検索します。
        /// </summary>
        public static string Menu {
            get {
                return ResourceManager.GetString("Menu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定データがありません) を検索します。
        /// </summary>
        public static string NoDataStored {
            get {
                return ResourceManager.GetString("NoDataStored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (ホールドの設定がありません) を検索します。
        /// </summary>
        public static string NoHoldSet {
            get {
                return ResourceManager.GetString("NoHoldSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (自動) を検索します。
        /// </summary>
        public static string NORMAL {
            get {
                return ResourceManager.GetString("NORMAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (デバイスが見つかりません。USBケーブルを確認してください。) を検索します。
        /// </summary>
        public static string NotDevice {
            get {
                return ResourceManager.GetString("NotDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (データがありません) を検索します。
        /// </summary>
        public static string NothigData {
            get {
                return ResourceManager.GetString("NothigData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (対応していないコマンドのため命令が実行出来ませんでした。) を検索します。
        /// </summary>
        public static string NotSupported {
            get {
                return ResourceManager.GetString("NotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (オフセット) を検索します。
        /// </summary>
        public static string Offset {
            get {
                return ResourceManager.GetString("Offset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた済み System.Drawing.Bitmap に型指定されたオブジェクトを検索します。
        /// </summary>
        public static System.Drawing.Bitmap open {
            get {
                object obj = ResourceManager.GetObject("open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (ファイルを開く) を検索します。
        /// </summary>
        public static string OpenFile {
            get {
                return ResourceManager.GetString("OpenFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (ポートが開いていません。再度ポートを開いてください。) を検索します。
        /// </summary>
        public static string PortNotOpen {
            get {
                return ResourceManager.GetString("PortNotOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (ポートが開けない状態です。機器使用中や、電源が入っていない状態でないか確認してください。) を検索します。
        /// </summary>
        public static string PortOpenFailure {
            get {
                return ResourceManager.GetString("PortOpenFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた済み System.Drawing.Bitmap に型指定されたオブジェクトを検索します。
        /// </summary>
        public static System.Drawing.Bitmap preview {
            get {
                object obj = ResourceManager.GetObject("preview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (印刷のプレビュー) を検索します。
        /// </summary>
        public static string PrintPreview {
            get {
                return ResourceManager.GetString("PrintPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (現在の動作プログラム番号) を検索します。
        /// </summary>
        public static string ProgramNo {
            get {
                return ResourceManager.GetString("ProgramNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (リアルタイム) を検索します。
        /// </summary>
        public static string RealTime {
            get {
                return ResourceManager.GetString("RealTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (機器を再起動してください) を検索します。
        /// </summary>
        public static string RebootMeasuringDevice {
            get {
                return ResourceManager.GetString("RebootMeasuringDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (比抵抗) を検索します。
        /// </summary>
        public static string RESISTIVITY {
            get {
                return ResourceManager.GetString("RESISTIVITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (応答が返ってくる時間がかかりすぎました。命令がキャンセルされました。) を検索します。
        /// </summary>
        public static string ResponseContinue {
            get {
                return ResourceManager.GetString("ResponseContinue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (再試行) を検索します。
        /// </summary>
        public static string ReStart {
            get {
                return ResourceManager.GetString("ReStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (接続状態がなくなるので、
        ///コマンドは継続しません。
        ///ポートを閉じ、接続しなおして下さい。) を検索します。
        /// </summary>
        public static string RestartOutofConnection {
            get {
                return ResourceManager.GetString("RestartOutofConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (塩分) を検索します。
        /// </summary>
        public static string SALINITY {
            get {
                return ResourceManager.GetString("SALINITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (試料名) を検索します。
        /// </summary>
        public static string SampleName {
            get {
                return ResourceManager.GetString("SampleName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた済み System.Drawing.Bitmap に型指定されたオブジェクトを検索します。
        /// </summary>
        public static System.Drawing.Bitmap save_text {
            get {
                object obj = ResourceManager.GetObject("save_text", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (感度) を検索します。
        /// </summary>
        public static string Sensitivity {
            get {
                return ResourceManager.GetString("Sensitivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (チャンネル設定) を検索します。
        /// </summary>
        public static string SetChannels {
            get {
                return ResourceManager.GetString("SetChannels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (開始) を検索します。
        /// </summary>
        public static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定開始) を検索します。
        /// </summary>
        public static string StartMeasure {
            get {
                return ResourceManager.GetString("StartMeasure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (接続を解除してプログラムを終了しますか?) を検索します。
        /// </summary>
        public static string SureExit {
            get {
                return ResourceManager.GetString("SureExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (温度) を検索します。
        /// </summary>
        public static string Temperature {
            get {
                return ResourceManager.GetString("Temperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (温度設定) を検索します。
        /// </summary>
        public static string TempSetting {
            get {
                return ResourceManager.GetString("TempSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた済み System.Drawing.Bitmap に型指定されたオブジェクトを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Terminal {
            get {
                object obj = ResourceManager.GetObject("Terminal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (測定時刻) を検索します。
        /// </summary>
        public static string TIME {
            get {
                return ResourceManager.GetString("TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (単位) を検索します。
        /// </summary>
        public static string Unit {
            get {
                return ResourceManager.GetString("Unit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (ユーザー名) を検索します。
        /// </summary>
        public static string UserName {
            get {
                return ResourceManager.GetString("UserName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (バージョン情報) を検索します。
        /// </summary>
        public static string VersionInfomation {
            get {
                return ResourceManager.GetString("VersionInfomation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 (警告) を検索します。
        /// </summary>
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
    }
}
