namespace SherpaProject
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    
    
    [DesignerGenerated()]
    internal partial class UserExtentDialog : Form
    {
        private System.ComponentModel.IContainer components;
        [AccessedThroughProperty("TableLayoutPanel1")]
        private TableLayoutPanel _TableLayoutPanel1;
        [AccessedThroughProperty("OK_Button")]
        private Button _OK_Button;
        [AccessedThroughProperty("Cancel_Button")]
        private Button _Cancel_Button;
        [AccessedThroughProperty("RasterExtentGroupBox")]
        private GroupBox _RasterExtentGroupBox;
        [AccessedThroughProperty("Label31")]
        private Label _Label31;
        [AccessedThroughProperty("RasterExtentSouthTextBox")]
        private TextBox _RasterExtentSouthTextBox;
        [AccessedThroughProperty("Label30")]
        private Label _Label30;
        [AccessedThroughProperty("RasterExtentNorthTextBox")]
        private TextBox _RasterExtentNorthTextBox;
        [AccessedThroughProperty("Label27")]
        private Label _Label27;
        [AccessedThroughProperty("RasterExtentEastTextBox")]
        private TextBox _RasterExtentEastTextBox;
        [AccessedThroughProperty("Label26")]
        private Label _Label26;
        [AccessedThroughProperty("RasterExtentWestTextBox")]
        private TextBox _RasterExtentWestTextBox;
        [AccessedThroughProperty("UserExtentGroupBox")]
        private GroupBox _UserExtentGroupBox;
        [AccessedThroughProperty("Label1")]
        private Label _Label1;
        [AccessedThroughProperty("UserExtentSouthTextBox")]
        private TextBox _UserExtentSouthTextBox;
        [AccessedThroughProperty("Label2")]
        private Label _Label2;
        [AccessedThroughProperty("UserExtentNorthTextBox")]
        private TextBox _UserExtentNorthTextBox;
        [AccessedThroughProperty("Label3")]
        private Label _Label3;
        [AccessedThroughProperty("UserExtentEastTextBox")]
        private TextBox _UserExtentEastTextBox;
        [AccessedThroughProperty("Label4")]
        private Label _Label4;
        [AccessedThroughProperty("UserExtentWestTextBox")]
        private TextBox _UserExtentWestTextBox;
        [AccessedThroughProperty("WorkExtentGroupBox")]
        private GroupBox _WorkExtentGroupBox;
        [AccessedThroughProperty("Label5")]
        private Label _Label5;
        [AccessedThroughProperty("WorkExtentSouthTextBox")]
        private TextBox _WorkExtentSouthTextBox;
        [AccessedThroughProperty("Label6")]
        private Label _Label6;
        [AccessedThroughProperty("WorkExtentNorthTextBox")]
        private TextBox _WorkExtentNorthTextBox;
        [AccessedThroughProperty("Label7")]
        private Label _Label7;
        [AccessedThroughProperty("WorkExtentEastTextBox")]
        private TextBox _WorkExtentEastTextBox;
        [AccessedThroughProperty("Label8")]
        private Label _Label8;
        [AccessedThroughProperty("WorkExtentWestTextBox")]
        private TextBox _WorkExtentWestTextBox;
        [AccessedThroughProperty("ClearUserExtentButton")]
        private Button _ClearUserExtentButton;
        [AccessedThroughProperty("CopyFromRasterExtentButton")]
        private Button _CopyFromRasterExtentButton;
        [AccessedThroughProperty("CentralMeridianTextBox")]
        private TextBox _CentralMeridianTextBox;
        [AccessedThroughProperty("Label9")]
        private Label _Label9;
        [AccessedThroughProperty("TestUserExtentButton")]
        private Button _TestUserExtentButton;
        
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.OK_Button = new System.Windows.Forms.Button();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.RasterExtentGroupBox = new System.Windows.Forms.GroupBox();
            this.Label31 = new System.Windows.Forms.Label();
            this.RasterExtentSouthTextBox = new System.Windows.Forms.TextBox();
            this.Label30 = new System.Windows.Forms.Label();
            this.RasterExtentNorthTextBox = new System.Windows.Forms.TextBox();
            this.Label27 = new System.Windows.Forms.Label();
            this.RasterExtentEastTextBox = new System.Windows.Forms.TextBox();
            this.Label26 = new System.Windows.Forms.Label();
            this.RasterExtentWestTextBox = new System.Windows.Forms.TextBox();
            this.UserExtentGroupBox = new System.Windows.Forms.GroupBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.UserExtentSouthTextBox = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.UserExtentNorthTextBox = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.UserExtentEastTextBox = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.UserExtentWestTextBox = new System.Windows.Forms.TextBox();
            this.WorkExtentGroupBox = new System.Windows.Forms.GroupBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.WorkExtentSouthTextBox = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.WorkExtentNorthTextBox = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.WorkExtentEastTextBox = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.WorkExtentWestTextBox = new System.Windows.Forms.TextBox();
            this.ClearUserExtentButton = new System.Windows.Forms.Button();
            this.CopyFromRasterExtentButton = new System.Windows.Forms.Button();
            this.CentralMeridianTextBox = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.TestUserExtentButton = new System.Windows.Forms.Button();
            this.TableLayoutPanel1.SuspendLayout();
            this.RasterExtentGroupBox.SuspendLayout();
            this.UserExtentGroupBox.SuspendLayout();
            this.WorkExtentGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableLayoutPanel1
            // 
            this.TableLayoutPanel1.Anchor = (AnchorStyles)(AnchorStyles.Right | AnchorStyles.Bottom);
            this.TableLayoutPanel1.ColumnCount = 2;
            this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.0F));
            this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.0F));
            this.TableLayoutPanel1.Controls.Add(this.OK_Button, 0, 0);
            this.TableLayoutPanel1.Controls.Add(this.Cancel_Button, 1, 0);
            this.TableLayoutPanel1.Location = new Point(335, 323);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 1;
            this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50.0F));
            this.TableLayoutPanel1.Size = new Size(146, 29);
            this.TableLayoutPanel1.TabIndex = 0;
            // 
            // OK_Button
            // 
            this.OK_Button.Anchor = AnchorStyles.None;
            this.OK_Button.Location = new Point(3, 3);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new Size(67, 23);
            this.OK_Button.TabIndex = 0;
            this.OK_Button.Text = "ОК";
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.Anchor = AnchorStyles.None;
            this.Cancel_Button.DialogResult = DialogResult.Cancel;
            this.Cancel_Button.Location = new Point(76, 3);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new Size(67, 23);
            this.Cancel_Button.TabIndex = 1;
            this.Cancel_Button.Text = "Отмена";
            // 
            // RasterExtentGroupBox
            // 
            this.RasterExtentGroupBox.BackColor = SystemColors.Control;
            this.RasterExtentGroupBox.Controls.Add(this.Label31);
            this.RasterExtentGroupBox.Controls.Add(this.RasterExtentSouthTextBox);
            this.RasterExtentGroupBox.Controls.Add(this.Label30);
            this.RasterExtentGroupBox.Controls.Add(this.RasterExtentNorthTextBox);
            this.RasterExtentGroupBox.Controls.Add(this.Label27);
            this.RasterExtentGroupBox.Controls.Add(this.RasterExtentEastTextBox);
            this.RasterExtentGroupBox.Controls.Add(this.Label26);
            this.RasterExtentGroupBox.Controls.Add(this.RasterExtentWestTextBox);
            this.RasterExtentGroupBox.Location = new Point(20, 43);
            this.RasterExtentGroupBox.Name = "RasterExtentGroupBox";
            this.RasterExtentGroupBox.Size = new Size(219, 129);
            this.RasterExtentGroupBox.TabIndex = 31;
            this.RasterExtentGroupBox.TabStop = false;
            this.RasterExtentGroupBox.Text = "Экстент растров";
            // 
            // Label31
            // 
            this.Label31.AutoSize = true;
            this.Label31.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(204));
            this.Label31.Location = new Point(100, 107);
            this.Label31.Name = "Label31";
            this.Label31.Size = new Size(15, 13);
            this.Label31.TabIndex = 7;
            this.Label31.Text = "S";
            // 
            // RasterExtentSouthTextBox
            // 
            this.RasterExtentSouthTextBox.Location = new Point(87, 84);
            this.RasterExtentSouthTextBox.Name = "RasterExtentSouthTextBox";
            this.RasterExtentSouthTextBox.ReadOnly = true;
            this.RasterExtentSouthTextBox.Size = new Size(51, 20);
            this.RasterExtentSouthTextBox.TabIndex = 6;
            this.RasterExtentSouthTextBox.Text = "188.001";
            // 
            // Label30
            // 
            this.Label30.AutoSize = true;
            this.Label30.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(204));
            this.Label30.Location = new Point(100, 15);
            this.Label30.Name = "Label30";
            this.Label30.Size = new Size(16, 13);
            this.Label30.TabIndex = 5;
            this.Label30.Text = "N";
            // 
            // RasterExtentNorthTextBox
            // 
            this.RasterExtentNorthTextBox.Location = new Point(87, 31);
            this.RasterExtentNorthTextBox.Name = "RasterExtentNorthTextBox";
            this.RasterExtentNorthTextBox.ReadOnly = true;
            this.RasterExtentNorthTextBox.Size = new Size(51, 20);
            this.RasterExtentNorthTextBox.TabIndex = 4;
            this.RasterExtentNorthTextBox.Text = "188.001";
            // 
            // Label27
            // 
            this.Label27.AutoSize = true;
            this.Label27.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(204));
            this.Label27.Location = new Point(195, 59);
            this.Label27.Name = "Label27";
            this.Label27.Size = new Size(15, 13);
            this.Label27.TabIndex = 3;
            this.Label27.Text = "E";
            // 
            // RasterExtentEastTextBox
            // 
            this.RasterExtentEastTextBox.Location = new Point(138, 56);
            this.RasterExtentEastTextBox.Name = "RasterExtentEastTextBox";
            this.RasterExtentEastTextBox.ReadOnly = true;
            this.RasterExtentEastTextBox.Size = new Size(51, 20);
            this.RasterExtentEastTextBox.TabIndex = 2;
            this.RasterExtentEastTextBox.Text = "188.001";
            // 
            // Label26
            // 
            this.Label26.AutoSize = true;
            this.Label26.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(204));
            this.Label26.Location = new Point(8, 59);
            this.Label26.Name = "Label26";
            this.Label26.Size = new Size(19, 13);
            this.Label26.TabIndex = 1;
            this.Label26.Text = "W";
            // 
            // RasterExtentWestTextBox
            // 
            this.RasterExtentWestTextBox.Location = new Point(32, 56);
            this.RasterExtentWestTextBox.Name = "RasterExtentWestTextBox";
            this.RasterExtentWestTextBox.ReadOnly = true;
            this.RasterExtentWestTextBox.Size = new Size(51, 20);
            this.RasterExtentWestTextBox.TabIndex = 0;
            this.RasterExtentWestTextBox.Text = "188.001";
            // 
            // UserExtentGroupBox
            // 
            this.UserExtentGroupBox.BackColor = Color.FromArgb(Conversions.ToInteger(192), Conversions.ToInteger(255), Conversions.ToInteger(255));
            this.UserExtentGroupBox.Controls.Add(this.Label1);
            this.UserExtentGroupBox.Controls.Add(this.UserExtentSouthTextBox);
            this.UserExtentGroupBox.Controls.Add(this.Label2);
            this.UserExtentGroupBox.Controls.Add(this.UserExtentNorthTextBox);
            this.UserExtentGroupBox.Controls.Add(this.Label3);
            this.UserExtentGroupBox.Controls.Add(this.UserExtentEastTextBox);
            this.UserExtentGroupBox.Controls.Add(this.Label4);
            this.UserExtentGroupBox.Controls.Add(this.UserExtentWestTextBox);
            this.UserExtentGroupBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(204));
            this.UserExtentGroupBox.Location = new Point(259, 43);
            this.UserExtentGroupBox.Name = "UserExtentGroupBox";
            this.UserExtentGroupBox.Size = new Size(219, 129);
            this.UserExtentGroupBox.TabIndex = 32;
            this.UserExtentGroupBox.TabStop = false;
            this.UserExtentGroupBox.Text = "Экстент пользователя";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(204));
            this.Label1.Location = new Point(100, 107);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(15, 13);
            this.Label1.TabIndex = 7;
            this.Label1.Text = "S";
            // 
            // UserExtentSouthTextBox
            // 
            this.UserExtentSouthTextBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(204));
            this.UserExtentSouthTextBox.Location = new Point(87, 84);
            this.UserExtentSouthTextBox.Name = "UserExtentSouthTextBox";
            this.UserExtentSouthTextBox.Size = new Size(51, 20);
            this.UserExtentSouthTextBox.TabIndex = 6;
            this.UserExtentSouthTextBox.Text = "188.001";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(204));
            this.Label2.Location = new Point(100, 15);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(16, 13);
            this.Label2.TabIndex = 5;
            this.Label2.Text = "N";
            // 
            // UserExtentNorthTextBox
            // 
            this.UserExtentNorthTextBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(204));
            this.UserExtentNorthTextBox.Location = new Point(87, 31);
            this.UserExtentNorthTextBox.Name = "UserExtentNorthTextBox";
            this.UserExtentNorthTextBox.Size = new Size(51, 20);
            this.UserExtentNorthTextBox.TabIndex = 4;
            this.UserExtentNorthTextBox.Text = "188.001";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(204));
            this.Label3.Location = new Point(195, 59);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(15, 13);
            this.Label3.TabIndex = 3;
            this.Label3.Text = "E";
            // 
            // UserExtentEastTextBox
            // 
            this.UserExtentEastTextBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(204));
            this.UserExtentEastTextBox.Location = new Point(138, 56);
            this.UserExtentEastTextBox.Name = "UserExtentEastTextBox";
            this.UserExtentEastTextBox.Size = new Size(51, 20);
            this.UserExtentEastTextBox.TabIndex = 2;
            this.UserExtentEastTextBox.Text = "188.001";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(204));
            this.Label4.Location = new Point(8, 59);
            this.Label4.Name = "Label4";
            this.Label4.Size = new Size(19, 13);
            this.Label4.TabIndex = 1;
            this.Label4.Text = "W";
            // 
            // UserExtentWestTextBox
            // 
            this.UserExtentWestTextBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, Conversions.ToByte(204));
            this.UserExtentWestTextBox.Location = new Point(32, 56);
            this.UserExtentWestTextBox.Name = "UserExtentWestTextBox";
            this.UserExtentWestTextBox.Size = new Size(51, 20);
            this.UserExtentWestTextBox.TabIndex = 0;
            this.UserExtentWestTextBox.Text = "188.001";
            // 
            // WorkExtentGroupBox
            // 
            this.WorkExtentGroupBox.BackColor = SystemColors.Control;
            this.WorkExtentGroupBox.Controls.Add(this.Label5);
            this.WorkExtentGroupBox.Controls.Add(this.WorkExtentSouthTextBox);
            this.WorkExtentGroupBox.Controls.Add(this.Label6);
            this.WorkExtentGroupBox.Controls.Add(this.WorkExtentNorthTextBox);
            this.WorkExtentGroupBox.Controls.Add(this.Label7);
            this.WorkExtentGroupBox.Controls.Add(this.WorkExtentEastTextBox);
            this.WorkExtentGroupBox.Controls.Add(this.Label8);
            this.WorkExtentGroupBox.Controls.Add(this.WorkExtentWestTextBox);
            this.WorkExtentGroupBox.Location = new Point(20, 188);
            this.WorkExtentGroupBox.Name = "WorkExtentGroupBox";
            this.WorkExtentGroupBox.Size = new Size(219, 129);
            this.WorkExtentGroupBox.TabIndex = 33;
            this.WorkExtentGroupBox.TabStop = false;
            this.WorkExtentGroupBox.Text = "Суммарный рабочий экстент";
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(204));
            this.Label5.Location = new Point(100, 107);
            this.Label5.Name = "Label5";
            this.Label5.Size = new Size(15, 13);
            this.Label5.TabIndex = 7;
            this.Label5.Text = "S";
            // 
            // WorkExtentSouthTextBox
            // 
            this.WorkExtentSouthTextBox.Location = new Point(87, 84);
            this.WorkExtentSouthTextBox.Name = "WorkExtentSouthTextBox";
            this.WorkExtentSouthTextBox.ReadOnly = true;
            this.WorkExtentSouthTextBox.Size = new Size(51, 20);
            this.WorkExtentSouthTextBox.TabIndex = 6;
            this.WorkExtentSouthTextBox.Text = "188.001";
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(204));
            this.Label6.Location = new Point(100, 15);
            this.Label6.Name = "Label6";
            this.Label6.Size = new Size(16, 13);
            this.Label6.TabIndex = 5;
            this.Label6.Text = "N";
            // 
            // WorkExtentNorthTextBox
            // 
            this.WorkExtentNorthTextBox.Location = new Point(87, 31);
            this.WorkExtentNorthTextBox.Name = "WorkExtentNorthTextBox";
            this.WorkExtentNorthTextBox.ReadOnly = true;
            this.WorkExtentNorthTextBox.Size = new Size(51, 20);
            this.WorkExtentNorthTextBox.TabIndex = 4;
            this.WorkExtentNorthTextBox.Text = "188.001";
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(204));
            this.Label7.Location = new Point(195, 59);
            this.Label7.Name = "Label7";
            this.Label7.Size = new Size(15, 13);
            this.Label7.TabIndex = 3;
            this.Label7.Text = "E";
            // 
            // WorkExtentEastTextBox
            // 
            this.WorkExtentEastTextBox.Location = new Point(138, 56);
            this.WorkExtentEastTextBox.Name = "WorkExtentEastTextBox";
            this.WorkExtentEastTextBox.ReadOnly = true;
            this.WorkExtentEastTextBox.Size = new Size(51, 20);
            this.WorkExtentEastTextBox.TabIndex = 2;
            this.WorkExtentEastTextBox.Text = "188.001";
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(204));
            this.Label8.Location = new Point(8, 59);
            this.Label8.Name = "Label8";
            this.Label8.Size = new Size(19, 13);
            this.Label8.TabIndex = 1;
            this.Label8.Text = "W";
            // 
            // WorkExtentWestTextBox
            // 
            this.WorkExtentWestTextBox.Location = new Point(32, 56);
            this.WorkExtentWestTextBox.Name = "WorkExtentWestTextBox";
            this.WorkExtentWestTextBox.ReadOnly = true;
            this.WorkExtentWestTextBox.Size = new Size(51, 20);
            this.WorkExtentWestTextBox.TabIndex = 0;
            this.WorkExtentWestTextBox.Text = "188.001";
            // 
            // ClearUserExtentButton
            // 
            this.ClearUserExtentButton.BackColor = Color.FromArgb(Conversions.ToInteger(255), Conversions.ToInteger(255), Conversions.ToInteger(192));
            this.ClearUserExtentButton.Location = new Point(259, 188);
            this.ClearUserExtentButton.Name = "ClearUserExtentButton";
            this.ClearUserExtentButton.Size = new Size(219, 23);
            this.ClearUserExtentButton.TabIndex = 34;
            this.ClearUserExtentButton.Text = "Очистить экстент пользователя";
            this.ClearUserExtentButton.UseVisualStyleBackColor = false;
            // 
            // CopyFromRasterExtentButton
            // 
            this.CopyFromRasterExtentButton.BackColor = Color.FromArgb(Conversions.ToInteger(255), Conversions.ToInteger(255), Conversions.ToInteger(192));
            this.CopyFromRasterExtentButton.Location = new Point(259, 219);
            this.CopyFromRasterExtentButton.Name = "CopyFromRasterExtentButton";
            this.CopyFromRasterExtentButton.Size = new Size(219, 23);
            this.CopyFromRasterExtentButton.TabIndex = 35;
            this.CopyFromRasterExtentButton.Text = "Скопировать экстент растров";
            this.CopyFromRasterExtentButton.UseVisualStyleBackColor = false;
            // 
            // CentralMeridianTextBox
            // 
            this.CentralMeridianTextBox.Location = new Point(132, 9);
            this.CentralMeridianTextBox.Name = "CentralMeridianTextBox";
            this.CentralMeridianTextBox.ReadOnly = true;
            this.CentralMeridianTextBox.Size = new Size(50, 20);
            this.CentralMeridianTextBox.TabIndex = 37;
            this.CentralMeridianTextBox.Text = "188.001";
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, Conversions.ToByte(204));
            this.Label9.Location = new Point(28, 12);
            this.Label9.Name = "Label9";
            this.Label9.Size = new Size(95, 13);
            this.Label9.TabIndex = 38;
            this.Label9.Text = "CentralMeridian";
            // 
            // TestUserExtentButton
            // 
            this.TestUserExtentButton.BackColor = Color.FromArgb(Conversions.ToInteger(255), Conversions.ToInteger(255), Conversions.ToInteger(192));
            this.TestUserExtentButton.Location = new Point(259, 252);
            this.TestUserExtentButton.Name = "TestUserExtentButton";
            this.TestUserExtentButton.Size = new Size(219, 23);
            this.TestUserExtentButton.TabIndex = 39;
            this.TestUserExtentButton.Text = "Проверить корректность экстента";
            this.TestUserExtentButton.UseVisualStyleBackColor = false;
            // 
            // UserExtentDialog
            // 
            this.AcceptButton = this.OK_Button;
            this.AutoScaleDimensions = new SizeF(6.0F, 13.0F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new Size(493, 364);
            this.Controls.Add(this.TestUserExtentButton);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.CentralMeridianTextBox);
            this.Controls.Add(this.CopyFromRasterExtentButton);
            this.Controls.Add(this.ClearUserExtentButton);
            this.Controls.Add(this.WorkExtentGroupBox);
            this.Controls.Add(this.UserExtentGroupBox);
            this.Controls.Add(this.RasterExtentGroupBox);
            this.Controls.Add(this.TableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserExtentDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Задание экстента пользователя";
            this.TableLayoutPanel1.ResumeLayout(false);
            this.RasterExtentGroupBox.ResumeLayout(false);
            this.RasterExtentGroupBox.PerformLayout();
            this.UserExtentGroupBox.ResumeLayout(false);
            this.UserExtentGroupBox.PerformLayout();
            this.WorkExtentGroupBox.ResumeLayout(false);
            this.WorkExtentGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        internal virtual TableLayoutPanel TableLayoutPanel1
        {
            get
            {
                return this._TableLayoutPanel1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._TableLayoutPanel1 = value;
            }
        }
        
        internal virtual Button OK_Button
        {
            get
            {
                return this._OK_Button;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj__OK_ButtonClick = new EventHandler(this.OK_Button_Click);
                if (this._OK_Button != null)
                {
                    this._OK_Button.Click -= obj__OK_ButtonClick;
                }
                this._OK_Button = value;
                if (this._OK_Button != null)
                {
                    this._OK_Button.Click += obj__OK_ButtonClick;
                }
            }
        }
        
        internal virtual Button Cancel_Button
        {
            get
            {
                return this._Cancel_Button;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj__Cancel_ButtonClick = new EventHandler(this.Cancel_Button_Click);
                if (this._Cancel_Button != null)
                {
                    this._Cancel_Button.Click -= obj__Cancel_ButtonClick;
                }
                this._Cancel_Button = value;
                if (this._Cancel_Button != null)
                {
                    this._Cancel_Button.Click += obj__Cancel_ButtonClick;
                }
            }
        }
        
        internal virtual GroupBox RasterExtentGroupBox
        {
            get
            {
                return this._RasterExtentGroupBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._RasterExtentGroupBox = value;
            }
        }
        
        internal virtual Label Label31
        {
            get
            {
                return this._Label31;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label31 = value;
            }
        }
        
        internal virtual TextBox RasterExtentSouthTextBox
        {
            get
            {
                return this._RasterExtentSouthTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._RasterExtentSouthTextBox = value;
            }
        }
        
        internal virtual Label Label30
        {
            get
            {
                return this._Label30;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label30 = value;
            }
        }
        
        internal virtual TextBox RasterExtentNorthTextBox
        {
            get
            {
                return this._RasterExtentNorthTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._RasterExtentNorthTextBox = value;
            }
        }
        
        internal virtual Label Label27
        {
            get
            {
                return this._Label27;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label27 = value;
            }
        }
        
        internal virtual TextBox RasterExtentEastTextBox
        {
            get
            {
                return this._RasterExtentEastTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._RasterExtentEastTextBox = value;
            }
        }
        
        internal virtual Label Label26
        {
            get
            {
                return this._Label26;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label26 = value;
            }
        }
        
        internal virtual TextBox RasterExtentWestTextBox
        {
            get
            {
                return this._RasterExtentWestTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._RasterExtentWestTextBox = value;
            }
        }
        
        internal virtual GroupBox UserExtentGroupBox
        {
            get
            {
                return this._UserExtentGroupBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._UserExtentGroupBox = value;
            }
        }
        
        internal virtual Label Label1
        {
            get
            {
                return this._Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label1 = value;
            }
        }
        
        internal virtual TextBox UserExtentSouthTextBox
        {
            get
            {
                return this._UserExtentSouthTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._UserExtentSouthTextBox = value;
            }
        }
        
        internal virtual Label Label2
        {
            get
            {
                return this._Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label2 = value;
            }
        }
        
        internal virtual TextBox UserExtentNorthTextBox
        {
            get
            {
                return this._UserExtentNorthTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._UserExtentNorthTextBox = value;
            }
        }
        
        internal virtual Label Label3
        {
            get
            {
                return this._Label3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label3 = value;
            }
        }
        
        internal virtual TextBox UserExtentEastTextBox
        {
            get
            {
                return this._UserExtentEastTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._UserExtentEastTextBox = value;
            }
        }
        
        internal virtual Label Label4
        {
            get
            {
                return this._Label4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label4 = value;
            }
        }
        
        internal virtual TextBox UserExtentWestTextBox
        {
            get
            {
                return this._UserExtentWestTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._UserExtentWestTextBox = value;
            }
        }
        
        internal virtual GroupBox WorkExtentGroupBox
        {
            get
            {
                return this._WorkExtentGroupBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._WorkExtentGroupBox = value;
            }
        }
        
        internal virtual Label Label5
        {
            get
            {
                return this._Label5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label5 = value;
            }
        }
        
        internal virtual TextBox WorkExtentSouthTextBox
        {
            get
            {
                return this._WorkExtentSouthTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._WorkExtentSouthTextBox = value;
            }
        }
        
        internal virtual Label Label6
        {
            get
            {
                return this._Label6;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label6 = value;
            }
        }
        
        internal virtual TextBox WorkExtentNorthTextBox
        {
            get
            {
                return this._WorkExtentNorthTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._WorkExtentNorthTextBox = value;
            }
        }
        
        internal virtual Label Label7
        {
            get
            {
                return this._Label7;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label7 = value;
            }
        }
        
        internal virtual TextBox WorkExtentEastTextBox
        {
            get
            {
                return this._WorkExtentEastTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._WorkExtentEastTextBox = value;
            }
        }
        
        internal virtual Label Label8
        {
            get
            {
                return this._Label8;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label8 = value;
            }
        }
        
        internal virtual TextBox WorkExtentWestTextBox
        {
            get
            {
                return this._WorkExtentWestTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._WorkExtentWestTextBox = value;
            }
        }
        
        internal virtual Button ClearUserExtentButton
        {
            get
            {
                return this._ClearUserExtentButton;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj__ClearUserExtentButtonClick = new EventHandler(this.ClearUserExtentButton_Click);
                if (this._ClearUserExtentButton != null)
                {
                    this._ClearUserExtentButton.Click -= obj__ClearUserExtentButtonClick;
                }
                this._ClearUserExtentButton = value;
                if (this._ClearUserExtentButton != null)
                {
                    this._ClearUserExtentButton.Click += obj__ClearUserExtentButtonClick;
                }
            }
        }
        
        internal virtual Button CopyFromRasterExtentButton
        {
            get
            {
                return this._CopyFromRasterExtentButton;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj__CopyFromRasterExtentButtonClick = new EventHandler(this.CopyFromRasterExtentButton_Click);
                if (this._CopyFromRasterExtentButton != null)
                {
                    this._CopyFromRasterExtentButton.Click -= obj__CopyFromRasterExtentButtonClick;
                }
                this._CopyFromRasterExtentButton = value;
                if (this._CopyFromRasterExtentButton != null)
                {
                    this._CopyFromRasterExtentButton.Click += obj__CopyFromRasterExtentButtonClick;
                }
            }
        }
        
        internal virtual TextBox CentralMeridianTextBox
        {
            get
            {
                return this._CentralMeridianTextBox;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._CentralMeridianTextBox = value;
            }
        }
        
        internal virtual Label Label9
        {
            get
            {
                return this._Label9;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label9 = value;
            }
        }
        
        internal virtual Button TestUserExtentButton
        {
            get
            {
                return this._TestUserExtentButton;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj__TestUserExtentButtonClick = new EventHandler(this.TestUserExtentButton_Click);
                if (this._TestUserExtentButton != null)
                {
                    this._TestUserExtentButton.Click -= obj__TestUserExtentButtonClick;
                }
                this._TestUserExtentButton = value;
                if (this._TestUserExtentButton != null)
                {
                    this._TestUserExtentButton.Click += obj__TestUserExtentButtonClick;
                }
            }
        }
    }
}
