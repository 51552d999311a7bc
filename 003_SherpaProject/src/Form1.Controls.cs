namespace SherpaProject
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class Form1 : global::System.Windows.Forms.Form
	{

		private global::System.Windows.Forms.TabControl _TabControl1;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TabControl TabControl1
		{
			get
			{
				return this._TabControl1;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.Windows.Forms.TabControlEventHandler value1 = this.TabControl1_Selected;
				if (this._TabControl1 != null)
				{
					this._TabControl1.Selected -= value1;
				}

				this._TabControl1 = value;
				if (this._TabControl1 != null)
				{
					this._TabControl1.Selected += value1;
				}
			}
		}
		private global::System.Windows.Forms.TabPage _NewProjectTabPage;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TabPage NewProjectTabPage
		{
			get
			{
				return this._NewProjectTabPage;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._NewProjectTabPage = value;
			}
		}
		private global::System.Windows.Forms.Label _Label3;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label Label3
		{
			get
			{
				return this._Label3;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label3 = value;
			}
		}
		private global::System.Windows.Forms.Label _Label4;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label Label4
		{
			get
			{
				return this._Label4;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label4 = value;
			}
		}
		private global::System.Windows.Forms.TextBox _NewProjectMaxScaleTextBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TextBox NewProjectMaxScaleTextBox
		{
			get
			{
				return this._NewProjectMaxScaleTextBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._NewProjectMaxScaleTextBox = value;
			}
		}
		private global::System.Windows.Forms.Label _Label2;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label Label2
		{
			get
			{
				return this._Label2;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label2 = value;
			}
		}
		private global::System.Windows.Forms.Label _Label1;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label Label1
		{
			get
			{
				return this._Label1;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label1 = value;
			}
		}
		private global::System.Windows.Forms.TextBox _NewProjectMinScaleTextBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TextBox NewProjectMinScaleTextBox
		{
			get
			{
				return this._NewProjectMinScaleTextBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._NewProjectMinScaleTextBox = value;
			}
		}
		private global::System.Windows.Forms.TabPage _OpenProjectTabPage;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TabPage OpenProjectTabPage
		{
			get
			{
				return this._OpenProjectTabPage;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._OpenProjectTabPage = value;
			}
		}
		private global::System.Windows.Forms.Button _CreateNewProjectButton;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Button CreateNewProjectButton
		{
			get
			{
				return this._CreateNewProjectButton;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value1 = this.CreateNewProjectButton_Click;
				if (this._CreateNewProjectButton != null)
				{
					this._CreateNewProjectButton.Click -= value1;
				}

				this._CreateNewProjectButton = value;
				if (this._CreateNewProjectButton != null)
				{
					this._CreateNewProjectButton.Click += value1;
				}
			}
		}
		private global::System.Windows.Forms.Button _NewProjectFindPathButton;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Button NewProjectFindPathButton
		{
			get
			{
				return this._NewProjectFindPathButton;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value1 = this.NewProjectFindPathButton_Click;
				if (this._NewProjectFindPathButton != null)
				{
					this._NewProjectFindPathButton.Click -= value1;
				}

				this._NewProjectFindPathButton = value;
				if (this._NewProjectFindPathButton != null)
				{
					this._NewProjectFindPathButton.Click += value1;
				}
			}
		}
		private global::System.Windows.Forms.Label _Label5;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label Label5
		{
			get
			{
				return this._Label5;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label5 = value;
			}
		}
		private global::System.Windows.Forms.TextBox _NewProjectPathTextBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TextBox NewProjectPathTextBox
		{
			get
			{
				return this._NewProjectPathTextBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._NewProjectPathTextBox = value;
			}
		}
		private global::System.Windows.Forms.Label _Label7;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label Label7
		{
			get
			{
				return this._Label7;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label7 = value;
			}
		}
		private global::System.Windows.Forms.TextBox _NewProjectNameTextBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TextBox NewProjectNameTextBox
		{
			get
			{
				return this._NewProjectNameTextBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._NewProjectNameTextBox = value;
			}
		}
		private global::System.Windows.Forms.Label _Label8;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label Label8
		{
			get
			{
				return this._Label8;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label8 = value;
			}
		}
		private global::System.Windows.Forms.TextBox _ProjectTextBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TextBox ProjectTextBox
		{
			get
			{
				return this._ProjectTextBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._ProjectTextBox = value;
			}
		}
		private global::System.Windows.Forms.Button _FindProjectButton;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Button FindProjectButton
		{
			get
			{
				return this._FindProjectButton;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value1 = this.FindProjectButton_Click;
				if (this._FindProjectButton != null)
				{
					this._FindProjectButton.Click -= value1;
				}

				this._FindProjectButton = value;
				if (this._FindProjectButton != null)
				{
					this._FindProjectButton.Click += value1;
				}
			}
		}
		private global::System.Windows.Forms.Label _Label9;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label Label9
		{
			get
			{
				return this._Label9;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label9 = value;
			}
		}
		private global::System.Windows.Forms.TextBox _ProjectPathTextBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TextBox ProjectPathTextBox
		{
			get
			{
				return this._ProjectPathTextBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._ProjectPathTextBox = value;
			}
		}
		private global::System.Windows.Forms.Label _Label10;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label Label10
		{
			get
			{
				return this._Label10;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label10 = value;
			}
		}
		private global::System.Windows.Forms.Label _Label11;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label Label11
		{
			get
			{
				return this._Label11;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label11 = value;
			}
		}
		private global::System.Windows.Forms.TextBox _ProjectMaxScaleTextBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TextBox ProjectMaxScaleTextBox
		{
			get
			{
				return this._ProjectMaxScaleTextBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._ProjectMaxScaleTextBox = value;
			}
		}
		private global::System.Windows.Forms.Label _Label12;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label Label12
		{
			get
			{
				return this._Label12;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label12 = value;
			}
		}
		private global::System.Windows.Forms.Label _Label13;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label Label13
		{
			get
			{
				return this._Label13;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label13 = value;
			}
		}
		private global::System.Windows.Forms.TextBox _ProjectMinScaleTextBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TextBox ProjectMinScaleTextBox
		{
			get
			{
				return this._ProjectMinScaleTextBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._ProjectMinScaleTextBox = value;
			}
		}
		private global::System.Windows.Forms.OpenFileDialog _OpenFileDialog1;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.OpenFileDialog OpenFileDialog1
		{
			get
			{
				return this._OpenFileDialog1;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._OpenFileDialog1 = value;
			}
		}
		private global::System.Windows.Forms.FolderBrowserDialog _FolderBrowserDialog1;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1
		{
			get
			{
				return this._FolderBrowserDialog1;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._FolderBrowserDialog1 = value;
			}
		}
		private global::System.Windows.Forms.Button _ChangeScalesButton;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Button ChangeScalesButton
		{
			get
			{
				return this._ChangeScalesButton;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value1 = this.ChangeScalesButton_Click;
				if (this._ChangeScalesButton != null)
				{
					this._ChangeScalesButton.Click -= value1;
				}

				this._ChangeScalesButton = value;
				if (this._ChangeScalesButton != null)
				{
					this._ChangeScalesButton.Click += value1;
				}
			}
		}
		private global::System.Windows.Forms.TabPage _RastersTabPage;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TabPage RastersTabPage
		{
			get
			{
				return this._RastersTabPage;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RastersTabPage = value;
			}
		}
		private global::System.Windows.Forms.TabPage _DbTabPage;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TabPage DbTabPage
		{
			get
			{
				return this._DbTabPage;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._DbTabPage = value;
			}
		}
		private global::System.Windows.Forms.Label _NotProjectAddLabel;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label NotProjectAddLabel
		{
			get
			{
				return this._NotProjectAddLabel;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._NotProjectAddLabel = value;
			}
		}
		private global::System.Windows.Forms.TabPage _ExportTabPage;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TabPage ExportTabPage
		{
			get
			{
				return this._ExportTabPage;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._ExportTabPage = value;
			}
		}
		private global::System.Windows.Forms.Button _ExportDoButton;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Button ExportDoButton
		{
			get
			{
				return this._ExportDoButton;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value1 = this.ExportDoButton_Click;
				if (this._ExportDoButton != null)
				{
					this._ExportDoButton.Click -= value1;
				}

				this._ExportDoButton = value;
				if (this._ExportDoButton != null)
				{
					this._ExportDoButton.Click += value1;
				}
			}
		}
		private global::System.Windows.Forms.Label _NotProjectExportLabel;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label NotProjectExportLabel
		{
			get
			{
				return this._NotProjectExportLabel;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._NotProjectExportLabel = value;
			}
		}
		private global::System.Windows.Forms.GroupBox _ExportGroupBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.GroupBox ExportGroupBox
		{
			get
			{
				return this._ExportGroupBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._ExportGroupBox = value;
			}
		}
		private global::System.Windows.Forms.TextBox _ExportFolderTextBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TextBox ExportFolderTextBox
		{
			get
			{
				return this._ExportFolderTextBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._ExportFolderTextBox = value;
			}
		}
		private global::System.Windows.Forms.Label _Label20;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label Label20
		{
			get
			{
				return this._Label20;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label20 = value;
			}
		}
		private global::System.Windows.Forms.Button _FindExportFolderButton;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Button FindExportFolderButton
		{
			get
			{
				return this._FindExportFolderButton;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value1 = this.FindExportFolderButton_Click;
				if (this._FindExportFolderButton != null)
				{
					this._FindExportFolderButton.Click -= value1;
				}

				this._FindExportFolderButton = value;
				if (this._FindExportFolderButton != null)
				{
					this._FindExportFolderButton.Click += value1;
				}
			}
		}
		private global::System.Windows.Forms.GroupBox _GroupBox2;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.GroupBox GroupBox2
		{
			get
			{
				return this._GroupBox2;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._GroupBox2 = value;
			}
		}
		private global::System.Windows.Forms.GroupBox _GroupBox4;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.GroupBox GroupBox4
		{
			get
			{
				return this._GroupBox4;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._GroupBox4 = value;
			}
		}
		private global::System.Windows.Forms.Timer _Timer1;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Timer Timer1
		{
			get
			{
				return this._Timer1;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Timer1 = value;
			}
		}
		private global::System.Windows.Forms.TextBox _OpenProjectWait_TextBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TextBox OpenProjectWait_TextBox
		{
			get
			{
				return this._OpenProjectWait_TextBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._OpenProjectWait_TextBox = value;
			}
		}
		private global::System.Windows.Forms.TextBox _ListNameTextBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TextBox ListNameTextBox
		{
			get
			{
				return this._ListNameTextBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._ListNameTextBox = value;
			}
		}
		private global::System.Windows.Forms.Label _Label6;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label Label6
		{
			get
			{
				return this._Label6;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label6 = value;
			}
		}
		private global::System.Windows.Forms.TextBox _ExportWait_TextBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TextBox ExportWait_TextBox
		{
			get
			{
				return this._ExportWait_TextBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._ExportWait_TextBox = value;
			}
		}
		private global::System.Windows.Forms.CheckBox _FullProtocolCheckBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.CheckBox FullProtocolCheckBox
		{
			get
			{
				return this._FullProtocolCheckBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._FullProtocolCheckBox = value;
			}
		}
		private global::System.Windows.Forms.GroupBox _AddDataGroupBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.GroupBox AddDataGroupBox
		{
			get
			{
				return this._AddDataGroupBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._AddDataGroupBox = value;
			}
		}
		private global::System.Windows.Forms.TextBox _AddWait_TextBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TextBox AddWait_TextBox
		{
			get
			{
				return this._AddWait_TextBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._AddWait_TextBox = value;
			}
		}
		private global::System.Windows.Forms.Button _ExecuteAddOperationButton;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Button ExecuteAddOperationButton
		{
			get
			{
				return this._ExecuteAddOperationButton;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value1 = this.ExecuteAddOperationButton_Click;
				if (this._ExecuteAddOperationButton != null)
				{
					this._ExecuteAddOperationButton.Click -= value1;
				}

				this._ExecuteAddOperationButton = value;
				if (this._ExecuteAddOperationButton != null)
				{
					this._ExecuteAddOperationButton.Click += value1;
				}
			}
		}
		private global::System.Windows.Forms.Label _Label14;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label Label14
		{
			get
			{
				return this._Label14;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label14 = value;
			}
		}
		private global::System.Windows.Forms.TextBox _AddProjectPathTextBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TextBox AddProjectPathTextBox
		{
			get
			{
				return this._AddProjectPathTextBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._AddProjectPathTextBox = value;
			}
		}
		private global::System.Windows.Forms.Button _FindAddProjectButton;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Button FindAddProjectButton
		{
			get
			{
				return this._FindAddProjectButton;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value1 = this.FindAddProjectButton_Click;
				if (this._FindAddProjectButton != null)
				{
					this._FindAddProjectButton.Click -= value1;
				}

				this._FindAddProjectButton = value;
				if (this._FindAddProjectButton != null)
				{
					this._FindAddProjectButton.Click += value1;
				}
			}
		}
		private global::System.Windows.Forms.GroupBox _ExportDateGroupBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.GroupBox ExportDateGroupBox
		{
			get
			{
				return this._ExportDateGroupBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._ExportDateGroupBox = value;
			}
		}
		private global::System.Windows.Forms.Label _ExportDateToLabel;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label ExportDateToLabel
		{
			get
			{
				return this._ExportDateToLabel;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._ExportDateToLabel = value;
			}
		}
		private global::System.Windows.Forms.Label _ExportDateFromLabel;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label ExportDateFromLabel
		{
			get
			{
				return this._ExportDateFromLabel;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._ExportDateFromLabel = value;
			}
		}
		private global::System.Windows.Forms.DateTimePicker _ExportDateTimePickerTo;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.DateTimePicker ExportDateTimePickerTo
		{
			get
			{
				return this._ExportDateTimePickerTo;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._ExportDateTimePickerTo = value;
			}
		}
		private global::System.Windows.Forms.DateTimePicker _ExportDateTimePickerFrom;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.DateTimePicker ExportDateTimePickerFrom
		{
			get
			{
				return this._ExportDateTimePickerFrom;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._ExportDateTimePickerFrom = value;
			}
		}
		private global::System.Windows.Forms.TabPage _DocumentsTabPage;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TabPage DocumentsTabPage
		{
			get
			{
				return this._DocumentsTabPage;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._DocumentsTabPage = value;
			}
		}
		private global::System.Windows.Forms.GroupBox _DocumentsAuthorsGroupBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.GroupBox DocumentsAuthorsGroupBox
		{
			get
			{
				return this._DocumentsAuthorsGroupBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._DocumentsAuthorsGroupBox = value;
			}
		}
		private global::System.Windows.Forms.CheckedListBox _DocumentsAuthorsCheckedListBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.CheckedListBox DocumentsAuthorsCheckedListBox
		{
			get
			{
				return this._DocumentsAuthorsCheckedListBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._DocumentsAuthorsCheckedListBox = value;
			}
		}
		private global::System.Windows.Forms.GroupBox _DocumentsDateGroupBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.GroupBox DocumentsDateGroupBox
		{
			get
			{
				return this._DocumentsDateGroupBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._DocumentsDateGroupBox = value;
			}
		}
		private global::System.Windows.Forms.Label _DocumentsDateToLabel;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label DocumentsDateToLabel
		{
			get
			{
				return this._DocumentsDateToLabel;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._DocumentsDateToLabel = value;
			}
		}
		private global::System.Windows.Forms.Label _DocumentsDateFromLabel;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label DocumentsDateFromLabel
		{
			get
			{
				return this._DocumentsDateFromLabel;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._DocumentsDateFromLabel = value;
			}
		}
		private global::System.Windows.Forms.DateTimePicker _DocumentsDateTimePickerTo;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.DateTimePicker DocumentsDateTimePickerTo
		{
			get
			{
				return this._DocumentsDateTimePickerTo;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._DocumentsDateTimePickerTo = value;
			}
		}
		private global::System.Windows.Forms.DateTimePicker _DocumentsDateTimePickerFrom;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.DateTimePicker DocumentsDateTimePickerFrom
		{
			get
			{
				return this._DocumentsDateTimePickerFrom;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._DocumentsDateTimePickerFrom = value;
			}
		}
		private global::System.Windows.Forms.CheckBox _DocumentsAllAuthorsCheckBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.CheckBox DocumentsAllAuthorsCheckBox
		{
			get
			{
				return this._DocumentsAllAuthorsCheckBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value1 = this.DocumentsAllAuthorsCheckBox_CheckedChanged;
				if (this._DocumentsAllAuthorsCheckBox != null)
				{
					this._DocumentsAllAuthorsCheckBox.CheckedChanged -= value1;
				}

				this._DocumentsAllAuthorsCheckBox = value;
				if (this._DocumentsAllAuthorsCheckBox != null)
				{
					this._DocumentsAllAuthorsCheckBox.CheckedChanged += value1;
				}
			}
		}
		private global::System.Windows.Forms.CheckBox _DocumentsAllDatesCheckBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.CheckBox DocumentsAllDatesCheckBox
		{
			get
			{
				return this._DocumentsAllDatesCheckBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value1 = this.DocumentsAllDatesCheckBox_CheckedChanged;
				if (this._DocumentsAllDatesCheckBox != null)
				{
					this._DocumentsAllDatesCheckBox.CheckedChanged -= value1;
				}

				this._DocumentsAllDatesCheckBox = value;
				if (this._DocumentsAllDatesCheckBox != null)
				{
					this._DocumentsAllDatesCheckBox.CheckedChanged += value1;
				}
			}
		}
		private global::System.Windows.Forms.TextBox _DocumentsWait_TextBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TextBox DocumentsWait_TextBox
		{
			get
			{
				return this._DocumentsWait_TextBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._DocumentsWait_TextBox = value;
			}
		}
		private global::System.Windows.Forms.Button _DocumentsDoButton;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Button DocumentsDoButton
		{
			get
			{
				return this._DocumentsDoButton;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value1 = this.DocumentsDoButton_Click;
				if (this._DocumentsDoButton != null)
				{
					this._DocumentsDoButton.Click -= value1;
				}

				this._DocumentsDoButton = value;
				if (this._DocumentsDoButton != null)
				{
					this._DocumentsDoButton.Click += value1;
				}
			}
		}
		private global::System.Windows.Forms.Label _NotDocumentsProjectLabel;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label NotDocumentsProjectLabel
		{
			get
			{
				return this._NotDocumentsProjectLabel;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._NotDocumentsProjectLabel = value;
			}
		}
		private global::System.Windows.Forms.GroupBox _DocumentsGroupBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.GroupBox DocumentsGroupBox
		{
			get
			{
				return this._DocumentsGroupBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._DocumentsGroupBox = value;
			}
		}
		private global::System.Windows.Forms.GroupBox _GroupBox5;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.GroupBox GroupBox5
		{
			get
			{
				return this._GroupBox5;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._GroupBox5 = value;
			}
		}
		private global::System.Windows.Forms.CheckBox _SamplesDocFormCheckBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.CheckBox SamplesDocFormCheckBox
		{
			get
			{
				return this._SamplesDocFormCheckBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._SamplesDocFormCheckBox = value;
			}
		}
		private global::System.Windows.Forms.CheckBox _FieldObsDocFormCheckBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.CheckBox FieldObsDocFormCheckBox
		{
			get
			{
				return this._FieldObsDocFormCheckBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value1 = this.FieldObsDocFormCheckBox_CheckedChanged;
				if (this._FieldObsDocFormCheckBox != null)
				{
					this._FieldObsDocFormCheckBox.CheckedChanged -= value1;
				}

				this._FieldObsDocFormCheckBox = value;
				if (this._FieldObsDocFormCheckBox != null)
				{
					this._FieldObsDocFormCheckBox.CheckedChanged += value1;
				}
			}
		}
		private global::System.Windows.Forms.CheckBox _SplitByAuthorsDocumentsCheckBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.CheckBox SplitByAuthorsDocumentsCheckBox
		{
			get
			{
				return this._SplitByAuthorsDocumentsCheckBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._SplitByAuthorsDocumentsCheckBox = value;
			}
		}
		private global::System.Windows.Forms.TextBox _DocumentsFolderTextBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TextBox DocumentsFolderTextBox
		{
			get
			{
				return this._DocumentsFolderTextBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._DocumentsFolderTextBox = value;
			}
		}
		private global::System.Windows.Forms.Label _Label19;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label Label19
		{
			get
			{
				return this._Label19;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label19 = value;
			}
		}
		private global::System.Windows.Forms.Button _FindDocumentsFolderButton;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Button FindDocumentsFolderButton
		{
			get
			{
				return this._FindDocumentsFolderButton;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value1 = this.FindDocumentsFolderButton_Click;
				if (this._FindDocumentsFolderButton != null)
				{
					this._FindDocumentsFolderButton.Click -= value1;
				}

				this._FindDocumentsFolderButton = value;
				if (this._FindDocumentsFolderButton != null)
				{
					this._FindDocumentsFolderButton.Click += value1;
				}
			}
		}
		private global::System.Windows.Forms.Label _Label18;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.Label Label18
		{
			get
			{
				return this._Label18;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label18 = value;
			}
		}
		private global::System.Windows.Forms.TextBox _DocumentsPrefixTextBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.TextBox DocumentsPrefixTextBox
		{
			get
			{
				return this._DocumentsPrefixTextBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._DocumentsPrefixTextBox = value;
			}
		}
		private global::System.Windows.Forms.CheckBox _ExportAllDatesCheckBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.CheckBox ExportAllDatesCheckBox
		{
			get
			{
				return this._ExportAllDatesCheckBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value1 = this.ExportAllDatesCheckBox_CheckedChanged;
				if (this._ExportAllDatesCheckBox != null)
				{
					this._ExportAllDatesCheckBox.CheckedChanged -= value1;
				}

				this._ExportAllDatesCheckBox = value;
				if (this._ExportAllDatesCheckBox != null)
				{
					this._ExportAllDatesCheckBox.CheckedChanged += value1;
				}
			}
		}
		private global::System.Windows.Forms.GroupBox _FieldObsCoordGroupBox;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.GroupBox FieldObsCoordGroupBox
		{
			get
			{
				return this._FieldObsCoordGroupBox;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._FieldObsCoordGroupBox = value;
			}
		}
		private global::System.Windows.Forms.RadioButton _FieldObsCoordGradRadioButton;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.RadioButton FieldObsCoordGradRadioButton
		{
			get
			{
				return this._FieldObsCoordGradRadioButton;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._FieldObsCoordGradRadioButton = value;
			}
		}
		private global::System.Windows.Forms.RadioButton _FieldObsCoordDecimalRadioButton;
		[global::System.Diagnostics.DebuggerNonUserCode()]
		internal virtual global::System.Windows.Forms.RadioButton FieldObsCoordDecimalRadioButton
		{
			get
			{
				return this._FieldObsCoordDecimalRadioButton;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._FieldObsCoordDecimalRadioButton = value;
			}
		}
	}
}
