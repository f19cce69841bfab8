#pragma warning disable 1591

namespace Shared {
    
    
    /// <summary>
    ///Globals
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class SheetRegistry {
        private static global::SemiComp_.Tabelle1 _Tabelle1;
        
        private static global::SemiComp_.Tab15_IH_Lib _Tab15_IH_Lib;
        
        private static global::SemiComp_.Tab18_CHS_Hot_Lib _Tab18_CHS_Hot_Lib;
        
        private static global::SemiComp_.Tabelle2 _Tabelle2;
        
        private static global::SemiComp_.Tabelle12 _Tabelle12;
        
        private static global::SemiComp_.ThisWorkbook _ThisWorkbook;
        
        private static RibbonItems _Ribbons;
        
        private static global::SemiComp_.Tab19_CHS_Cold_Lib _Tab19_CHS_Cold_Lib;
        
        private static global::SemiComp_.Tab16_RHS_Hot_Lib _Tab16_RHS_Hot_Lib;
        
        private static global::SemiComp_.Tab20_SHS_Hot_Lib _Tab20_SHS_Hot_Lib;
        
        private static global::SemiComp_.Tabelle3 _Tabelle3;
        
        private static global::SemiComp_.Tabelle13 _Tabelle13;
        
        private static global::SemiComp_.Tab17_RHS_Cold_Lib _Tab17_RHS_Cold_Lib;
        
        private static global::SemiComp_.Tabelle14 _Tabelle14;
        
        private static global::SemiComp_.Tab21_SHS_Cold_Lib _Tab21_SHS_Cold_Lib;
        
        private SheetRegistry() {
        }
        
        internal static global::SemiComp_.Tabelle1 PrimarySheet {
            get {
                return _Tabelle1;
            }
            set {
                if ((_Tabelle1 == null)) {
                    _Tabelle1 = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static global::SemiComp_.Tab15_IH_Lib IhSheet {
            get {
                return _Tab15_IH_Lib;
            }
            set {
                if ((_Tab15_IH_Lib == null)) {
                    _Tab15_IH_Lib = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static global::SemiComp_.Tab18_CHS_Hot_Lib ChsHotSheet {
            get {
                return _Tab18_CHS_Hot_Lib;
            }
            set {
                if ((_Tab18_CHS_Hot_Lib == null)) {
                    _Tab18_CHS_Hot_Lib = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static global::SemiComp_.Tabelle2 MemberCheckSheet {
            get {
                return _Tabelle2;
            }
            set {
                if ((_Tabelle2 == null)) {
                    _Tabelle2 = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static global::SemiComp_.Tabelle12 UtilisationSheet {
            get {
                return _Tabelle12;
            }
            set {
                if ((_Tabelle12 == null)) {
                    _Tabelle12 = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static global::SemiComp_.ThisWorkbook Workbook {
            get {
                return _ThisWorkbook;
            }
            set {
                if ((_ThisWorkbook == null)) {
                    _ThisWorkbook = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static RibbonItems Ribbons {
            get {
                if ((_Ribbons == null)) {
                    _Ribbons = new RibbonItems();
                }
                return _Ribbons;
            }
        }
        
        internal static global::SemiComp_.Tab19_CHS_Cold_Lib ChsColdSheet {
            get {
                return _Tab19_CHS_Cold_Lib;
            }
            set {
                if ((_Tab19_CHS_Cold_Lib == null)) {
                    _Tab19_CHS_Cold_Lib = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static global::SemiComp_.Tab16_RHS_Hot_Lib RhsHotSheet {
            get {
                return _Tab16_RHS_Hot_Lib;
            }
            set {
                if ((_Tab16_RHS_Hot_Lib == null)) {
                    _Tab16_RHS_Hot_Lib = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static global::SemiComp_.Tab20_SHS_Hot_Lib ShsHotSheet {
            get {
                return _Tab20_SHS_Hot_Lib;
            }
            set {
                if ((_Tab20_SHS_Hot_Lib == null)) {
                    _Tab20_SHS_Hot_Lib = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static global::SemiComp_.Tabelle3 SelectionStore {
            get {
                return _Tabelle3;
            }
            set {
                if ((_Tabelle3 == null)) {
                    _Tabelle3 = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static global::SemiComp_.Tabelle13 ThirteenthSheet {
            get {
                return _Tabelle13;
            }
            set {
                if ((_Tabelle13 == null)) {
                    _Tabelle13 = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static global::SemiComp_.Tab17_RHS_Cold_Lib RhsColdSheet {
            get {
                return _Tab17_RHS_Cold_Lib;
            }
            set {
                if ((_Tab17_RHS_Cold_Lib == null)) {
                    _Tab17_RHS_Cold_Lib = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static global::SemiComp_.Tabelle14 OutputSheet {
            get {
                return _Tabelle14;
            }
            set {
                if ((_Tabelle14 == null)) {
                    _Tabelle14 = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
        
        internal static global::SemiComp_.Tab21_SHS_Cold_Lib ShsColdSheet {
            get {
                return _Tab21_SHS_Cold_Lib;
            }
            set {
                if ((_Tab21_SHS_Cold_Lib == null)) {
                    _Tab21_SHS_Cold_Lib = value;
                }
                else {
                    throw new System.NotSupportedException();
                }
            }
        }
    }
    
    /// <summary>
    ///Ribbons
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class RibbonItems : Microsoft.Office.Tools.Ribbon.RibbonReadOnlyCollection {
        public RibbonItems() {
        }
    }
}

#pragma warning restore 1591
