using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace SherpaProject
{
    public partial class PrjDialog
    {

        // Для переопределения диспетчера очистки, чтобы очистить список компонентов.
        [System.Diagnostics.DebuggerNonUserCode()]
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

        // Является обязательной для конструктора форм Windows Forms
        private System.ComponentModel.IContainer components;

        // Примечание: следующая процедура является обязательной для конструктора форм Windows Forms
        // Для ее изменения используйте конструктор форм Windows Form.  
        // Не изменяйте ее в редакторе исходного кода.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.OK_Button = new System.Windows.Forms.Button();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.DatumComboBox = new System.Windows.Forms.ComboBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.CentralMeridian_TextBox = new System.Windows.Forms.TextBox();
            this.False_Easting_TextBox = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.False_Northing_TextBox = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.TableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableLayoutPanel1
            // 
            this.TableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TableLayoutPanel1.ColumnCount = 2;
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.TableLayoutPanel1.Controls.Add(this.OK_Button, 0, 0);
            this.TableLayoutPanel1.Controls.Add(this.Cancel_Button, 1, 0);
            this.TableLayoutPanel1.Location = new System.Drawing.Point(232, 165);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 1;
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
            this.TableLayoutPanel1.Size = new System.Drawing.Size(146, 29);
            this.TableLayoutPanel1.TabIndex = 0;
            // 
            // OK_Button
            // 
            this.OK_Button.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.OK_Button.Location = new System.Drawing.Point(3, 3);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(67, 23);
            this.OK_Button.TabIndex = 0;
            this.OK_Button.Text = "ОК";
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Button.Location = new System.Drawing.Point(76, 3);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new System.Drawing.Size(67, 23);
            this.Cancel_Button.TabIndex = 1;
            this.Cancel_Button.Text = "Отмена";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label1.Location = new System.Drawing.Point(13, 13);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(158, 13);
            this.Label1.TabIndex = 1;
            this.Label1.Text = "Проекция Гаусс-Крюгера";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(19, 46);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(41, 13);
            this.Label2.TabIndex = 2;
            this.Label2.Text = "Datum:";
            // 
            // DatumComboBox
            // 
            this.DatumComboBox.FormattingEnabled = true;
            this.DatumComboBox.Items.AddRange(new object[] { "Pulkovo 1942", "Pulkovo 1995" });
            this.DatumComboBox.Location = new System.Drawing.Point(65, 42);
            this.DatumComboBox.Name = "DatumComboBox";
            this.DatumComboBox.Size = new System.Drawing.Size(122, 21);
            this.DatumComboBox.TabIndex = 3;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(195, 47);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(89, 13);
            this.Label3.TabIndex = 4;
            this.Label3.Text = "Central_Meridian:";
            // 
            // CentralMeridian_TextBox
            // 
            this.CentralMeridian_TextBox.Location = new System.Drawing.Point(291, 46);
            this.CentralMeridian_TextBox.Name = "CentralMeridian_TextBox";
            this.CentralMeridian_TextBox.Size = new System.Drawing.Size(86, 20);
            this.CentralMeridian_TextBox.TabIndex = 5;
            // 
            // False_Easting_TextBox
            // 
            this.False_Easting_TextBox.Location = new System.Drawing.Point(190, 84);
            this.False_Easting_TextBox.Name = "False_Easting_TextBox";
            this.False_Easting_TextBox.Size = new System.Drawing.Size(129, 20);
            this.False_Easting_TextBox.TabIndex = 7;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(107, 88);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(76, 13);
            this.Label4.TabIndex = 6;
            this.Label4.Text = "False_Easting:";
            // 
            // False_Northing_TextBox
            // 
            this.False_Northing_TextBox.Location = new System.Drawing.Point(190, 110);
            this.False_Northing_TextBox.Name = "False_Northing_TextBox";
            this.False_Northing_TextBox.Size = new System.Drawing.Size(129, 20);
            this.False_Northing_TextBox.TabIndex = 9;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(103, 113);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(81, 13);
            this.Label5.TabIndex = 8;
            this.Label5.Text = "False_Northing:";
            // 
            // PrjDialog
            // 
            this.AcceptButton = this.OK_Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new System.Drawing.Size(390, 206);
            this.Controls.Add(this.False_Northing_TextBox);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.False_Easting_TextBox);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.CentralMeridian_TextBox);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.DatumComboBox);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.TableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrjDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Задание параметров проекции";
            this.TableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // Для компоновщика Windows Form
        // Он может модифицироваться с помощью конструктора Windows Form.
        // Во время редактирования кода с помощью редактора исходного кода не работает.
        internal virtual TableLayoutPanel TableLayoutPanel1
        {
            get
            {
                return _TableLayoutPanel1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel1 = value;
            }
        }

        private TableLayoutPanel _TableLayoutPanel1;

        // Для компоновщика Windows Form
        // Он может модифицироваться с помощью конструктора Windows Form.
        // Во время редактирования кода с помощью редактора исходного кода не работает.
        internal virtual Button OK_Button
        {
            get
            {
                return _OK_Button;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = OK_Button_Click;
                if (_OK_Button != null)
                {
                    _OK_Button.Click -= eventHandler;
                }

                _OK_Button = value;
                if (_OK_Button != null)
                {
                    _OK_Button.Click += eventHandler;
                }
            }
        }

        private Button _OK_Button;

        // Для компоновщика Windows Form
        // Он может модифицироваться с помощью конструктора Windows Form.
        // Во время редактирования кода с помощью редактора исходного кода не работает.
        internal virtual Button Cancel_Button
        {
            get
            {
                return _Cancel_Button;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = Cancel_Button_Click;
                if (_Cancel_Button != null)
                {
                    _Cancel_Button.Click -= eventHandler;
                }

                _Cancel_Button = value;
                if (_Cancel_Button != null)
                {
                    _Cancel_Button.Click += eventHandler;
                }
            }
        }

        private Button _Cancel_Button;

        // Для компоновщика Windows Form
        // Он может модифицироваться с помощью конструктора Windows Form.
        // Во время редактирования кода с помощью редактора исходного кода не работает.
        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        private Label _Label1;

        // Для компоновщика Windows Form
        // Он может модифицироваться с помощью конструктора Windows Form.
        // Во время редактирования кода с помощью редактора исходного кода не работает.
        internal virtual Label Label2
        {
            get
            {
                return _Label2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        private Label _Label2;

        // Для компоновщика Windows Form
        // Он может модифицироваться с помощью конструктора Windows Form.
        // Во время редактирования кода с помощью редактора исходного кода не работает.
        internal virtual ComboBox DatumComboBox
        {
            get
            {
                return _DatumComboBox;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _DatumComboBox = value;
            }
        }

        private ComboBox _DatumComboBox;

        // Для компоновщика Windows Form
        // Он может модифицироваться с помощью конструктора Windows Form.
        // Во время редактирования кода с помощью редактора исходного кода не работает.
        internal virtual Label Label3
        {
            get
            {
                return _Label3;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        private Label _Label3;

        // Для компоновщика Windows Form
        // Он может модифицироваться с помощью конструктора Windows Form.
        // Во время редактирования кода с помощью редактора исходного кода не работает.
        internal virtual TextBox CentralMeridian_TextBox
        {
            get
            {
                return _CentralMeridian_TextBox;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _CentralMeridian_TextBox = value;
            }
        }

        private TextBox _CentralMeridian_TextBox;

        // Для компоновщика Windows Form
        // Он может модифицироваться с помощью конструктора Windows Form.
        // Во время редактирования кода с помощью редактора исходного кода не работает.
        internal virtual TextBox False_Easting_TextBox
        {
            get
            {
                return _False_Easting_TextBox;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _False_Easting_TextBox = value;
            }
        }

        private TextBox _False_Easting_TextBox;

        // Для компоновщика Windows Form
        // Он может модифицироваться с помощью конструктора Windows Form.
        // Во время редактирования кода с помощью редактора исходного кода не работает.
        internal virtual Label Label4
        {
            get
            {
                return _Label4;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        private Label _Label4;

        // Для компоновщика Windows Form
        // Он может модифицироваться с помощью конструктора Windows Form.
        // Во время редактирования кода с помощью редактора исходного кода не работает.
        internal virtual TextBox False_Northing_TextBox
        {
            get
            {
                return _False_Northing_TextBox;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _False_Northing_TextBox = value;
            }
        }

        private TextBox _False_Northing_TextBox;

        // Для компоновщика Windows Form
        // Он может модифицироваться с помощью конструктора Windows Form.
        // Во время редактирования кода с помощью редактора исходного кода не работает.
        internal virtual Label Label5
        {
            get
            {
                return _Label5;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label5 = value;
            }
        }

        private Label _Label5;
    }
}
