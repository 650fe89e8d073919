namespace eDocument.Viewer.Resources {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class TextProperties {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TextProperties() {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("belbeVex.Viewer.Resources.TextProperties", typeof(TextProperties).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AbortPromptMessage {
            get {
                return ResourceManager.GetString("AbortPromptMessage", resourceCulture);
            }
        }
        
        internal static string DataGrid_AddRowOnTopText {
            get {
                return ResourceManager.GetString("DataGrid_AddRowOnTopText", resourceCulture);
            }
        }
        
        internal static string DataGrid_AddRowText {
            get {
                return ResourceManager.GetString("DataGrid_AddRowText", resourceCulture);
            }
        }
        
        internal static string MoveDown {
            get {
                return ResourceManager.GetString("MoveDown", resourceCulture);
            }
        }
        
        internal static string MoveUp {
            get {
                return ResourceManager.GetString("MoveUp", resourceCulture);
            }
        }
        
        internal static string MultilineBox_CharCount {
            get {
                return ResourceManager.GetString("MultilineBox_CharCount", resourceCulture);
            }
        }
        
        internal static string NavigatorButton_Abort {
            get {
                return ResourceManager.GetString("NavigatorButton_Abort", resourceCulture);
            }
        }
        
        internal static string NavigatorButton_MoveFirst {
            get {
                return ResourceManager.GetString("NavigatorButton_MoveFirst", resourceCulture);
            }
        }
        
        internal static string NavigatorButton_MoveNext {
            get {
                return ResourceManager.GetString("NavigatorButton_MoveNext", resourceCulture);
            }
        }
        
        internal static string NavigatorButton_MovePrevious {
            get {
                return ResourceManager.GetString("NavigatorButton_MovePrevious", resourceCulture);
            }
        }
        
        internal static string NavigatorButton_Save {
            get {
                return ResourceManager.GetString("NavigatorButton_Save", resourceCulture);
            }
        }
        
        internal static string NavigatorButton_SaveAndContinue {
            get {
                return ResourceManager.GetString("NavigatorButton_SaveAndContinue", resourceCulture);
            }
        }
        
        internal static string NavigatorButton_SaveAndExit {
            get {
                return ResourceManager.GetString("NavigatorButton_SaveAndExit", resourceCulture);
            }
        }
        
        internal static string NavigatorButton_ShowSummaryPage {
            get {
                return ResourceManager.GetString("NavigatorButton_ShowSummaryPage", resourceCulture);
            }
        }
        
        internal static string NavigatorButton_Sign {
            get {
                return ResourceManager.GetString("NavigatorButton_Sign", resourceCulture);
            }
        }
        
        internal static string NavigatorButton_Submit {
            get {
                return ResourceManager.GetString("NavigatorButton_Submit", resourceCulture);
            }
        }
        
        internal static string PayDialog_Title {
            get {
                return ResourceManager.GetString("PayDialog_Title", resourceCulture);
            }
        }
        
        internal static string Row_DeleteText {
            get {
                return ResourceManager.GetString("Row_DeleteText", resourceCulture);
            }
        }
        
        internal static string SignDialog_Title {
            get {
                return ResourceManager.GetString("SignDialog_Title", resourceCulture);
            }
        }
        
        internal static string SummaryPage_EditLinkText {
            get {
                return ResourceManager.GetString("SummaryPage_EditLinkText", resourceCulture);
            }
        }
        
        internal static string SummaryPage_HelpLinkText {
            get {
                return ResourceManager.GetString("SummaryPage_HelpLinkText", resourceCulture);
            }
        }
        
        internal static string SummaryPage_HiddenItemText {
            get {
                return ResourceManager.GetString("SummaryPage_HiddenItemText", resourceCulture);
            }
        }
        
        internal static string SummaryPage_ItemWihtoutValueText {
            get {
                return ResourceManager.GetString("SummaryPage_ItemWihtoutValueText", resourceCulture);
            }
        }
        
        internal static string SummaryPage_Title {
            get {
                return ResourceManager.GetString("SummaryPage_Title", resourceCulture);
            }
        }
    }
}
