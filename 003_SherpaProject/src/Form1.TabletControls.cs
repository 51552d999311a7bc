namespace SherpaProject
{
	public partial class Form1 : System.Windows.Forms.Form
	{

		internal virtual global::System.Windows.Forms.GroupBox FieldObsPhotoGroupBox { get; set; }

		internal virtual global::System.Windows.Forms.RadioButton FieldObsPhoto100RadioButton { get; set; }

		internal virtual global::System.Windows.Forms.RadioButton FieldObsPhotoNoRadioButton { get; set; }

		internal virtual global::System.Windows.Forms.RadioButton FieldObsPhoto300RadioButton { get; set; }

		internal virtual global::System.Windows.Forms.TabPage ImportTabPage { get; set; }

		internal virtual global::System.Windows.Forms.GroupBox ImportGroupBox { get; set; }

		internal virtual global::System.Windows.Forms.CheckBox ImportFullProtocolCheckBox { get; set; }

		internal virtual global::System.Windows.Forms.TextBox ImportListNameTextBox { get; set; }

		internal virtual global::System.Windows.Forms.Label Label22 { get; set; }

		internal virtual global::System.Windows.Forms.TextBox ImportFolderTextBox { get; set; }

		internal virtual global::System.Windows.Forms.Label Label23 { get; set; }
        private global::System.Windows.Forms.Button _FindImportFolderButton;
        internal virtual global::System.Windows.Forms.Button FindImportFolderButton
        {
            get
            {
                return _FindImportFolderButton;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = FindImportFolderButton_Click;
                if (_FindImportFolderButton != null)
                {
                    _FindImportFolderButton.Click -= obj;
                }

                _FindImportFolderButton = value;
                if (_FindImportFolderButton != null)
                {
                    _FindImportFolderButton.Click += obj;
                }
            }
        }

        internal virtual global::System.Windows.Forms.GroupBox ImportDateGroupBox { get; set; }

        private global::System.Windows.Forms.CheckBox _ImportAllDatesCheckBox;

        internal virtual global::System.Windows.Forms.CheckBox ImportAllDatesCheckBox
        {
            get
            {
                return _ImportAllDatesCheckBox;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = ImportAllDatesCheckBox_CheckedChanged;
                if (_ImportAllDatesCheckBox != null)
                {
                    _ImportAllDatesCheckBox.CheckedChanged -= obj;
                }

                _ImportAllDatesCheckBox = value;
                if (_ImportAllDatesCheckBox != null)
                {
                    _ImportAllDatesCheckBox.CheckedChanged += obj;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label ImportDateToLabel { get; set; }

        internal virtual global::System.Windows.Forms.Label ImportDateFromLabel { get; set; }

		internal virtual global::System.Windows.Forms.DateTimePicker ImportDateTimePickerTo { get; set; }

		internal virtual global::System.Windows.Forms.DateTimePicker ImportDateTimePickerFrom { get; set; }

		internal virtual global::System.Windows.Forms.TextBox ImportWait_TextBox { get; set; }
        private global::System.Windows.Forms.Button _ImportDoButton;

        internal virtual global::System.Windows.Forms.Button ImportDoButton
        {
            get
            {
                return _ImportDoButton;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = ImportDoButton_Click;
                if (_ImportDoButton != null)
                {
                    _ImportDoButton.Click -= obj;
                }

                _ImportDoButton = value;
                if (_ImportDoButton != null)
                {
                    _ImportDoButton.Click += obj;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label NotProjectImportLabel { get; set; }

        internal virtual global::System.Windows.Forms.Label ProjectOperationLabel { get; set; }
        private global::System.Windows.Forms.ComboBox _ProjectOperationComboBox;

        internal virtual global::System.Windows.Forms.ComboBox ProjectOperationComboBox
        {
            get
            {
                return _ProjectOperationComboBox;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = ProjectOperationComboBox_SelectedIndexChanged;
                if (_ProjectOperationComboBox != null)
                {
                    _ProjectOperationComboBox.SelectedIndexChanged -= obj;
                }

                _ProjectOperationComboBox = value;
                if (_ProjectOperationComboBox != null)
                {
                    _ProjectOperationComboBox.SelectedIndexChanged += obj;
                }
            }
        }

        internal virtual global::System.Windows.Forms.GroupBox CopyFromTabletGroupBox { get; set; }
        private global::System.Windows.Forms.Button _ExecuteCopyFromTabletOperationButton;

        internal virtual global::System.Windows.Forms.Button ExecuteCopyFromTabletOperationButton
        {
            get
            {
                return _ExecuteCopyFromTabletOperationButton;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = ExecuteCopyFromTabletOperationButton_Click;
                if (_ExecuteCopyFromTabletOperationButton != null)
                {
                    _ExecuteCopyFromTabletOperationButton.Click -= obj;
                }

                _ExecuteCopyFromTabletOperationButton = value;
                if (_ExecuteCopyFromTabletOperationButton != null)
                {
                    _ExecuteCopyFromTabletOperationButton.Click += obj;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label Label16 { get; set; }

        internal virtual global::System.Windows.Forms.TextBox CopyFromTabletMtpTextBox { get; set; }
        private global::System.Windows.Forms.Button _FindCopyFrom_Tablet_FromButton;

        internal virtual global::System.Windows.Forms.Button FindCopyFrom_Tablet_FromButton
        {
            get
            {
                return _FindCopyFrom_Tablet_FromButton;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = FindCopyFrom_Tablet_FromButton_Click;
                if (_FindCopyFrom_Tablet_FromButton != null)
                {
                    _FindCopyFrom_Tablet_FromButton.Click -= obj;
                }

                _FindCopyFrom_Tablet_FromButton = value;
                if (_FindCopyFrom_Tablet_FromButton != null)
                {
                    _FindCopyFrom_Tablet_FromButton.Click += obj;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label Label17 { get; set; }

        internal virtual global::System.Windows.Forms.TextBox CopyFromTabletWinTextBox { get; set; }
        private global::System.Windows.Forms.Button _FindCopyFromTablet_ToButton;

        internal virtual global::System.Windows.Forms.Button FindCopyFromTablet_ToButton
        {
            get
            {
                return _FindCopyFromTablet_ToButton;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = FindCopyFromTablet_ToButton_Click;
                if (_FindCopyFromTablet_ToButton != null)
                {
                    _FindCopyFromTablet_ToButton.Click -= obj;
                }

                _FindCopyFromTablet_ToButton = value;
                if (_FindCopyFromTablet_ToButton != null)
                {
                    _FindCopyFromTablet_ToButton.Click += obj;
                }
            }
        }

        private global::System.Windows.Forms.Button _FindAdd_Tablet_ProjectButton;

        internal virtual global::System.Windows.Forms.Button FindAdd_Tablet_ProjectButton
        {
            get
            {
                return _FindAdd_Tablet_ProjectButton;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = FindAdd_Tablet_ProjectButton_Click;
                if (_FindAdd_Tablet_ProjectButton != null)
                {
                    _FindAdd_Tablet_ProjectButton.Click -= obj;
                }

                _FindAdd_Tablet_ProjectButton = value;
                if (_FindAdd_Tablet_ProjectButton != null)
                {
                    _FindAdd_Tablet_ProjectButton.Click += obj;
                }
            }
        }

        internal virtual global::System.Windows.Forms.GroupBox CopyToTabletGroupBox { get; set; }
        private global::System.Windows.Forms.Button _ExecuteCopyToTabletOperationButton;

        internal virtual global::System.Windows.Forms.Button ExecuteCopyToTabletOperationButton
        {
            get
            {
                return _ExecuteCopyToTabletOperationButton;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = ExecuteCopyToTabletOperationButton_Click;
                if (_ExecuteCopyToTabletOperationButton != null)
                {
                    _ExecuteCopyToTabletOperationButton.Click -= obj;
                }

                _ExecuteCopyToTabletOperationButton = value;
                if (_ExecuteCopyToTabletOperationButton != null)
                {
                    _ExecuteCopyToTabletOperationButton.Click += obj;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label Label24 { get; set; }

        internal virtual global::System.Windows.Forms.TextBox CopyToTabletMtpTextBox { get; set; }
        private global::System.Windows.Forms.Button _FindCopyToTabletToButton;

        internal virtual global::System.Windows.Forms.Button FindCopyToTabletToButton
        {
            get
            {
                return _FindCopyToTabletToButton;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = FindCopyToTabletToButton_Click;
                if (_FindCopyToTabletToButton != null)
                {
                    _FindCopyToTabletToButton.Click -= obj;
                }

                _FindCopyToTabletToButton = value;
                if (_FindCopyToTabletToButton != null)
                {
                    _FindCopyToTabletToButton.Click += obj;
                }
            }
        }

        private global::System.Windows.Forms.Button _Find_Tablet_ProjectButton;

        internal virtual global::System.Windows.Forms.Button Find_Tablet_ProjectButton
        {
            get
            {
                return _Find_Tablet_ProjectButton;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = Find_Tablet_ProjectButton_Click;
                if (_Find_Tablet_ProjectButton != null)
                {
                    _Find_Tablet_ProjectButton.Click -= obj;
                }

                _Find_Tablet_ProjectButton = value;
                if (_Find_Tablet_ProjectButton != null)
                {
                    _Find_Tablet_ProjectButton.Click += obj;
                }
            }
        }

        internal virtual global::System.Windows.Forms.GroupBox SyncProjectGroupBox { get; set; }
        private global::System.Windows.Forms.Button _FindSync_Tablet_ProjectButton;
        internal virtual global::System.Windows.Forms.Button FindSync_Tablet_ProjectButton
        {
            get
            {
                return _FindSync_Tablet_ProjectButton;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = FindSync_Tablet_ProjectButton_Click;
                if (_FindSync_Tablet_ProjectButton != null)
                {
                    _FindSync_Tablet_ProjectButton.Click -= obj;
                }

                _FindSync_Tablet_ProjectButton = value;
                if (_FindSync_Tablet_ProjectButton != null)
                {
                    _FindSync_Tablet_ProjectButton.Click += obj;
                }
            }
        }

        private global::System.Windows.Forms.Button _ExecuteSyncOperationButton;

        internal virtual global::System.Windows.Forms.Button ExecuteSyncOperationButton
        {
            get
            {
                return _ExecuteSyncOperationButton;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = ExecuteSyncOperationButton_Click;
                if (_ExecuteSyncOperationButton != null)
                {
                    _ExecuteSyncOperationButton.Click -= obj;
                }

                _ExecuteSyncOperationButton = value;
                if (_ExecuteSyncOperationButton != null)
                {
                    _ExecuteSyncOperationButton.Click += obj;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label SyncProjectLabel { get; set; }

        internal virtual global::System.Windows.Forms.TextBox SyncProjectPathTextBox { get; set; }
        private global::System.Windows.Forms.Button _FindSyncProjectButton;
        internal virtual global::System.Windows.Forms.Button FindSyncProjectButton
        {
            get
            {
                return _FindSyncProjectButton;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = FindSyncProjectButton_Click;
                if (_FindSyncProjectButton != null)
                {
                    _FindSyncProjectButton.Click -= obj;
                }

                _FindSyncProjectButton = value;
                if (_FindSyncProjectButton != null)
                {
                    _FindSyncProjectButton.Click += obj;
                }
            }
        }

        internal virtual global::System.Windows.Forms.GroupBox GroupBox8 { get; set; }

        private global::System.Windows.Forms.CheckBox _AddDataAllAuthorsCheckBox;

        internal virtual global::System.Windows.Forms.CheckBox AddDataAllAuthorsCheckBox
        {
            get
            {
                return _AddDataAllAuthorsCheckBox;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = AddDataAllAuthorsCheckBox_CheckedChanged;
                if (_AddDataAllAuthorsCheckBox != null)
                {
                    _AddDataAllAuthorsCheckBox.CheckedChanged -= obj;
                }

                _AddDataAllAuthorsCheckBox = value;
                if (_AddDataAllAuthorsCheckBox != null)
                {
                    _AddDataAllAuthorsCheckBox.CheckedChanged += obj;
                }
            }
        }

        private global::System.Windows.Forms.CheckedListBox _AddDataAuthorsCheckedListBox;

        internal virtual global::System.Windows.Forms.CheckedListBox AddDataAuthorsCheckedListBox
        {
            get
            {
                return _AddDataAuthorsCheckedListBox;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = AddDataAuthorsCheckedListBox_SelectedIndexChanged;
                if (_AddDataAuthorsCheckedListBox != null)
                {
                    _AddDataAuthorsCheckedListBox.SelectedIndexChanged -= obj;
                }

                _AddDataAuthorsCheckedListBox = value;
                if (_AddDataAuthorsCheckedListBox != null)
                {
                    _AddDataAuthorsCheckedListBox.SelectedIndexChanged += obj;
                }
            }
        }

        internal virtual global::System.Windows.Forms.GroupBox GroupBox7 { get; set; }

        private global::System.Windows.Forms.CheckBox _AddDataAllDatesCheckBox;

        internal virtual global::System.Windows.Forms.CheckBox AddDataAllDatesCheckBox
        {
            get
            {
                return _AddDataAllDatesCheckBox;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = AddDataAllDatesCheckBox_CheckedChanged;
                if (_AddDataAllDatesCheckBox != null)
                {
                    _AddDataAllDatesCheckBox.CheckedChanged -= obj;
                }

                _AddDataAllDatesCheckBox = value;
                if (_AddDataAllDatesCheckBox != null)
                {
                    _AddDataAllDatesCheckBox.CheckedChanged += obj;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label AddDataToLabel { get; set; }

        internal virtual global::System.Windows.Forms.Label AddDataFromLabel { get; set; }

        internal virtual global::System.Windows.Forms.DateTimePicker AddDataDateTimePickerTo { get; set; }

        internal virtual global::System.Windows.Forms.DateTimePicker AddDataDateTimePickerFrom { get; set; }

        internal virtual global::System.Windows.Forms.TabPage TmpFolderTabPage { get; set; }

        internal virtual global::System.Windows.Forms.TextBox CommonTempFolderPathTextBox { get; set; }
        private global::System.Windows.Forms.Button _CommonTempFolderFindButton;

        internal virtual global::System.Windows.Forms.Button CommonTempFolderFindButton
        {
            get
            {
                return _CommonTempFolderFindButton;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = CommonTempFolderFindButton_Click;
                if (_CommonTempFolderFindButton != null)
                {
                    _CommonTempFolderFindButton.Click -= obj;
                }

                _CommonTempFolderFindButton = value;
                if (_CommonTempFolderFindButton != null)
                {
                    _CommonTempFolderFindButton.Click += obj;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Label Label25 { get; set; }

        internal virtual global::System.Windows.Forms.GroupBox GroupBox3 { get; set; }

        internal virtual global::System.Windows.Forms.TextBox ProjectMagneticDeclTextBox { get; set; }
        private global::System.Windows.Forms.Button _ChangeMagneticDeclButton;

        internal virtual global::System.Windows.Forms.Button ChangeMagneticDeclButton
        {
            get
            {
                return _ChangeMagneticDeclButton;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler obj = ChangeMagneticDeclButton_Click;
                if (_ChangeMagneticDeclButton != null)
                {
                    _ChangeMagneticDeclButton.Click -= obj;
                }

                _ChangeMagneticDeclButton = value;
                if (_ChangeMagneticDeclButton != null)
                {
                    _ChangeMagneticDeclButton.Click += obj;
                }
            }
        }

        internal virtual global::System.Windows.Forms.GroupBox GroupBox6 { get; set; }

        internal virtual global::System.Windows.Forms.TextBox NewProjectMagneticDeclTextBox { get; set; }

        internal virtual global::System.Windows.Forms.GroupBox GroupBox9 { get; set; }

        private global::System.Windows.Forms.CheckBox _SyncProjectDbCheckBox;

        internal virtual global::System.Windows.Forms.CheckBox SyncProjectDbCheckBox
        {
            get
            {
                return _SyncProjectDbCheckBox;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _SyncProjectDbCheckBox = value;
            }
        }

        private global::System.Windows.Forms.CheckBox _SyncProjectScalesCheckBox;

        internal virtual global::System.Windows.Forms.CheckBox SyncProjectScalesCheckBox
        {
            get
            {
                return _SyncProjectScalesCheckBox;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _SyncProjectScalesCheckBox = value;
            }
        }

        private global::System.Windows.Forms.CheckBox _SyncProjectRastersCheckBox;

        internal virtual global::System.Windows.Forms.CheckBox SyncProjectRastersCheckBox
        {
            get
            {
                return _SyncProjectRastersCheckBox;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _SyncProjectRastersCheckBox = value;
            }
        }

        private global::System.Windows.Forms.CheckBox _SyncProjectMagneticDeclCheckBox;

        internal virtual global::System.Windows.Forms.CheckBox SyncProjectMagneticDeclCheckBox
        {
            get
            {
                return _SyncProjectMagneticDeclCheckBox;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _SyncProjectMagneticDeclCheckBox = value;
            }
        }

        internal virtual global::System.Windows.Forms.Label CommonTempFolderLabel { get; set; }

        internal virtual global::System.Windows.Forms.GroupBox CommonTempFolderGroupBox { get; set; }

        internal virtual global::System.Windows.Forms.ToolTip ToolTip1 { get; set; }

        internal virtual global::System.Windows.Forms.TextBox CreateNewProjectWait_TextBox { get; set; }

        internal virtual global::System.Windows.Forms.GroupBox GroupBox10 { get; set; }

        internal virtual global::System.Windows.Forms.ComboBox BaseDatum_ComboBox { get; set; }

        internal virtual global::System.Windows.Forms.Label Label21 { get; set; }

        internal virtual global::System.Windows.Forms.TextBox CentralMeridian_TextBox { get; set; }

        internal virtual global::System.Windows.Forms.Label Label28 { get; set; }
	}
}
