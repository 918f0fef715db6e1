//------------------------------------------------------------------------------
// Impostazioni utente del programma (nella forma generata da Visual Studio per Settings.settings).
// Tutte con ambito utente: lette da MainForm, FrmConfig, Program e SettingManager.
//------------------------------------------------------------------------------

namespace ScacchiPainter.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsFirstExecution {
            get {
                return ((bool)(this["IsFirstExecution"]));
            }
            set {
                this["IsFirstExecution"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PathOfFairyDB {
            get {
                return ((string)(this["PathOfFairyDB"]));
            }
            set {
                this["PathOfFairyDB"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("it-IT")]
        public global::System.Globalization.CultureInfo Language {
            get {
                return ((global::System.Globalization.CultureInfo)(this["Language"]));
            }
            set {
                this["Language"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("standard")]
        public string PieceLook {
            get {
                return ((string)(this["PieceLook"]));
            }
            set {
                this["PieceLook"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Medium")]
        public string PieceIconSize {
            get {
                return ((string)(this["PieceIconSize"]));
            }
            set {
                this["PieceIconSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Medium")]
        public string ToolbarIconSize {
            get {
                return ((string)(this["ToolbarIconSize"]));
            }
            set {
                this["ToolbarIconSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RDTACPRDTACP")]
        public string PiecesNotation {
            get {
                return ((string)(this["PiecesNotation"]));
            }
            set {
                this["PiecesNotation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShortNotation {
            get {
                return ((bool)(this["ShortNotation"]));
            }
            set {
                this["ShortNotation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 10pt")]
        public global::System.Drawing.Font SolutionFont {
            get {
                return ((global::System.Drawing.Font)(this["SolutionFont"]));
            }
            set {
                this["SolutionFont"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color WhiteColor {
            get {
                return ((global::System.Drawing.Color)(this["WhiteColor"]));
            }
            set {
                this["WhiteColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DarkGray")]
        public global::System.Drawing.Color BlackColor {
            get {
                return ((global::System.Drawing.Color)(this["BlackColor"]));
            }
            set {
                this["BlackColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Board_HasMargin {
            get {
                return ((bool)(this["Board_HasMargin"]));
            }
            set {
                this["Board_HasMargin"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float Board_MarginWidth {
            get {
                return ((float)(this["Board_MarginWidth"]));
            }
            set {
                this["Board_MarginWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color Board_MarginColor {
            get {
                return ((global::System.Drawing.Color)(this["Board_MarginColor"]));
            }
            set {
                this["Board_MarginColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Single")]
        public global::ScacchiPainter.Core.GDI.BorderStyles Board_BorderStyle {
            get {
                return ((global::ScacchiPainter.Core.GDI.BorderStyles)(this["Board_BorderStyle"]));
            }
            set {
                this["Board_BorderStyle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float Board_BorderWidth {
            get {
                return ((float)(this["Board_BorderWidth"]));
            }
            set {
                this["Board_BorderWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color Board_BorderColor {
            get {
                return ((global::System.Drawing.Color)(this["Board_BorderColor"]));
            }
            set {
                this["Board_BorderColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowFairyesInfoInBoard {
            get {
                return ((bool)(this["ShowFairyesInfoInBoard"]));
            }
            set {
                this["ShowFairyesInfoInBoard"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowMainToolbar {
            get {
                return ((bool)(this["ShowMainToolbar"]));
            }
            set {
                this["ShowMainToolbar"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowComposingToolbar {
            get {
                return ((bool)(this["ShowComposingToolbar"]));
            }
            set {
                this["ShowComposingToolbar"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowDecoratorsToobar {
            get {
                return ((bool)(this["ShowDecoratorsToobar"]));
            }
            set {
                this["ShowDecoratorsToobar"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowEngineDebugArea {
            get {
                return ((bool)(this["ShowEngineDebugArea"]));
            }
            set {
                this["ShowEngineDebugArea"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PopeyePath {
            get {
                return ((string)(this["PopeyePath"]));
            }
            set {
                this["PopeyePath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NoBoard;Try;Set;Variation")]
        public string PopeyeOptions {
            get {
                return ((string)(this["PopeyeOptions"]));
            }
            set {
                this["PopeyeOptions"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PopeyeVerboseMode {
            get {
                return ((bool)(this["PopeyeVerboseMode"]));
            }
            set {
                this["PopeyeVerboseMode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PreSolveEditNotation {
            get {
                return ((bool)(this["PreSolveEditNotation"]));
            }
            set {
                this["PreSolveEditNotation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LoadLastDataOnStart {
            get {
                return ((bool)(this["LoadLastDataOnStart"]));
            }
            set {
                this["LoadLastDataOnStart"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SaveLastDataOnExit {
            get {
                return ((bool)(this["SaveLastDataOnExit"]));
            }
            set {
                this["SaveLastDataOnExit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastName {
            get {
                return ((string)(this["LastName"]));
            }
            set {
                this["LastName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastAddress {
            get {
                return ((string)(this["LastAddress"]));
            }
            set {
                this["LastAddress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastCity {
            get {
                return ((string)(this["LastCity"]));
            }
            set {
                this["LastCity"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastPhone {
            get {
                return ((string)(this["LastPhone"]));
            }
            set {
                this["LastPhone"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection ListOfLastOpenedFiles {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["ListOfLastOpenedFiles"]));
            }
            set {
                this["ListOfLastOpenedFiles"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int MaxVisibleOpenedFiles {
            get {
                return ((int)(this["MaxVisibleOpenedFiles"]));
            }
            set {
                this["MaxVisibleOpenedFiles"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int MaxStoreLastOpenedFile {
            get {
                return ((int)(this["MaxStoreLastOpenedFile"]));
            }
            set {
                this["MaxStoreLastOpenedFile"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("340")]
        public int SplitterStartUpDistance {
            get {
                return ((int)(this["SplitterStartUpDistance"]));
            }
            set {
                this["SplitterStartUpDistance"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1024, 768")]
        public global::System.Drawing.Size WindowsStartUpSize {
            get {
                return ((global::System.Drawing.Size)(this["WindowsStartUpSize"]));
            }
            set {
                this["WindowsStartUpSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public global::System.Windows.Forms.FormWindowState WindowsStartUpState {
            get {
                return ((global::System.Windows.Forms.FormWindowState)(this["WindowsStartUpState"]));
            }
            set {
                this["WindowsStartUpState"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Manual")]
        public global::System.Windows.Forms.FormStartPosition WindowsStartUpPosition {
            get {
                return ((global::System.Windows.Forms.FormStartPosition)(this["WindowsStartUpPosition"]));
            }
            set {
                this["WindowsStartUpPosition"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50, 50")]
        public global::System.Drawing.Point WindowsTopLeftCorner {
            get {
                return ((global::System.Drawing.Point)(this["WindowsTopLeftCorner"]));
            }
            set {
                this["WindowsTopLeftCorner"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200, 0, 0")]
        public global::System.Drawing.Color CellDecoratorsBorderColor {
            get {
                return ((global::System.Drawing.Color)(this["CellDecoratorsBorderColor"]));
            }
            set {
                this["CellDecoratorsBorderColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 255, 128")]
        public global::System.Drawing.Color CellDecoratorsFillColor {
            get {
                return ((global::System.Drawing.Color)(this["CellDecoratorsFillColor"]));
            }
            set {
                this["CellDecoratorsFillColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int CellDecoratorsBorderSize {
            get {
                return ((int)(this["CellDecoratorsBorderSize"]));
            }
            set {
                this["CellDecoratorsBorderSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Database_GridColumnsOrder {
            get {
                return ((string)(this["Database_GridColumnsOrder"]));
            }
            set {
                this["Database_GridColumnsOrder"] = value;
            }
        }
    }
}
