using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SherpaProject
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	partial class ViewMtpTree : System.Windows.Forms.Form
	{
		
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.Cancel_Button = new System.Windows.Forms.Button();
			this.OK_Button = new System.Windows.Forms.Button();
			this.TabletComboBox = new System.Windows.Forms.ComboBox();
			this.TabletLabel = new System.Windows.Forms.Label();
			this.RootLabel = new System.Windows.Forms.Label();
			this.RootComboBox = new System.Windows.Forms.ComboBox();
			this.ProjectsLabel = new System.Windows.Forms.Label();
			this.ProjectListBox = new System.Windows.Forms.ListBox();
			this.NewProjectLabel = new System.Windows.Forms.Label();
			this.NewProjectTextBox = new System.Windows.Forms.TextBox();
			this.TabletGroupBox = new System.Windows.Forms.GroupBox();
			this.ProjectGroupBox = new System.Windows.Forms.GroupBox();
			this.Wait_TextBox = new System.Windows.Forms.TextBox();
			this.TabletGroupBox.SuspendLayout();
			this.ProjectGroupBox.SuspendLayout();
			this.SuspendLayout();
			//
			//Cancel_Button
			//
			this.Cancel_Button.Location = new System.Drawing.Point(379, 346);
			this.Cancel_Button.Name = "Cancel_Button";
			this.Cancel_Button.Size = new System.Drawing.Size(75, 23);
			this.Cancel_Button.TabIndex = 0;
			this.Cancel_Button.Text = "Cancel";
			this.Cancel_Button.UseVisualStyleBackColor = true;
			//
			//OK_Button
			//
			this.OK_Button.Location = new System.Drawing.Point(475, 346);
			this.OK_Button.Name = "OK_Button";
			this.OK_Button.Size = new System.Drawing.Size(75, 23);
			this.OK_Button.TabIndex = 1;
			this.OK_Button.Text = "OK";
			this.OK_Button.UseVisualStyleBackColor = true;
			//
			//TabletComboBox
			//
			this.TabletComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TabletComboBox.FormattingEnabled = true;
			this.TabletComboBox.Location = new System.Drawing.Point(19, 53);
			this.TabletComboBox.Name = "TabletComboBox";
			this.TabletComboBox.Size = new System.Drawing.Size(194, 21);
			this.TabletComboBox.TabIndex = 3;
			//
			//TabletLabel
			//
			this.TabletLabel.AutoSize = true;
			this.TabletLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.TabletLabel.Location = new System.Drawing.Point(19, 29);
			this.TabletLabel.Name = "TabletLabel";
			this.TabletLabel.Size = new System.Drawing.Size(63, 13);
			this.TabletLabel.TabIndex = 4;
			this.TabletLabel.Text = "TabletLabel";
			//
			//RootLabel
			//
			this.RootLabel.AutoSize = true;
			this.RootLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.RootLabel.Location = new System.Drawing.Point(236, 29);
			this.RootLabel.Name = "RootLabel";
			this.RootLabel.Size = new System.Drawing.Size(56, 13);
			this.RootLabel.TabIndex = 6;
			this.RootLabel.Text = "RootLabel";
			//
			//RootComboBox
			//
			this.RootComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RootComboBox.FormattingEnabled = true;
			this.RootComboBox.Location = new System.Drawing.Point(236, 53);
			this.RootComboBox.Name = "RootComboBox";
			this.RootComboBox.Size = new System.Drawing.Size(290, 21);
			this.RootComboBox.TabIndex = 5;
			//
			//ProjectsLabel
			//
			this.ProjectsLabel.AutoSize = true;
			this.ProjectsLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ProjectsLabel.Location = new System.Drawing.Point(6, 32);
			this.ProjectsLabel.Name = "ProjectsLabel";
			this.ProjectsLabel.Size = new System.Drawing.Size(89, 13);
			this.ProjectsLabel.TabIndex = 7;
			this.ProjectsLabel.Text = "Проекты Sherpa";
			//
			//ProjectListBox
			//
			this.ProjectListBox.FormattingEnabled = true;
			this.ProjectListBox.HorizontalScrollbar = true;
			this.ProjectListBox.Location = new System.Drawing.Point(6, 48);
			this.ProjectListBox.Name = "ProjectListBox";
			this.ProjectListBox.Size = new System.Drawing.Size(519, 69);
			this.ProjectListBox.TabIndex = 8;
			//
			//NewProjectLabel
			//
			this.NewProjectLabel.AutoSize = true;
			this.NewProjectLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.NewProjectLabel.Location = new System.Drawing.Point(6, 130);
			this.NewProjectLabel.Name = "NewProjectLabel";
			this.NewProjectLabel.Size = new System.Drawing.Size(148, 13);
			this.NewProjectLabel.TabIndex = 9;
			this.NewProjectLabel.Text = "Задать имя нового проекта";
			//
			//NewProjectTextBox
			//
			this.NewProjectTextBox.Location = new System.Drawing.Point(8, 147);
			this.NewProjectTextBox.Name = "NewProjectTextBox";
			this.NewProjectTextBox.Size = new System.Drawing.Size(517, 20);
			this.NewProjectTextBox.TabIndex = 10;
			//
			//TabletGroupBox
			//
			this.TabletGroupBox.Controls.Add(this.RootComboBox);
			this.TabletGroupBox.Controls.Add(this.TabletComboBox);
			this.TabletGroupBox.Controls.Add(this.TabletLabel);
			this.TabletGroupBox.Controls.Add(this.RootLabel);
			this.TabletGroupBox.ForeColor = System.Drawing.SystemColors.Highlight;
			this.TabletGroupBox.Location = new System.Drawing.Point(12, 12);
			this.TabletGroupBox.Name = "TabletGroupBox";
			this.TabletGroupBox.Size = new System.Drawing.Size(538, 105);
			this.TabletGroupBox.TabIndex = 12;
			this.TabletGroupBox.TabStop = false;
			this.TabletGroupBox.Text = "Устройство";
			//
			//ProjectGroupBox
			//
			this.ProjectGroupBox.Controls.Add(this.ProjectListBox);
			this.ProjectGroupBox.Controls.Add(this.ProjectsLabel);
			this.ProjectGroupBox.Controls.Add(this.NewProjectTextBox);
			this.ProjectGroupBox.Controls.Add(this.NewProjectLabel);
			this.ProjectGroupBox.ForeColor = System.Drawing.SystemColors.Highlight;
			this.ProjectGroupBox.Location = new System.Drawing.Point(13, 135);
			this.ProjectGroupBox.Name = "ProjectGroupBox";
			this.ProjectGroupBox.Size = new System.Drawing.Size(537, 196);
			this.ProjectGroupBox.TabIndex = 13;
			this.ProjectGroupBox.TabStop = false;
			this.ProjectGroupBox.Text = "Проект";
			//
			//Wait_TextBox
			//
			this.Wait_TextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.Wait_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (System.Byte)204);
			this.Wait_TextBox.ForeColor = System.Drawing.Color.Red;
			this.Wait_TextBox.Location = new System.Drawing.Point(7, 125);
			this.Wait_TextBox.Multiline = true;
			this.Wait_TextBox.Name = "Wait_TextBox";
			this.Wait_TextBox.Size = new System.Drawing.Size(564, 255);
			this.Wait_TextBox.TabIndex = 51;
			this.Wait_TextBox.Text = "\r\n\r\n\r\n\r\nИдет предобработка содержимого проекта на устройстве!\r\nЭто может занять некоторое время";
			this.Wait_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Wait_TextBox.Visible = false;
			//
			//ViewMtpTree
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(579, 394);
			this.ControlBox = false;
			this.Controls.Add(this.Wait_TextBox);
			this.Controls.Add(this.ProjectGroupBox);
			this.Controls.Add(this.TabletGroupBox);
			this.Controls.Add(this.OK_Button);
			this.Controls.Add(this.Cancel_Button);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Name = "ViewMtpTree";
			this.Text = "ViewMtpTree";
			this.TabletGroupBox.ResumeLayout(false);
			this.TabletGroupBox.PerformLayout();
			this.ProjectGroupBox.ResumeLayout(false);
			this.ProjectGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		internal virtual System.Windows.Forms.Button Cancel_Button
		{
			get
			{
				return withEventsField_Cancel_Button;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = CancelButton_Click;
				if (withEventsField_Cancel_Button != null)
				{
					withEventsField_Cancel_Button.Click -= handler;
				}
				withEventsField_Cancel_Button = value;
				if (withEventsField_Cancel_Button != null)
				{
					withEventsField_Cancel_Button.Click += handler;
				}
			}
		}
		private System.Windows.Forms.Button withEventsField_Cancel_Button;
		internal virtual System.Windows.Forms.Button OK_Button
		{
			get
			{
				return withEventsField_OK_Button;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = OKButton_Click;
				if (withEventsField_OK_Button != null)
				{
					withEventsField_OK_Button.Click -= handler;
				}
				withEventsField_OK_Button = value;
				if (withEventsField_OK_Button != null)
				{
					withEventsField_OK_Button.Click += handler;
				}
			}
		}
		private System.Windows.Forms.Button withEventsField_OK_Button;
		internal virtual System.Windows.Forms.ComboBox TabletComboBox
		{
			get
			{
				return withEventsField_TabletComboBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = TabletComboBox_SelectedIndexChanged;
				if (withEventsField_TabletComboBox != null)
				{
					withEventsField_TabletComboBox.SelectedIndexChanged -= handler;
				}
				withEventsField_TabletComboBox = value;
				if (withEventsField_TabletComboBox != null)
				{
					withEventsField_TabletComboBox.SelectedIndexChanged += handler;
				}
			}
		}
		private System.Windows.Forms.ComboBox withEventsField_TabletComboBox;
		internal virtual System.Windows.Forms.Label TabletLabel
		{
			get
			{
				return _TabletLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TabletLabel = value;
			}
		}
		private System.Windows.Forms.Label _TabletLabel;
		internal virtual System.Windows.Forms.Label RootLabel
		{
			get
			{
				return _RootLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RootLabel = value;
			}
		}
		private System.Windows.Forms.Label _RootLabel;
		internal virtual System.Windows.Forms.ComboBox RootComboBox
		{
			get
			{
				return withEventsField_RootComboBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = RootComboBox_SelectedIndexChanged;
				if (withEventsField_RootComboBox != null)
				{
					withEventsField_RootComboBox.SelectedIndexChanged -= handler;
				}
				withEventsField_RootComboBox = value;
				if (withEventsField_RootComboBox != null)
				{
					withEventsField_RootComboBox.SelectedIndexChanged += handler;
				}
			}
		}
		private System.Windows.Forms.ComboBox withEventsField_RootComboBox;
		internal virtual System.Windows.Forms.Label ProjectsLabel
		{
			get
			{
				return _ProjectsLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ProjectsLabel = value;
			}
		}
		private System.Windows.Forms.Label _ProjectsLabel;
		internal virtual System.Windows.Forms.ListBox ProjectListBox
		{
			get
			{
				return withEventsField_ProjectListBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = ProjectListBox_SelectedIndexChanged;
				if (withEventsField_ProjectListBox != null)
				{
					withEventsField_ProjectListBox.SelectedIndexChanged -= handler;
				}
				withEventsField_ProjectListBox = value;
				if (withEventsField_ProjectListBox != null)
				{
					withEventsField_ProjectListBox.SelectedIndexChanged += handler;
				}
			}
		}
		private System.Windows.Forms.ListBox withEventsField_ProjectListBox;
		internal virtual System.Windows.Forms.Label NewProjectLabel
		{
			get
			{
				return _NewProjectLabel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_NewProjectLabel = value;
			}
		}
		private System.Windows.Forms.Label _NewProjectLabel;
		internal virtual System.Windows.Forms.TextBox NewProjectTextBox
		{
			get
			{
				return _NewProjectTextBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_NewProjectTextBox = value;
			}
		}
		private System.Windows.Forms.TextBox _NewProjectTextBox;
		internal virtual System.Windows.Forms.GroupBox TabletGroupBox
		{
			get
			{
				return _TabletGroupBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TabletGroupBox = value;
			}
		}
		private System.Windows.Forms.GroupBox _TabletGroupBox;
		internal virtual System.Windows.Forms.GroupBox ProjectGroupBox
		{
			get
			{
				return _ProjectGroupBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ProjectGroupBox = value;
			}
		}
		private System.Windows.Forms.GroupBox _ProjectGroupBox;
		internal virtual System.Windows.Forms.TextBox Wait_TextBox
		{
			get
			{
				return _Wait_TextBox;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Wait_TextBox = value;
			}
		}
		private System.Windows.Forms.TextBox _Wait_TextBox;
		
	}
}
