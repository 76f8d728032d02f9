namespace KeyWrok {
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;

    public partial class Form1 : System.Windows.Forms.Form {

        internal virtual System.Windows.Forms.Button Button1 {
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
        internal virtual System.Windows.Forms.ListBox ListBox1 {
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
        internal virtual System.Windows.Forms.TextBox TextBox_搜索 {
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
        internal virtual System.Windows.Forms.Button Button2 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return secondButton;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value_Click = new System.EventHandler(this.OnFormActivated);
                if (this.secondButton != null) {
                    this.secondButton.Click -= value_Click;
                }
                this.secondButton = value;
                if (this.secondButton != null) {
                    this.secondButton.Click += value_Click;
                }
            }
        }
        internal virtual System.Windows.Forms.Button Button3 {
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
        internal virtual System.Windows.Forms.Button Button4 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return fourthButton;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value_Click = new System.EventHandler(this.OnCloseClicked);
                if (this.fourthButton != null) {
                    this.fourthButton.Click -= value_Click;
                }
                this.fourthButton = value;
                if (this.fourthButton != null) {
                    this.fourthButton.Click += value_Click;
                }
            }
        }
        internal virtual System.Windows.Forms.Button Button5 {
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
        internal virtual System.Windows.Forms.Button Button6 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return sixthButton;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value_Click = new System.EventHandler(this.ConfirmAction);
                if (this.sixthButton != null) {
                    this.sixthButton.Click -= value_Click;
                }
                this.sixthButton = value;
                if (this.sixthButton != null) {
                    this.sixthButton.Click += value_Click;
                }
            }
        }
        internal virtual System.Windows.Forms.OpenFileDialog OpenFileDialog1 {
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
            return saveFileDialog;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void SetSaveFileDialog(System.Windows.Forms.SaveFileDialog WithEventsValue) {
            this.saveFileDialog = WithEventsValue;
        }
        internal virtual System.Windows.Forms.Button Button7 {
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
        internal virtual System.Windows.Forms.Button Button8 {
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
        internal virtual System.Windows.Forms.ListView ListView1 {
            [System.Diagnostics.DebuggerNonUserCode()]
            get {
                return resultListView;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value_SelectedIndexChanged = new System.EventHandler(this.OnShowRowCountClicked);
                System.Windows.Forms.MouseEventHandler value_MouseDoubleClick = new System.Windows.Forms.MouseEventHandler(this.OnPlaceholderMouseDown);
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
            return firstColumnHeader;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void SetColumnHeader1(System.Windows.Forms.ColumnHeader WithEventsValue) {
            this.firstColumnHeader = WithEventsValue;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        internal virtual System.Windows.Forms.ColumnHeader GetColumnHeader2() {
            return secondColumnHeader;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        internal virtual void SetColumnHeader2(System.Windows.Forms.ColumnHeader WithEventsValue) {
            this.secondColumnHeader = WithEventsValue;
        }
        internal virtual System.Windows.Forms.Label Label1 {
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
        internal virtual System.Windows.Forms.Label Label2 {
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
        internal virtual System.Windows.Forms.Label Label3 {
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
        internal virtual System.Windows.Forms.Panel Panel1 {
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
        internal virtual System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel2 {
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
        internal virtual System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel3 {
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
            return timer;
        }
    }
}
