using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace SherpaProject
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form1 : System.Windows.Forms.Form
    {
        internal virtual System.Windows.Forms.Panel RasterDefType_Panel { get; set; }
        internal virtual System.Windows.Forms.Panel BaseNavPanel { get; set; }
        internal virtual System.Windows.Forms.Panel BaseNavRightPanel { get; set; }
        internal virtual System.Windows.Forms.Panel BaseNavLeftPanel { get; set; }
        internal virtual System.Windows.Forms.Panel BaseNavBottomPanel { get; set; }
        internal virtual System.Windows.Forms.Panel BazeNavHdrPanel { get; set; }
        internal virtual System.Windows.Forms.Panel BaseOpPanel { get; set; }
        internal virtual System.Windows.Forms.Panel TreeViewPanel { get; set; }
        internal virtual System.Windows.Forms.GroupBox UserExtentGroupBox { get; set; }
        internal virtual System.Windows.Forms.Label Label31 { get; set; }
        internal virtual System.Windows.Forms.TextBox UserExtentSouthTextBox { get; set; }
        internal virtual System.Windows.Forms.Label Label30 { get; set; }
        internal virtual System.Windows.Forms.TextBox UserExtentNorthTextBox { get; set; }
        internal virtual System.Windows.Forms.Label Label27 { get; set; }
        internal virtual System.Windows.Forms.TextBox UserExtentEastTextBox { get; set; }
        internal virtual System.Windows.Forms.Label Label26 { get; set; }
        internal virtual System.Windows.Forms.TextBox UserExtentWestTextBox { get; set; }
        private System.Windows.Forms.CheckBox _UserExtentCheckBox;
        internal virtual System.Windows.Forms.CheckBox UserExtentCheckBox
        {
            get
            {
                return _UserExtentCheckBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = new System.EventHandler(this.UserExtentCheckBox_CheckedChanged);
                if (_UserExtentCheckBox != null)
                {
                    _UserExtentCheckBox.CheckedChanged -= handler;
                }

                _UserExtentCheckBox = value;
                if (_UserExtentCheckBox != null)
                {
                    _UserExtentCheckBox.CheckedChanged += handler;
                }
            }
        }

        private System.Windows.Forms.Button _ChangeUserExtentButton;
        internal virtual System.Windows.Forms.Button ChangeUserExtentButton
        {
            get
            {
                return _ChangeUserExtentButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = new System.EventHandler(this.ChangeUserExtentButton_Click);
                if (_ChangeUserExtentButton != null)
                {
                    _ChangeUserExtentButton.Click -= handler;
                }

                _ChangeUserExtentButton = value;
                if (_ChangeUserExtentButton != null)
                {
                    _ChangeUserExtentButton.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.GroupBox FieldObsDataGroupBox { get; set; }
        internal virtual System.Windows.Forms.RadioButton FieldObsDataFullRadioButton { get; set; }
        internal virtual System.Windows.Forms.RadioButton FieldObsDataStandartRadioButton { get; set; }
        internal virtual System.Windows.Forms.CheckBox CopyFromTabletCopyRastersCheckBox { get; set; }
        internal virtual System.Windows.Forms.GroupBox ReadTaskPointsGroupBox { get; set; }
        private System.Windows.Forms.Button _ExecuteReadTaskPointsOperationButton;
        internal virtual System.Windows.Forms.Button ExecuteReadTaskPointsOperationButton
        {
            get
            {
                return _ExecuteReadTaskPointsOperationButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = new System.EventHandler(this.ExecuteReadTaskPointsOperationButton_Click);
                if (_ExecuteReadTaskPointsOperationButton != null)
                {
                    _ExecuteReadTaskPointsOperationButton.Click -= handler;
                }

                _ExecuteReadTaskPointsOperationButton = value;
                if (_ExecuteReadTaskPointsOperationButton != null)
                {
                    _ExecuteReadTaskPointsOperationButton.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label ReadTaskPointsLabel { get; set; }
        internal virtual System.Windows.Forms.TextBox ReadTaskPointsPathTextBox { get; set; }
        private System.Windows.Forms.Button _FindReadTaskPointsButton;
        internal virtual System.Windows.Forms.Button FindReadTaskPointsButton
        {
            get
            {
                return _FindReadTaskPointsButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler handler = new System.EventHandler(this.FindReadTaskPointsButton_Click);
                if (_FindReadTaskPointsButton != null)
                {
                    _FindReadTaskPointsButton.Click -= handler;
                }

                _FindReadTaskPointsButton = value;
                if (_FindReadTaskPointsButton != null)
                {
                    _FindReadTaskPointsButton.Click += handler;
                }
            }
        }

        private TransparencyPanel _PreViewMapPanel;
        private TransparencyPanel PreViewMapPanel
        {
            get
            {
                return _PreViewMapPanel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.MouseEventHandler handler = new System.Windows.Forms.MouseEventHandler(this.MyMouseUp);
                System.Windows.Forms.MouseEventHandler handler1 = new System.Windows.Forms.MouseEventHandler(this.MyMouseMove);
                System.Windows.Forms.MouseEventHandler handler2 = new System.Windows.Forms.MouseEventHandler(this.MyMouseDown);
                System.Windows.Forms.PaintEventHandler handler3 = new System.Windows.Forms.PaintEventHandler(this.PreViewMapPanel_Paint);
                if (_PreViewMapPanel != null)
                {
                    _PreViewMapPanel.MouseUp -= handler;
                    _PreViewMapPanel.MouseMove -= handler1;
                    _PreViewMapPanel.MouseDown -= handler2;
                    _PreViewMapPanel.Paint -= handler3;
                }

                _PreViewMapPanel = value;
                if (_PreViewMapPanel != null)
                {
                    _PreViewMapPanel.MouseUp += handler;
                    _PreViewMapPanel.MouseMove += handler1;
                    _PreViewMapPanel.MouseDown += handler2;
                    _PreViewMapPanel.Paint += handler3;
                }
            }
        }

        SherpaClass MyProject;
        SherpaClass ExProject;
        MtpSherpaFolder tmpMtpFolder;
        SimpleWait Wait;
        string TmpFolder = "";
        string ExProjectWinPath = "";
        string wrkMtpProjectName = "mtp_Project";

        LayersCntrl ActiveLayersControl;
        RasterPreViewParameters PreViewPanelPars;
        RastersEditModeType RastersEditMode = RastersEditModeType.None;
        List<string> RastersForDelete;
        RasterOperation fRasterOperation = RasterOperation.None;
        RasterTreeViewTag selectedRasterDef = null;
        RasterTreeViewTag checkedRasterDef = null;
        List<RasterGroup> expandedGroups;
        int workLayerIndx = -1;
        TiledImageClass ReadWrite;

        public Form1() : base()
        {
            this.FormClosing += Form1_FormClosing;

            //Этот вызов является обязательным для конструктора.
            this.InitializeComponent();


            PreViewMapPanel = new TransparencyPanel();
            PreViewMapPanel.Location = new System.Drawing.Point(0, 0);
            PreViewMapPanel.Name = "PreViewMapPanel";
            PreViewMapPanel.Size = new System.Drawing.Size(10, 10);
            PreViewMapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            PreViewPanel.Controls.Add(PreViewMapPanel); 
            PreViewPanel.Controls.SetChildIndex(PreViewMapPanel, 1); // под окном ожидания, но поверх панелей кнопок и координат

            SherpaProject.Tiff2MyClass.ResetGdalEnv(System.Windows.Forms.Application.StartupPath + @"\GDAL");


            
            //Добавьте код инициализации после вызова InitializeComponent
            tmpMtpFolder = new MtpSherpaFolder();
            MyProject = new SherpaClass();
            ExProject = new SherpaClass();
            this.Wait = new SimpleWait();
            this.TmpFolder = this.ReadDefaultTempFolder();
            TestCorrectSelectTabFromConstructor(false);
            this.Wait.Init(this.CreateNewProjectWait_TextBox, this.NewProjectTabPage);


            this.NewProjectNameTextBox.Text = "";
            this.NewProjectPathTextBox.Text = "";
            this.BaseDatum_ComboBox.SelectedIndex = 0;
            this.CentralMeridian_TextBox.Text = "";
            this.NewProjectMinScaleTextBox.Text = "2000000";
            this.NewProjectMaxScaleTextBox.Text = "5000";
            this.NewProjectMagneticDeclTextBox.Text = "0";
            this.UserExtentCheckBox.Checked = false;
            this.UserExtentGroupBox.Visible = false;




        }

        // Обработка события закрытия формы
        private void Form1_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {     
            if ((tmpMtpFolder.LinkedProject != MtpSherpaFolder.LinkedSherpaClassKind.None))
            {
                tmpMtpFolder.CloseConnectedProjectWithoutSave();
                tmpMtpFolder.Disconnect();
            }

            if ((TmpFolder != "") && Directory.Exists(TmpFolder))
            {
                string s = TmpFolder + "/mtp_Project";
                if (Directory.Exists(s))
                    Directory.Delete(s, true);
            }
        }

        private void TabControl1_Selected(object sender, System.Windows.Forms.TabControlEventArgs e)
        {
            switch (e.TabPageIndex)
            {
                case 0:
                    {
                        // "Создание нового проекта SherpaClass"
                        //-----------------------------------------------
                        this.Wait.Init(this.CreateNewProjectWait_TextBox, this.NewProjectTabPage);

                        if (this.ActiveLayersControl != null)
                            this.ActiveLayersControl.Finish();
                        this.Nulled_MyProject();

                        if ((this.tmpMtpFolder.LinkedProject != MtpSherpaFolder.LinkedSherpaClassKind.None))
                            this.tmpMtpFolder.Disconnect();

                        this.NewProjectNameTextBox.Text = "";
                        this.NewProjectPathTextBox.Text = "";
                        this.BaseDatum_ComboBox.SelectedIndex = 0;
                        this.CentralMeridian_TextBox.Text = "";
                        this.NewProjectMinScaleTextBox.Text = "2000000";
                        this.NewProjectMaxScaleTextBox.Text = "5000";
                        this.NewProjectMagneticDeclTextBox.Text = "0";
                        this.UserExtentCheckBox.Checked = false;
                        this.UserExtentGroupBox.Visible = false;

                        break;
                    }

                case 1:
                    {
                        // "Открытие существующего проекта SherpaClass"
                        //-----------------------------------------------
                        this.TestCorrectSelectTabFromTabControl();
                        this.Wait.Init(this.OpenProjectWait_TextBox, this.OpenProjectTabPage);

                        if (this.ActiveLayersControl != null)
                            this.ActiveLayersControl.Finish();

                        this.Nulled_MyProject();
                        if ((this.tmpMtpFolder.LinkedProject != MtpSherpaFolder.LinkedSherpaClassKind.None))
                            this.tmpMtpFolder.Disconnect();

                        this.ProjectPathTextBox.Text = "";
                        this.ProjectTextBox.Text = "";
                        this.ProjectMinScaleTextBox.Text = "";
                        this.ProjectMaxScaleTextBox.Text = "";
                        this.ProjectMagneticDeclTextBox.Text = "";

                        break;
                    }

                case 2:
                    {
                        // "Работа с растровой основой"
                        //-----------------------------------------------
                        this.TestCorrectSelectTabFromTabControl();
                        this.Wait.Init(this.RasterOperationWait_TextBox, this.PreViewCoordPanel);

                        if (this.ActiveLayersControl != null)
                            this.ActiveLayersControl.Finish();

                        this.RastersForDelete = new List<string>();
                        this.Close_ExtProject(true);

                        if (string.IsNullOrEmpty(MyProject.ProjectFolder))
                        {
                            this.BlockRasterPanels("Нет открытого проекта!");
                            return;
                        }

                        if ((this.tmpMtpFolder.LinkedProject == MtpSherpaFolder.LinkedSherpaClassKind.MyProject))
                        {
                            this.BlockRasterPanels("Текущий проект открыт на mtp-устройстве!");
                            return;
                        }

                        this.RasterEditTypeComboBox.Visible = true;
                        // дважды
                        this.RasterEditTypeComboBox.SelectedIndex = -1;
                        this.RasterEditTypeComboBox.SelectedIndex = 0;

                        break;
                    }

                case 3:
                    {
                        // "Пополнение проекта SherpaClass"
                        //-----------------------------------------------
                        this.TestCorrectSelectTabFromTabControl();
                        this.Wait.Init(this.AddWait_TextBox, this.DbTabPage);

                        if (this.ActiveLayersControl != null)
                            this.ActiveLayersControl.Finish();

                        var isMyDef = this.isCurrentProjectDefined_And_LocatedOnLegitimateDevice(true, this.NotProjectAddLabel);

                        var projectOps = new List<ProjectOp>();
                        projectOps.Add(new ProjectOp(ProjectOp.Operation.CopyToTablet));
                        projectOps.Add(new ProjectOp(ProjectOp.Operation.CopyFromTablet));
                        projectOps.Add(new ProjectOp(ProjectOp.Operation.Merge));
                        projectOps.Add(new ProjectOp(ProjectOp.Operation.SyncData));
                        projectOps.Add(new ProjectOp(ProjectOp.Operation.ReadTaskPoints));

                        this.ProjectOperationComboBox.DisplayMember = "MyOpName";

                        this.ProjectOperationComboBox.Items.Clear();
                        int I = 0;
                        {
                            var withBlock = projectOps;
                            int J = I;
                            for (int J_To = withBlock.Count - 1, loopTo = J_To; J <= loopTo; J++)
                            {
                                var op = withBlock[J];
                                if ((!isMyDef))
                                {
                                    if ((!op.MainProjectRequired))
                                        this.ProjectOperationComboBox.Items.Add(op);
                                }
                                else if (!((op.MainProject_Win) && (this.tmpMtpFolder.LinkedProject == MtpSherpaFolder.LinkedSherpaClassKind.MyProject)))
                                {
                                    this.ProjectOperationComboBox.Items.Add(op);
                                }
                            }
                        }

                        this.ProjectOperationComboBox.SelectedIndex = 0;
                        this.AddProjectPathTextBox.Text = "";

                        break;
                    }

                case 4:
                    {
                        // "Импорт данных из проекта SherpaClass"
                        //-----------------------------------------------
                        this.TestCorrectSelectTabFromTabControl();
                        this.Wait.Init(this.ImportWait_TextBox, this.ImportTabPage);

                        if (this.ActiveLayersControl != null)
                            this.ActiveLayersControl.Finish();

                        var isMyDef = this.isCurrentProjectDefined_And_LocatedOnLegitimateDevice(false, this.NotProjectImportLabel);


                        this.ImportDateTimePickerFrom.Value = new DateTime(1990, 1, 1);
                        this.ImportDateTimePickerTo.Value = DateAndTime.Today;
                        this.ImportFolderTextBox.Text = "";

                        if (!isMyDef)
                        {
                            this.ImportDateGroupBox.Visible = false;
                            this.ImportGroupBox.Visible = false;
                            this.ImportDoButton.Visible = false;
                        }
                        else
                        {
                            this.ImportDateTimePickerFrom.Value = new DateTime(1990, 1, 1);
                            this.ImportDateTimePickerTo.Value = DateAndTime.Today;
                            this.ImportAllDatesCheckBox.Checked = true;
                            this.ImportDateFromLabel.Visible = false;
                            this.ImportDateTimePickerFrom.Visible = false;
                            this.ImportDateToLabel.Visible = false;
                            this.ImportDateTimePickerTo.Visible = false;
                            this.ImportDateGroupBox.Visible = true;
                            this.ImportGroupBox.Visible = true;
                            this.ImportDoButton.Visible = true;
                        }

                        break;
                    }

                case 5:
                    {
                        // "Экспорт данных в проект SherpaClass"
                        //-----------------------------------------------
                        this.TestCorrectSelectTabFromTabControl();
                        this.Wait.Init(this.ExportWait_TextBox, this.ExportTabPage);


                        if (this.ActiveLayersControl != null)
                            this.ActiveLayersControl.Finish();

                        var isMyDef = this.isCurrentProjectDefined_And_LocatedOnLegitimateDevice(true, this.NotProjectExportLabel);

                        this.ExportDateTimePickerFrom.Value = new DateTime(1990, 1, 1);
                        this.ExportDateTimePickerTo.Value = DateAndTime.Today;
                        this.ExportFolderTextBox.Text = "";

                        if (!isMyDef)
                        {
                            this.ExportDateGroupBox.Visible = false;
                            this.ExportGroupBox.Visible = false;
                            this.ExportDoButton.Visible = false;
                        }
                        else
                        {
                            this.ExportDateTimePickerFrom.Value = new DateTime(1990, 1, 1);
                            this.ExportDateTimePickerTo.Value = DateAndTime.Today;
                            this.ExportAllDatesCheckBox.Checked = true;
                            this.ExportDateFromLabel.Visible = false;
                            this.ExportDateTimePickerFrom.Visible = false;
                            this.ExportDateToLabel.Visible = false;
                            this.ExportDateTimePickerTo.Visible = false;
                            this.ExportDateGroupBox.Visible = true;
                            this.ExportGroupBox.Visible = true;
                            this.ExportDoButton.Visible = true;
                        }

                        break;
                    }

                case 6:
                    {
                        // "Экспорт выбранных данных в новые бумажные проекты MapSheets"
                        //-----------------------------------------------
                        this.TestCorrectSelectTabFromTabControl();
                        this.Wait.Init(this.DocumentsWait_TextBox, this.DocumentsTabPage);

                        if (this.ActiveLayersControl != null)
                            this.ActiveLayersControl.Finish();

                        var isMyDef = this.isCurrentProjectDefined_And_LocatedOnLegitimateDevice(true, this.NotDocumentsProjectLabel);

                        if (!isMyDef)
                        {
                            this.DocumentsDateGroupBox.Visible = false;
                            this.DocumentsAuthorsGroupBox.Visible = false;
                            this.DocumentsGroupBox.Visible = false;
                            this.DocumentsDoButton.Visible = false;
                        }
                        else
                        {
                            // set default
                            // current time
                            this.DocumentsDateTimePickerFrom.Value = new DateTime(1990, 1, 1);
                            this.DocumentsDateTimePickerTo.Value = DateAndTime.Today;

                            // all dates
                            this.DocumentsAllDatesCheckBox.Checked = true;
                            this.DocumentsDateFromLabel.Visible = false;
                            this.DocumentsDateTimePickerFrom.Visible = false;
                            this.DocumentsDateToLabel.Visible = false;
                            this.DocumentsDateTimePickerTo.Visible = false;

                            // all anthors
                            this.DocumentsAllAuthorsCheckBox.Checked = true;
                            this.DocumentsAuthorsCheckedListBox.Visible = false;

                            // protocol
                            this.FieldObsDocFormCheckBox_CheckedChanged(null, null);


                            // get & sort authors
                            List<string> authors = new List<string>();
                            foreach (var author in this.MyProject.MyDbLib.Authors)
                                authors.Add(author.Name);
                            authors.Sort();

                            this.DocumentsAuthorsCheckedListBox.Items.Clear();
                            int iI = 0;
                            {
                                int K = authors.Count - 1;
                                for (int iI_To = K, loopTo1 = iI_To; iI <= loopTo1; iI++)
                                    this.DocumentsAuthorsCheckedListBox.Items.Add(authors[iI], true);
                            }


                            this.DocumentsDateGroupBox.Visible = true;
                            this.DocumentsAuthorsGroupBox.Visible = true;
                            this.DocumentsGroupBox.Visible = true;
                            this.DocumentsDoButton.Visible = true;
                        }

                        break;
                    }
                case 7:
                    {
                        // "TEST"
                        //-----------------------------------------------
                        this.CommonTempFolderPathTextBox.Text = this.TmpFolder;

                        // Temp folder             
                        if ((this.tmpMtpFolder.LinkedProject == MtpSherpaFolder.LinkedSherpaClassKind.None))
                        {
                            this.CommonTempFolderLabel.Visible = false;
                            this.CommonTempFolderGroupBox.Visible = true;
                        }
                        else
                        {
                            this.CommonTempFolderLabel.Visible = true;
                            this.CommonTempFolderGroupBox.Visible = false;
                        }
                        break;
                    }
            }
        }

        private void UserExtentCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if ((this.UserExtentCheckBox.Checked))
            {
                this.UserExtentEastTextBox.Text = "";
                this.UserExtentWestTextBox.Text = "";
                this.UserExtentNorthTextBox.Text = "";
                this.UserExtentSouthTextBox.Text = "";
                this.UserExtentGroupBox.Visible = true;
            }
            else
            {
                this.UserExtentGroupBox.Visible = false;
            }
        }


        private void NewProjectFindPathButton_Click(object sender, System.EventArgs e)
        {
            var folderDlg = new System.Windows.Forms.FolderBrowserDialog();
            if ((folderDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK))
            {
                NewProjectPathTextBox.Text = folderDlg.SelectedPath;
            }
        }
    }
}
