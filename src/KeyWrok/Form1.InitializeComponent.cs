/*
 * Builds the fixed-size window's controls, context menu, status strip and one-second enabled
 * timer, with layout suspended until all are added.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace KeyWrok
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Child layouts resume before the form's own, so they settle before the form lays out.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
			this.btn_CloudActionPackage = new Button();
			this.lst_ActionTypes = new ListBox();
			this.ActionCounter = new TextBox();
			this.btn_Upwards = new Button();
			this.btn_ViewPathOfMSExcel = new Button();
			this.btn_SelectActionNumber = new Button();
			this.btn_ResetAll = new Button();
			this.btn_Play = new Button();
			this.OpenDialogFile = new OpenFileDialog();
			this.SaveDialogFile = new SaveFileDialog();
			this.btn_Cls_actionListView = new Button();
			this.btn_ActionsList = new Button();
			this.cls_lstActionsList = new ListView();
			this.col_DetailsOfAction = new ColumnHeader();
			this.col_ExecutionResult = new ColumnHeader();
			this.clsItemOfListView = new ContextMenuStrip(this.components);
			this.mnuRemoveComboItem = new ToolStripMenuItem();
			this.lbl_InfoOfModePriority = new Label();
			this.txt_RBG = new Label();
			this.txt_newActionNumber = new Label();
			this.pnl_Info = new Panel();
			this.clsStatusStrip = new StatusStrip();
			this.stl_BottomSummeryRecord = new ToolStripStatusLabel();
			this.stl_Settings = new ToolStripStatusLabel();
			this.ActionTimer = new Timer(this.components);
			this.chk_FindMaster = new CheckBox();
			this.btn_Cancel = new Button();
			this.lbl_Action = new ComboBox();
			this.btn_Settings = new Button();
			this.clsItemOfListView.SuspendLayout();
			this.pnl_Info.SuspendLayout();
			this.clsStatusStrip.SuspendLayout();
			this.SuspendLayout();
			//
			//btn_CloudActionPackage
			//
			this.btn_CloudActionPackage.Location = new Point(516, 3);
			this.btn_CloudActionPackage.Name = "btn_CloudActionPackage";
			this.btn_CloudActionPackage.Size = new Size(87, 49);
			this.btn_CloudActionPackage.TabIndex = 2;
			this.btn_CloudActionPackage.Text = "بارگزاری در همه صفحه";
			this.btn_CloudActionPackage.UseVisualStyleBackColor = true;
			//
			//lst_ActionTypes
			//
			this.lst_ActionTypes.FormattingEnabled = true;
			this.lst_ActionTypes.ItemHeight = 12;
			this.lst_ActionTypes.Items.AddRange(new object[] {"Click", "LeftClick", "RightClick", "Tab", "Alt+Tab", "ClickDown"});
			this.lst_ActionTypes.Location = new Point(333, 57);
			this.lst_ActionTypes.Name = "lst_ActionTypes";
			this.lst_ActionTypes.Size = new Size(177, 172);
			this.lst_ActionTypes.TabIndex = 3;
			//
			//ActionCounter
			//
			this.ActionCounter.Location = new Point(333, 4);
			this.ActionCounter.Name = "ActionCounter";
			this.ActionCounter.Size = new Size(177, 21);
			this.ActionCounter.TabIndex = 4;
			//
			//btn_Upwards
			//
			this.btn_Upwards.Location = new Point(395, 31);
			this.btn_Upwards.Name = "btn_Upwards";
			this.btn_Upwards.Size = new Size(54, 21);
			this.btn_Upwards.TabIndex = 5;
			this.btn_Upwards.Text = "بالا";
			this.btn_Upwards.UseVisualStyleBackColor = true;
			//
			//btn_ViewPathOfMSExcel
			//
			this.btn_ViewPathOfMSExcel.Location = new Point(333, 31);
			this.btn_ViewPathOfMSExcel.Name = "btn_ViewPathOfMSExcel";
			this.btn_ViewPathOfMSExcel.Size = new Size(54, 21);
			this.btn_ViewPathOfMSExcel.TabIndex = 8;
			this.btn_ViewPathOfMSExcel.Text = "نمایش";
			this.btn_ViewPathOfMSExcel.UseVisualStyleBackColor = true;
			//
			//btn_SelectActionNumber
			//
			this.btn_SelectActionNumber.Location = new Point(456, 31);
			this.btn_SelectActionNumber.Name = "btn_SelectActionNumber";
			this.btn_SelectActionNumber.Size = new Size(54, 21);
			this.btn_SelectActionNumber.TabIndex = 9;
			this.btn_SelectActionNumber.Text = "حذف آیتم";
			this.btn_SelectActionNumber.UseVisualStyleBackColor = true;
			//
			//btn_ResetAll
			//
			this.btn_ResetAll.Location = new Point(516, 64);
			this.btn_ResetAll.Name = "btn_ResetAll";
			this.btn_ResetAll.Size = new Size(87, 34);
			this.btn_ResetAll.TabIndex = 10;
			this.btn_ResetAll.Text = "بارگزاری اولیه";
			this.btn_ResetAll.UseVisualStyleBackColor = true;
			//
			//btn_Play
			//
			this.btn_Play.Location = new Point(516, 215);
			this.btn_Play.Name = "btn_Play";
			this.btn_Play.Size = new Size(87, 36);
			this.btn_Play.TabIndex = 11;
			this.btn_Play.Text = "شروع اجرای قطعی";
			this.btn_Play.UseVisualStyleBackColor = true;
			//
			//OpenDialogFile
			//
			this.OpenDialogFile.FileName = "OpenFileDialog1";
			//
			//btn_Cls_actionListView
			//
			this.btn_Cls_actionListView.Location = new Point(157, 191);
			this.btn_Cls_actionListView.Name = "btn_Cls_actionListView";
			this.btn_Cls_actionListView.Size = new Size(87, 28);
			this.btn_Cls_actionListView.TabIndex = 13;
			this.btn_Cls_actionListView.Text = "حذف شماره لیست";
			this.btn_Cls_actionListView.UseVisualStyleBackColor = true;
			this.btn_Cls_actionListView.Visible = false;
			//
			//btn_ActionsList
			//
			this.btn_ActionsList.Location = new Point(516, 102);
			this.btn_ActionsList.Name = "btn_ActionsList";
			this.btn_ActionsList.Size = new Size(87, 34);
			this.btn_ActionsList.TabIndex = 14;
			this.btn_ActionsList.Text = "بارگزاری پرونده";
			this.btn_ActionsList.UseVisualStyleBackColor = true;
			//
			//cls_lstActionsList
			//
			this.cls_lstActionsList.Columns.AddRange(new ColumnHeader[] {this.col_DetailsOfAction, this.col_ExecutionResult});
			this.cls_lstActionsList.ContextMenuStrip = this.clsItemOfListView;
			this.cls_lstActionsList.FullRowSelect = true;
			this.cls_lstActionsList.HideSelection = false;
			this.cls_lstActionsList.Location = new Point(12, 32);
			this.cls_lstActionsList.MultiSelect = false;
			this.cls_lstActionsList.Name = "cls_lstActionsList";
			this.cls_lstActionsList.Size = new Size(315, 219);
			this.cls_lstActionsList.TabIndex = 15;
			this.cls_lstActionsList.UseCompatibleStateImageBehavior = false;
			this.cls_lstActionsList.View = View.Details;
			//
			//col_DetailsOfAction
			//
			this.col_DetailsOfAction.Text = "فعالیت اتفاق رخ داده";
			this.col_DetailsOfAction.Width = 180;
			//
			//col_ExecutionResult
			//
			this.col_ExecutionResult.Text = "پیام صف ساز";
			this.col_ExecutionResult.TextAlign = HorizontalAlignment.Center;
			this.col_ExecutionResult.Width = 100;
			//
			//clsItemOfListView
			//
			this.clsItemOfListView.Items.AddRange(new ToolStripItem[] {this.mnuRemoveComboItem});
			this.clsItemOfListView.Name = "clsItemOfListView";
			this.clsItemOfListView.Size = new Size(101, 26);
			//
			//mnuRemoveComboItem
			//
			this.mnuRemoveComboItem.Name = "mnuRemoveComboItem";
			this.mnuRemoveComboItem.Size = new Size(100, 22);
			this.mnuRemoveComboItem.Text = "حذف آیتم";
			//
			//lbl_InfoOfModePriority
			//
			this.lbl_InfoOfModePriority.ForeColor = Color.Red;
			this.lbl_InfoOfModePriority.Location = new Point(54, 135);
			this.lbl_InfoOfModePriority.Name = "lbl_InfoOfModePriority";
			this.lbl_InfoOfModePriority.Size = new Size(224, 23);
			this.lbl_InfoOfModePriority.TabIndex = 16;
			this.lbl_InfoOfModePriority.Text = "اعمال اولویت اجرایی";
			this.lbl_InfoOfModePriority.TextAlign = ContentAlignment.MiddleCenter;
			this.lbl_InfoOfModePriority.Visible = false;
			//
			//txt_RBG
			//
			this.txt_RBG.AutoSize = true;
			this.txt_RBG.ForeColor = Color.Blue;
			this.txt_RBG.Location = new Point(16, 4);
			this.txt_RBG.Name = "txt_RBG";
			this.txt_RBG.Size = new Size(83, 12);
			this.txt_RBG.TabIndex = 17;
			this.txt_RBG.Text = "Change RBG";
			//
			//txt_newActionNumber
			//
			this.txt_newActionNumber.AutoSize = true;
			this.txt_newActionNumber.ForeColor = Color.Blue;
			this.txt_newActionNumber.Location = new Point(155, 4);
			this.txt_newActionNumber.Name = "txt_newActionNumber";
			this.txt_newActionNumber.Size = new Size(65, 12);
			this.txt_newActionNumber.TabIndex = 18;
			this.txt_newActionNumber.Text = "1";
			//
			//pnl_Info
			//
			this.pnl_Info.BorderStyle = BorderStyle.FixedSingle;
			this.pnl_Info.Controls.Add(this.txt_newActionNumber);
			this.pnl_Info.Controls.Add(this.txt_RBG);
			this.pnl_Info.Location = new Point(76, 3);
			this.pnl_Info.Name = "pnl_Info";
			this.pnl_Info.Size = new Size(251, 21);
			this.pnl_Info.TabIndex = 20;
			//
			//clsStatusStrip
			//
			this.clsStatusStrip.GripMargin = new Padding(0);
			this.clsStatusStrip.ImageScalingSize = new Size(0, 0);
			this.clsStatusStrip.Items.AddRange(new ToolStripItem[] {this.stl_BottomSummeryRecord, this.stl_Settings});
			this.clsStatusStrip.Location = new Point(0, 256);
			this.clsStatusStrip.Name = "clsStatusStrip";
			this.clsStatusStrip.Size = new Size(613, 22);
			this.clsStatusStrip.SizingGrip = false;
			this.clsStatusStrip.TabIndex = 21;
			//
			//stl_BottomSummeryRecord
			//
			this.stl_BottomSummeryRecord.IsLink = true;
			this.stl_BottomSummeryRecord.LinkBehavior = LinkBehavior.HoverUnderline;
			this.stl_BottomSummeryRecord.LinkColor = Color.FromArgb(64, 64, 64);
			this.stl_BottomSummeryRecord.Name = "stl_BottomSummeryRecord";
			this.stl_BottomSummeryRecord.Size = new Size(299, 17);
			this.stl_BottomSummeryRecord.Spring = true;
			this.stl_BottomSummeryRecord.Text = "";
			//
			//stl_Settings
			//
			this.stl_Settings.Name = "stl_Settings";
			this.stl_Settings.Size = new Size(299, 17);
			this.stl_Settings.Spring = true;
			this.stl_Settings.Text = "";
			//
			//ActionTimer
			//
			this.ActionTimer.Enabled = true;
			this.ActionTimer.Interval = 1000;
			//
			//chk_FindMaster
			//
			this.chk_FindMaster.AutoSize = true;
			this.chk_FindMaster.Checked = true;
			this.chk_FindMaster.CheckState = CheckState.Checked;
			this.chk_FindMaster.Location = new Point(333, 234);
			this.chk_FindMaster.Name = "chk_FindMaster";
			this.chk_FindMaster.Size = new Size(120, 16);
			this.chk_FindMaster.TabIndex = 22;
			this.chk_FindMaster.Text = "فعال سازی و غیر فعالسازی کامل";
			this.chk_FindMaster.UseVisualStyleBackColor = true;
			//
			//btn_Cancel
			//
			this.btn_Cancel.Location = new Point(516, 148);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new Size(87, 28);
			this.btn_Cancel.TabIndex = 24;
			this.btn_Cancel.Text = "فقط لغو";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			//
			//lbl_Action
			//
			this.lbl_Action.DropDownStyle = ComboBoxStyle.DropDownList;
			this.lbl_Action.FormattingEnabled = true;
			this.lbl_Action.Items.AddRange(new object[] {"ویندوز", "ویژوال"});
			this.lbl_Action.Location = new Point(12, 3);
			this.lbl_Action.Name = "lbl_Action";
			this.lbl_Action.Size = new Size(58, 20);
			this.lbl_Action.TabIndex = 25;
			//
			//btn_Settings
			//
			this.btn_Settings.Location = new Point(516, 182);
			this.btn_Settings.Name = "btn_Settings";
			this.btn_Settings.Size = new Size(87, 28);
			this.btn_Settings.TabIndex = 26;
			this.btn_Settings.Text = "تنظیمات";
			this.btn_Settings.UseVisualStyleBackColor = true;
			//
			//Form1
			//
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(613, 278);
			this.Controls.Add(this.btn_Settings);
			this.Controls.Add(this.lbl_Action);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_Cls_actionListView);
			this.Controls.Add(this.chk_FindMaster);
			this.Controls.Add(this.clsStatusStrip);
			this.Controls.Add(this.pnl_Info);
			this.Controls.Add(this.lbl_InfoOfModePriority);
			this.Controls.Add(this.cls_lstActionsList);
			this.Controls.Add(this.btn_ActionsList);
			this.Controls.Add(this.btn_Play);
			this.Controls.Add(this.btn_ResetAll);
			this.Controls.Add(this.btn_SelectActionNumber);
			this.Controls.Add(this.btn_ViewPathOfMSExcel);
			this.Controls.Add(this.btn_Upwards);
			this.Controls.Add(this.ActionCounter);
			this.Controls.Add(this.lst_ActionTypes);
			this.Controls.Add(this.btn_CloudActionPackage);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "پنجره کارمدیریت و تخصیص زمانی";
			this.clsItemOfListView.ResumeLayout(false);
			this.pnl_Info.ResumeLayout(false);
			this.pnl_Info.PerformLayout();
			this.clsStatusStrip.ResumeLayout(false);
			this.clsStatusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
