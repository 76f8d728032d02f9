namespace KeyWrok {
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;

    public partial class Form1 : System.Windows.Forms.Form {

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button firstButton, secondButton, thirdButton, fourthButton, fifthButton, sixthButton, seventhButton, eighthButton;
        internal System.Windows.Forms.Button btn_Cancel, btn_Settings;
        private System.Windows.Forms.ListBox pageListBox;
        private System.Windows.Forms.TextBox searchTextBox;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        internal System.Windows.Forms.SaveFileDialog SaveDialogFile;
        private System.Windows.Forms.ListView resultListView;
        internal System.Windows.Forms.ColumnHeader col_DetailsOfAction, col_ExecutionResult;
        internal System.Windows.Forms.ContextMenuStrip clsItemOfListView;
        internal System.Windows.Forms.ToolStripMenuItem mnuRemoveComboItem;
        private System.Windows.Forms.Label firstLabel, secondLabel, thirdLabel;
        private System.Windows.Forms.Panel resultPanel;
        internal System.Windows.Forms.StatusStrip clsStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel secondStatusLabel, thirdStatusLabel;
        internal System.Windows.Forms.Timer ActionTimer;
        internal System.Windows.Forms.CheckBox chk_FindMaster;
        internal System.Windows.Forms.ComboBox lbl_Action;
        internal bool isLicensed;
        private int errorCode;

        internal virtual System.Windows.Forms.Button btn_CloudActionPackage {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return firstButton;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value_Click = new System.EventHandler(this.PopulatePages);
                if (this.firstButton != null) {
                    this.firstButton.Click -= value_Click;
                }
                this.firstButton = value;
                if (this.firstButton != null) {
                    this.firstButton.Click += value_Click;
                }
            }
        }
        internal virtual System.Windows.Forms.ListBox lst_ActionTypes {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return pageListBox;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this.pageListBox = value;
            }
        }
        internal virtual System.Windows.Forms.TextBox ActionCounter {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return searchTextBox;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this.searchTextBox = value;
            }
        }
        internal virtual System.Windows.Forms.Button btn_Upwards {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return secondButton;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value_Click = new System.EventHandler(this.OnAddPageClicked);
                if (this.secondButton != null) {
                    this.secondButton.Click -= value_Click;
                }
                this.secondButton = value;
                if (this.secondButton != null) {
                    this.secondButton.Click += value_Click;
                }
            }
        }
        internal virtual System.Windows.Forms.Button btn_ViewPathOfMSExcel {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return thirdButton;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value_Click = new System.EventHandler(this.OnBrowseClicked);
                if (this.thirdButton != null) {
                    this.thirdButton.Click -= value_Click;
                }
                this.thirdButton = value;
                if (this.thirdButton != null) {
                    this.thirdButton.Click += value_Click;
                }
            }
        }
        internal virtual System.Windows.Forms.Button btn_SelectActionNumber {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return fourthButton;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value_Click = new System.EventHandler(this.OnClearPagesClicked);
                if (this.fourthButton != null) {
                    this.fourthButton.Click -= value_Click;
                }
                this.fourthButton = value;
                if (this.fourthButton != null) {
                    this.fourthButton.Click += value_Click;
                }
            }
        }
        internal virtual System.Windows.Forms.Button btn_ResetAll {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return fifthButton;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value_Click = new System.EventHandler(this.SaveResults);
                if (this.fifthButton != null) {
                    this.fifthButton.Click -= value_Click;
                }
                this.fifthButton = value;
                if (this.fifthButton != null) {
                    this.fifthButton.Click += value_Click;
                }
            }
        }
        internal virtual System.Windows.Forms.Button btn_Play {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return sixthButton;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value_Click = new System.EventHandler(this.ConfirmExit);
                if (this.sixthButton != null) {
                    this.sixthButton.Click -= value_Click;
                }
                this.sixthButton = value;
                if (this.sixthButton != null) {
                    this.sixthButton.Click += value_Click;
                }
            }
        }
        internal virtual System.Windows.Forms.OpenFileDialog OpenDialogFile {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return openFileDialog;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this.openFileDialog = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal virtual System.Windows.Forms.SaveFileDialog GetSaveFileDialog() {
            return SaveDialogFile;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void SetSaveFileDialog(System.Windows.Forms.SaveFileDialog WithEventsValue) {
            this.SaveDialogFile = WithEventsValue;
        }
        internal virtual System.Windows.Forms.Button btn_Cls_actionListView {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return seventhButton;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value_Click = new System.EventHandler(this.OnPlaceholderClick);
                if (this.seventhButton != null) {
                    this.seventhButton.Click -= value_Click;
                }
                this.seventhButton = value;
                if (this.seventhButton != null) {
                    this.seventhButton.Click += value_Click;
                }
            }
        }
        internal virtual System.Windows.Forms.Button btn_ActionsList {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return eighthButton;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value_Click = new System.EventHandler(this.OnExportToExcelClicked);
                if (this.eighthButton != null) {
                    this.eighthButton.Click -= value_Click;
                }
                this.eighthButton = value;
                if (this.eighthButton != null) {
                    this.eighthButton.Click += value_Click;
                }
            }
        }
        internal virtual System.Windows.Forms.ListView cls_lstActionsList {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return resultListView;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value_SelectedIndexChanged = new System.EventHandler(this.OnResultSelectionChanged);
                System.Windows.Forms.MouseEventHandler value_MouseDoubleClick = new System.Windows.Forms.MouseEventHandler(this.OnPlaceholderMouseDoubleClick);
                if (this.resultListView != null) {
                    this.resultListView.SelectedIndexChanged -= value_SelectedIndexChanged;
                    this.resultListView.MouseDoubleClick -= value_MouseDoubleClick;
                }
                this.resultListView = value;
                if (this.resultListView != null) {
                    this.resultListView.SelectedIndexChanged += value_SelectedIndexChanged;
                    this.resultListView.MouseDoubleClick += value_MouseDoubleClick;
                }
            }
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        internal virtual System.Windows.Forms.ColumnHeader GetColumnHeader1() {
            return col_DetailsOfAction;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void SetColumnHeader1(System.Windows.Forms.ColumnHeader WithEventsValue) {
            this.col_DetailsOfAction = WithEventsValue;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        internal virtual System.Windows.Forms.ColumnHeader GetColumnHeader2() {
            return col_ExecutionResult;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void SetColumnHeader2(System.Windows.Forms.ColumnHeader WithEventsValue) {
            this.col_ExecutionResult = WithEventsValue;
        }
        internal virtual System.Windows.Forms.Label lbl_InfoOfModePriority {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return firstLabel;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this.firstLabel = value;
            }
        }
        internal virtual System.Windows.Forms.Label txt_RBG {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return secondLabel;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this.secondLabel = value;
            }
        }
        internal virtual System.Windows.Forms.Label txt_newActionNumber {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return thirdLabel;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this.thirdLabel = value;
            }
        }
        internal virtual System.Windows.Forms.Panel pnl_Info {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return resultPanel;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this.resultPanel = value;
            }
        }
        internal virtual System.Windows.Forms.ToolStripStatusLabel stl_BottomSummeryRecord {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return secondStatusLabel;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value_Click = new System.EventHandler(this.OnHelpRequested);
                if (this.secondStatusLabel != null) {
                    this.secondStatusLabel.Click -= value_Click;
                }
                this.secondStatusLabel = value;
                if (this.secondStatusLabel != null) {
                    this.secondStatusLabel.Click += value_Click;
                }
            }
        }
        internal virtual System.Windows.Forms.ToolStripStatusLabel stl_Settings {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return thirdStatusLabel;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this.thirdStatusLabel = value;
            }
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        internal virtual System.Windows.Forms.Timer GetTimer() {
            return ActionTimer;
        }
    }
}
