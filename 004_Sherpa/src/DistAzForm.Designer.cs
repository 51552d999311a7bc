using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Sherpa
{
	[DesignerGenerated()]
	partial class DistAzForm : System.Windows.Forms.Form
	{
		// Форма переопределяет dispose для очистки списка компонентов.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
					components.Dispose();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		// Является обязательной для конструктора форм Windows Forms
		private System.ComponentModel.IContainer components;

		[AccessedThroughProperty("DistLabel")]
		private Label _DistLabel;
		[AccessedThroughProperty("AzimuthLabel")]
		private Label _AzimuthLabel;
		[AccessedThroughProperty("HideButton")]
		private Button _HideButton;
		[AccessedThroughProperty("TypeComboBox")]
		private ComboBox _TypeComboBox;

		// Примечание: следующая процедура является обязательной для конструктора форм Windows Forms
		// Для ее изменения используйте конструктор форм Windows Form.  
		// Не изменяйте ее в редакторе исходного кода.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(DistAzForm));
			DistLabel = new System.Windows.Forms.Label();
			AzimuthLabel = new System.Windows.Forms.Label();
			HideButton = new System.Windows.Forms.Button();
			TypeComboBox = new System.Windows.Forms.ComboBox();
			SuspendLayout();
			// 
			// DistLabel
			// 
			DistLabel.AutoSize = true;
			DistLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(204));
			DistLabel.ForeColor = System.Drawing.Color.RoyalBlue;
			DistLabel.Location = new System.Drawing.Point(13, 14);
			DistLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			DistLabel.Name = "DistLabel";
			DistLabel.Size = new System.Drawing.Size(227, 24);
			DistLabel.TabIndex = 0;
			DistLabel.Text = "Расстояние (м): 10000";
			// 
			// AzimuthLabel
			// 
			AzimuthLabel.AutoSize = true;
			AzimuthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(204));
			AzimuthLabel.ForeColor = System.Drawing.Color.RoyalBlue;
			AzimuthLabel.Location = new System.Drawing.Point(94, 38);
			AzimuthLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			AzimuthLabel.Name = "AzimuthLabel";
			AzimuthLabel.Size = new System.Drawing.Size(144, 24);
			AzimuthLabel.TabIndex = 1;
			AzimuthLabel.Text = "Азимут: 359.1";
			// 
			// HideButton
			// 
			HideButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("HideButton.BackgroundImage");
			HideButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 18.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (Byte)(204));
			HideButton.Location = new System.Drawing.Point(267, 75);
			HideButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			HideButton.Name = "HideButton";
			HideButton.Size = new System.Drawing.Size(40, 40);
			HideButton.TabIndex = 2;
			HideButton.UseVisualStyleBackColor = true;
			// 
			// TypeComboBox
			// 
			TypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			TypeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (Byte)(204));
			TypeComboBox.FormattingEnabled = true;
			TypeComboBox.ItemHeight = 31;
			TypeComboBox.Items.AddRange(new object[] { "Расст., азимут", "Длина пути" });
			TypeComboBox.Location = new System.Drawing.Point(12, 82);
			TypeComboBox.Name = "TypeComboBox";
			TypeComboBox.Size = new System.Drawing.Size(234, 39);
			TypeComboBox.TabIndex = 4;
			// 
			// DistAzForm
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(9.0f, 20.0f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(320, 124);
			ControlBox = false;
			Controls.Add(TypeComboBox);
			Controls.Add(HideButton);
			Controls.Add(AzimuthLabel);
			Controls.Add(DistLabel);
			Font = new System.Drawing.Font("Microsoft Sans Serif", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (Byte)(204));
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DistAzForm";
			StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			Text = "Измерение расстояний и азимутов";
			TopMost = true;
			ResumeLayout(false);
			PerformLayout();
		}

		internal virtual Label DistLabel { get => _DistLabel; [MethodImpl(MethodImplOptions.Synchronized)] set => _DistLabel = value; }
		internal virtual Label AzimuthLabel { get => _AzimuthLabel; [MethodImpl(MethodImplOptions.Synchronized)] set => _AzimuthLabel = value; }
		internal virtual Button HideButton
		{
			get => _HideButton;
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				var value_1 = new System.EventHandler(Button1_Click);
				if (_HideButton != null)
					_HideButton.Click -= value_1;
				_HideButton = value;
				if (_HideButton != null)
					_HideButton.Click += value_1;
			}
		}

		internal virtual ComboBox TypeComboBox
		{
			get => _TypeComboBox;
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				var value_1 = new System.EventHandler(TypeComboBox_SelectedIndexChanged);
				if (_TypeComboBox != null)
					_TypeComboBox.SelectedIndexChanged -= value_1;
				_TypeComboBox = value;
				if (_TypeComboBox != null)
					_TypeComboBox.SelectedIndexChanged += value_1;
			}
		}
	}
}
