using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Security.Policy;

using Sherpa.Data;
using RouteLib;
using RouteLib.UI;
using MapTools;
using DataTransfer;

using OSGeo.GDAL;
using OSGeo.OSR;

namespace SherpaProject
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form1 : System.Windows.Forms.Form
    {

        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            TabControl1 = new TabControl();
            NewProjectTabPage = new TabPage();
            UserExtentGroupBox = new GroupBox();
            Label31 = new Label();
            UserExtentSouthTextBox = new TextBox();
            Label30 = new Label();
            UserExtentNorthTextBox = new TextBox();
            Label27 = new Label();
            UserExtentEastTextBox = new TextBox();
            Label26 = new Label();
            UserExtentWestTextBox = new TextBox();
            UserExtentCheckBox = new CheckBox();
            GroupBox10 = new GroupBox();
            CentralMeridian_TextBox = new TextBox();
            Label28 = new Label();
            BaseDatum_ComboBox = new ComboBox();
            Label21 = new Label();
            CreateNewProjectWait_TextBox = new TextBox();
            GroupBox6 = new GroupBox();
            NewProjectMagneticDeclTextBox = new TextBox();
            CreateNewProjectButton = new Button();
            GroupBox2 = new GroupBox();
            NewProjectMinScaleTextBox = new TextBox();
            Label1 = new Label();
            Label2 = new Label();
            NewProjectMaxScaleTextBox = new TextBox();
            Label4 = new Label();
            Label3 = new Label();
            Label7 = new Label();
            NewProjectNameTextBox = new TextBox();
            NewProjectFindPathButton = new Button();
            Label5 = new Label();
            NewProjectPathTextBox = new TextBox();
            OpenProjectTabPage = new TabPage();
            ChangeUserExtentButton = new Button();
            GroupBox3 = new GroupBox();
            ProjectMagneticDeclTextBox = new TextBox();
            ChangeMagneticDeclButton = new Button();
            Find_Tablet_ProjectButton = new Button();
            OpenProjectWait_TextBox = new TextBox();
            GroupBox4 = new GroupBox();
            ProjectMaxScaleTextBox = new TextBox();
            ProjectMinScaleTextBox = new TextBox();
            ChangeScalesButton = new Button();
            Label13 = new Label();
            Label12 = new Label();
            Label11 = new Label();
            Label10 = new Label();
            Label8 = new Label();
            ProjectTextBox = new TextBox();
            FindProjectButton = new Button();
            Label9 = new Label();
            ProjectPathTextBox = new TextBox();
            RastersTabPage = new TabPage();
            PreViewPanel = new Panel();
            RasterOperationWait_TextBox = new TextBox();
            PreViewCoordPanel = new Panel();
            PreViewXYPanel = new Panel();
            PreViewXYPanel_LatLon_Label = new Label();
            PreViewXYPanel_XY_Label = new Label();
            XY_HDR_Label = new Label();
            PreViewButtonsPanel = new Panel();
            SelectRasterButton = new Button();
            SelectRasterButton_ImageList = new ImageList(components);
            StrongRasterViewButton = new Button();
            StrongRasterViewButton_ImageList = new ImageList(components);
            RasterPointButton = new Button();
            RasterPointButton_ImageList = new ImageList(components);
            RasterMoveButton = new Button();
            RasterMoveButton_ImageList = new ImageList(components);
            RasterAllViewButton = new Button();
            RasterMinusButton = new Button();
            RasterPlusButton = new Button();
            CntrlPanel = new Panel();
            RasterDefVariantsPanel = new Panel();
            RasterBasePanel = new Panel();
            BaseNavPanel = new Panel();
            TreeViewPanel = new Panel();
            RastersTreeView = new TreeView();
            RastersTreeImageList = new ImageList(components);
            BaseNavRightPanel = new Panel();
            BaseNavLeftPanel = new Panel();
            BaseNavBottomPanel = new Panel();
            BazeNavHdrPanel = new Panel();
            ProjectRastersLabel = new Label();
            BaseOpPanel = new Panel();
            RasterDefPanel = new Panel();
            RasterDefCommLabel = new Label();
            RasterDefCommentTextBox = new TextBox();
            RasterDefFileTextBox = new TextBox();
            RasterDefFileLabel = new Label();
            RasterDefHeader0Label = new Label();
            RasterDefTrasparentTextBox = new TextBox();
            RasterDefTrasparentLabel = new Label();
            RasterDefShowCheckBox = new CheckBox();
            RasterDefNameTextBox = new TextBox();
            RasterDefNameLabel = new Label();
            RasterDefHeaderLabel = new Label();
            CopyRasterPanel = new Panel();
            Project2RasterLayersLabel = new Label();
            Project2RasterLayersPathTextBox = new TextBox();
            Project2RasterLayersFindButton = new Button();
            Label29 = new Label();
            Project2RasterLayersComboBox = new ComboBox();
            ImportRasterPanel = new Panel();
            ExternalPriorityCheckBox = new CheckBox();
            NewRasterImportPathTextBox = new TextBox();
            NewRasterImportPathButton = new Button();
            NewRasterImportPathLabel = new Label();
            RasterDefEditPanel = new Panel();
            RasterDefEditCommLabel = new Label();
            RasterDefEditCommentTextBox = new TextBox();
            RasterDefEditFileTextBox = new TextBox();
            RasterDefEditFileLabel = new Label();
            Label15 = new Label();
            RasterDefEditTrasparentTextBox = new TextBox();
            RasterDefEditTrasparentLabel = new Label();
            RasterDefEditShowCheckBox = new CheckBox();
            RasterDefEditNameTextBox = new TextBox();
            RasterDefEditNameLabel = new Label();
            RasterDefEditHeaderLabel = new Label();
            RasterOperationComboBox = new ComboBox();
            RasterOperationLabel = new Label();
            RasterOperationDoButton = new Button();
            LayersTreePanel = new Panel();
            LayersTreePanel_SplitContainer = new SplitContainer();
            baseRastersTreeView_Panel = new Panel();
            baseRastersTreeView = new TreeView();
            baseRasterCommentTextBox_Panel = new Panel();
            baseRasterCommentTextBox = new TextBox();
            workRastersCentral_Panel = new Panel();
            workRasters_Panel = new Panel();
            workRastersCentral_Panel2 = new Panel();
            workRastersCentral_Panel1 = new Panel();
            workRastersBottom_Panel = new Panel();
            workRastersDelete_Button = new Button();
            baseRastersTreeOpenCloseMode_Button = new Button();
            workRastersTop_Panel = new Panel();
            workRastersResetAll_Button = new Button();
            workRastersClearAll_Button = new Button();
            RasterDefType_Panel = new Panel();
            RasterEditTypeComboBox = new ComboBox();
            DbTabPage = new TabPage();
            ReadTaskPointsGroupBox = new GroupBox();
            ExecuteReadTaskPointsOperationButton = new Button();
            ReadTaskPointsLabel = new Label();
            ReadTaskPointsPathTextBox = new TextBox();
            FindReadTaskPointsButton = new Button();
            SyncProjectGroupBox = new GroupBox();
            GroupBox9 = new GroupBox();
            SyncProjectDbCheckBox = new CheckBox();
            SyncProjectScalesCheckBox = new CheckBox();
            SyncProjectRastersCheckBox = new CheckBox();
            SyncProjectMagneticDeclCheckBox = new CheckBox();
            FindSync_Tablet_ProjectButton = new Button();
            ExecuteSyncOperationButton = new Button();
            SyncProjectLabel = new Label();
            SyncProjectPathTextBox = new TextBox();
            FindSyncProjectButton = new Button();
            CopyToTabletGroupBox = new GroupBox();
            ExecuteCopyToTabletOperationButton = new Button();
            Label24 = new Label();
            CopyToTabletMtpTextBox = new TextBox();
            FindCopyToTabletToButton = new Button();
            CopyFromTabletGroupBox = new GroupBox();
            CopyFromTabletCopyRastersCheckBox = new CheckBox();
            Label17 = new Label();
            ExecuteCopyFromTabletOperationButton = new Button();
            CopyFromTabletWinTextBox = new TextBox();
            FindCopyFromTablet_ToButton = new Button();
            Label16 = new Label();
            CopyFromTabletMtpTextBox = new TextBox();
            FindCopyFrom_Tablet_FromButton = new Button();
            ProjectOperationLabel = new Label();
            ProjectOperationComboBox = new ComboBox();
            AddWait_TextBox = new TextBox();
            AddDataGroupBox = new GroupBox();
            GroupBox8 = new GroupBox();
            AddDataAllAuthorsCheckBox = new CheckBox();
            AddDataAuthorsCheckedListBox = new CheckedListBox();
            GroupBox7 = new GroupBox();
            AddDataAllDatesCheckBox = new CheckBox();
            AddDataToLabel = new Label();
            AddDataFromLabel = new Label();
            AddDataDateTimePickerTo = new DateTimePicker();
            AddDataDateTimePickerFrom = new DateTimePicker();
            FindAdd_Tablet_ProjectButton = new Button();
            ExecuteAddOperationButton = new Button();
            Label14 = new Label();
            AddProjectPathTextBox = new TextBox();
            FindAddProjectButton = new Button();
            NotProjectAddLabel = new Label();
            ImportTabPage = new TabPage();
            ImportGroupBox = new GroupBox();
            ImportFullProtocolCheckBox = new CheckBox();
            ImportListNameTextBox = new TextBox();
            Label22 = new Label();
            ImportFolderTextBox = new TextBox();
            Label23 = new Label();
            FindImportFolderButton = new Button();
            ImportDateGroupBox = new GroupBox();
            ImportAllDatesCheckBox = new CheckBox();
            ImportDateToLabel = new Label();
            ImportDateFromLabel = new Label();
            ImportDateTimePickerTo = new DateTimePicker();
            ImportDateTimePickerFrom = new DateTimePicker();
            ImportWait_TextBox = new TextBox();
            ImportDoButton = new Button();
            NotProjectImportLabel = new Label();
            ExportTabPage = new TabPage();
            ExportDateGroupBox = new GroupBox();
            ExportAllDatesCheckBox = new CheckBox();
            ExportDateToLabel = new Label();
            ExportDateFromLabel = new Label();
            ExportDateTimePickerTo = new DateTimePicker();
            ExportDateTimePickerFrom = new DateTimePicker();
            ExportWait_TextBox = new TextBox();
            ExportDoButton = new Button();
            NotProjectExportLabel = new Label();
            ExportGroupBox = new GroupBox();
            FullProtocolCheckBox = new CheckBox();
            ListNameTextBox = new TextBox();
            Label6 = new Label();
            ExportFolderTextBox = new TextBox();
            Label20 = new Label();
            FindExportFolderButton = new Button();
            DocumentsTabPage = new TabPage();
            DocumentsGroupBox = new GroupBox();
            Label18 = new Label();
            DocumentsPrefixTextBox = new TextBox();
            GroupBox5 = new GroupBox();
            FieldObsDataGroupBox = new GroupBox();
            FieldObsDataFullRadioButton = new RadioButton();
            FieldObsDataStandartRadioButton = new RadioButton();
            FieldObsCoordGroupBox = new GroupBox();
            FieldObsCoordGradRadioButton = new RadioButton();
            FieldObsCoordDecimalRadioButton = new RadioButton();
            FieldObsPhotoGroupBox = new GroupBox();
            FieldObsPhoto300RadioButton = new RadioButton();
            FieldObsPhoto100RadioButton = new RadioButton();
            FieldObsPhotoNoRadioButton = new RadioButton();
            SamplesDocFormCheckBox = new CheckBox();
            FieldObsDocFormCheckBox = new CheckBox();
            SplitByAuthorsDocumentsCheckBox = new CheckBox();
            DocumentsFolderTextBox = new TextBox();
            Label19 = new Label();
            FindDocumentsFolderButton = new Button();
            DocumentsWait_TextBox = new TextBox();
            DocumentsDoButton = new Button();
            NotDocumentsProjectLabel = new Label();
            DocumentsAuthorsGroupBox = new GroupBox();
            DocumentsAllAuthorsCheckBox = new CheckBox();
            DocumentsAuthorsCheckedListBox = new CheckedListBox();
            DocumentsDateGroupBox = new GroupBox();
            DocumentsAllDatesCheckBox = new CheckBox();
            DocumentsDateToLabel = new Label();
            DocumentsDateFromLabel = new Label();
            DocumentsDateTimePickerTo = new DateTimePicker();
            DocumentsDateTimePickerFrom = new DateTimePicker();
            TmpFolderTabPage = new TabPage();
            CommonTempFolderLabel = new Label();
            CommonTempFolderGroupBox = new GroupBox();
            CommonTempFolderPathTextBox = new TextBox();
            Label25 = new Label();
            CommonTempFolderFindButton = new Button();
            OpenFileDialog1 = new OpenFileDialog();
            FolderBrowserDialog1 = new FolderBrowserDialog();
            Timer1 = new System.Windows.Forms.Timer(components);
            ToolTip1 = new ToolTip(components);
            TabControl1.SuspendLayout();
            NewProjectTabPage.SuspendLayout();
            UserExtentGroupBox.SuspendLayout();
            GroupBox10.SuspendLayout();
            GroupBox6.SuspendLayout();
            GroupBox2.SuspendLayout();
            OpenProjectTabPage.SuspendLayout();
            GroupBox3.SuspendLayout();
            GroupBox4.SuspendLayout();
            RastersTabPage.SuspendLayout();
            PreViewPanel.SuspendLayout();
            PreViewCoordPanel.SuspendLayout();
            PreViewXYPanel.SuspendLayout();
            PreViewButtonsPanel.SuspendLayout();
            CntrlPanel.SuspendLayout();
            RasterDefVariantsPanel.SuspendLayout();
            RasterBasePanel.SuspendLayout();
            BaseNavPanel.SuspendLayout();
            TreeViewPanel.SuspendLayout();
            BazeNavHdrPanel.SuspendLayout();
            BaseOpPanel.SuspendLayout();
            RasterDefPanel.SuspendLayout();
            CopyRasterPanel.SuspendLayout();
            ImportRasterPanel.SuspendLayout();
            RasterDefEditPanel.SuspendLayout();
            LayersTreePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)LayersTreePanel_SplitContainer).BeginInit();
            LayersTreePanel_SplitContainer.Panel1.SuspendLayout();
            LayersTreePanel_SplitContainer.Panel2.SuspendLayout();
            LayersTreePanel_SplitContainer.SuspendLayout();
            baseRastersTreeView_Panel.SuspendLayout();
            baseRasterCommentTextBox_Panel.SuspendLayout();
            workRastersCentral_Panel.SuspendLayout();
            workRastersBottom_Panel.SuspendLayout();
            workRastersTop_Panel.SuspendLayout();
            RasterDefType_Panel.SuspendLayout();
            DbTabPage.SuspendLayout();
            ReadTaskPointsGroupBox.SuspendLayout();
            SyncProjectGroupBox.SuspendLayout();
            GroupBox9.SuspendLayout();
            CopyToTabletGroupBox.SuspendLayout();
            CopyFromTabletGroupBox.SuspendLayout();
            AddDataGroupBox.SuspendLayout();
            GroupBox8.SuspendLayout();
            GroupBox7.SuspendLayout();
            ImportTabPage.SuspendLayout();
            ImportGroupBox.SuspendLayout();
            ImportDateGroupBox.SuspendLayout();
            ExportTabPage.SuspendLayout();
            ExportDateGroupBox.SuspendLayout();
            ExportGroupBox.SuspendLayout();
            DocumentsTabPage.SuspendLayout();
            DocumentsGroupBox.SuspendLayout();
            GroupBox5.SuspendLayout();
            FieldObsDataGroupBox.SuspendLayout();
            FieldObsCoordGroupBox.SuspendLayout();
            FieldObsPhotoGroupBox.SuspendLayout();
            DocumentsAuthorsGroupBox.SuspendLayout();
            DocumentsDateGroupBox.SuspendLayout();
            TmpFolderTabPage.SuspendLayout();
            CommonTempFolderGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // TabControl1
            // 
            TabControl1.Controls.Add(NewProjectTabPage);
            TabControl1.Controls.Add(OpenProjectTabPage);
            TabControl1.Controls.Add(RastersTabPage);
            TabControl1.Controls.Add(DbTabPage);
            TabControl1.Controls.Add(ImportTabPage);
            TabControl1.Controls.Add(ExportTabPage);
            TabControl1.Controls.Add(DocumentsTabPage);
            TabControl1.Controls.Add(TmpFolderTabPage);
            TabControl1.Dock = DockStyle.Fill;
            TabControl1.Location = new System.Drawing.Point(0, 0);
            TabControl1.Name = "TabControl1";
            TabControl1.SelectedIndex = 0;
            TabControl1.Size = new System.Drawing.Size(1251, 681);
            TabControl1.TabIndex = 0;
            // 
            // NewProjectTabPage
            // 
            NewProjectTabPage.Controls.Add(UserExtentGroupBox);
            NewProjectTabPage.Controls.Add(UserExtentCheckBox);
            NewProjectTabPage.Controls.Add(GroupBox10);
            NewProjectTabPage.Controls.Add(CreateNewProjectWait_TextBox);
            NewProjectTabPage.Controls.Add(GroupBox6);
            NewProjectTabPage.Controls.Add(CreateNewProjectButton);
            NewProjectTabPage.Controls.Add(GroupBox2);
            NewProjectTabPage.Controls.Add(Label7);
            NewProjectTabPage.Controls.Add(NewProjectNameTextBox);
            NewProjectTabPage.Controls.Add(NewProjectFindPathButton);
            NewProjectTabPage.Controls.Add(Label5);
            NewProjectTabPage.Controls.Add(NewProjectPathTextBox);
            NewProjectTabPage.Location = new System.Drawing.Point(4, 22);
            NewProjectTabPage.Name = "NewProjectTabPage";
            NewProjectTabPage.Padding = new Padding(3);
            NewProjectTabPage.Size = new System.Drawing.Size(1243, 655);
            NewProjectTabPage.TabIndex = 0;
            NewProjectTabPage.Text = "Создать новый проект";
            NewProjectTabPage.UseVisualStyleBackColor = true;
            // 
            // UserExtentGroupBox
            // 
            UserExtentGroupBox.Controls.Add(Label31);
            UserExtentGroupBox.Controls.Add(UserExtentSouthTextBox);
            UserExtentGroupBox.Controls.Add(Label30);
            UserExtentGroupBox.Controls.Add(UserExtentNorthTextBox);
            UserExtentGroupBox.Controls.Add(Label27);
            UserExtentGroupBox.Controls.Add(UserExtentEastTextBox);
            UserExtentGroupBox.Controls.Add(Label26);
            UserExtentGroupBox.Controls.Add(UserExtentWestTextBox);
            UserExtentGroupBox.Location = new System.Drawing.Point(590, 149);
            UserExtentGroupBox.Name = "UserExtentGroupBox";
            UserExtentGroupBox.Size = new System.Drawing.Size(219, 129);
            UserExtentGroupBox.TabIndex = 30;
            UserExtentGroupBox.TabStop = false;
            // 
            // Label31
            // 
            Label31.AutoSize = true;
            Label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            Label31.Location = new System.Drawing.Point(100, 107);
            Label31.Name = "Label31";
            Label31.Size = new System.Drawing.Size(15, 13);
            Label31.TabIndex = 7;
            Label31.Text = "S";
            // 
            // UserExtentSouthTextBox
            // 
            UserExtentSouthTextBox.Location = new System.Drawing.Point(87, 84);
            UserExtentSouthTextBox.Name = "UserExtentSouthTextBox";
            UserExtentSouthTextBox.Size = new System.Drawing.Size(51, 20);
            UserExtentSouthTextBox.TabIndex = 6;
            UserExtentSouthTextBox.Text = "188.001";
            // 
            // Label30
            // 
            Label30.AutoSize = true;
            Label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            Label30.Location = new System.Drawing.Point(100, 15);
            Label30.Name = "Label30";
            Label30.Size = new System.Drawing.Size(16, 13);
            Label30.TabIndex = 5;
            Label30.Text = "N";
            // 
            // UserExtentNorthTextBox
            // 
            UserExtentNorthTextBox.Location = new System.Drawing.Point(87, 31);
            UserExtentNorthTextBox.Name = "UserExtentNorthTextBox";
            UserExtentNorthTextBox.Size = new System.Drawing.Size(51, 20);
            UserExtentNorthTextBox.TabIndex = 4;
            UserExtentNorthTextBox.Text = "188.001";
            // 
            // Label27
            // 
            Label27.AutoSize = true;
            Label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            Label27.Location = new System.Drawing.Point(195, 59);
            Label27.Name = "Label27";
            Label27.Size = new System.Drawing.Size(15, 13);
            Label27.TabIndex = 3;
            Label27.Text = "E";
            // 
            // UserExtentEastTextBox
            // 
            UserExtentEastTextBox.Location = new System.Drawing.Point(138, 56);
            UserExtentEastTextBox.Name = "UserExtentEastTextBox";
            UserExtentEastTextBox.Size = new System.Drawing.Size(51, 20);
            UserExtentEastTextBox.TabIndex = 2;
            UserExtentEastTextBox.Text = "188.001";
            // 
            // Label26
            // 
            Label26.AutoSize = true;
            Label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            Label26.Location = new System.Drawing.Point(8, 59);
            Label26.Name = "Label26";
            Label26.Size = new System.Drawing.Size(19, 13);
            Label26.TabIndex = 1;
            Label26.Text = "W";
            // 
            // UserExtentWestTextBox
            // 
            UserExtentWestTextBox.Location = new System.Drawing.Point(32, 56);
            UserExtentWestTextBox.Name = "UserExtentWestTextBox";
            UserExtentWestTextBox.Size = new System.Drawing.Size(51, 20);
            UserExtentWestTextBox.TabIndex = 0;
            UserExtentWestTextBox.Text = "188.001";
            // 
            // UserExtentCheckBox
            // 
            UserExtentCheckBox.AutoSize = true;
            UserExtentCheckBox.Location = new System.Drawing.Point(590, 125);
            UserExtentCheckBox.Name = "UserExtentCheckBox";
            UserExtentCheckBox.Size = new System.Drawing.Size(240, 17);
            UserExtentCheckBox.TabIndex = 29;
            UserExtentCheckBox.Text = "Использовать пользовательский экстент";
            UserExtentCheckBox.UseVisualStyleBackColor = true;
            // 
            // GroupBox10
            // 
            GroupBox10.Controls.Add(CentralMeridian_TextBox);
            GroupBox10.Controls.Add(Label28);
            GroupBox10.Controls.Add(BaseDatum_ComboBox);
            GroupBox10.Controls.Add(Label21);
            GroupBox10.Location = new System.Drawing.Point(21, 114);
            GroupBox10.Name = "GroupBox10";
            GroupBox10.Size = new System.Drawing.Size(546, 100);
            GroupBox10.TabIndex = 28;
            GroupBox10.TabStop = false;
            GroupBox10.Text = "Параметры систем координат проекта";
            // 
            // CentralMeridian_TextBox
            // 
            CentralMeridian_TextBox.Location = new System.Drawing.Point(384, 57);
            CentralMeridian_TextBox.Name = "CentralMeridian_TextBox";
            CentralMeridian_TextBox.Size = new System.Drawing.Size(120, 20);
            CentralMeridian_TextBox.TabIndex = 9;
            // 
            // Label28
            // 
            Label28.AutoSize = true;
            Label28.Location = new System.Drawing.Point(28, 62);
            Label28.Name = "Label28";
            Label28.Size = new System.Drawing.Size(348, 13);
            Label28.TabIndex = 8;
            Label28.Text = "Проекция Гаусс-Крюгера навигационной основы - Central_Meridian:";
            // 
            // BaseDatum_ComboBox
            // 
            BaseDatum_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            BaseDatum_ComboBox.FormattingEnabled = true;
            BaseDatum_ComboBox.Items.AddRange(new object[] { "Pulkovo 1942", "Pulkovo 1995" });
            BaseDatum_ComboBox.Location = new System.Drawing.Point(382, 28);
            BaseDatum_ComboBox.Name = "BaseDatum_ComboBox";
            BaseDatum_ComboBox.Size = new System.Drawing.Size(122, 21);
            BaseDatum_ComboBox.TabIndex = 5;
            // 
            // Label21
            // 
            Label21.AutoSize = true;
            Label21.Location = new System.Drawing.Point(99, 32);
            Label21.Name = "Label21";
            Label21.Size = new System.Drawing.Size(281, 13);
            Label21.TabIndex = 4;
            Label21.Text = "Базовая географическая система координат - Datum:";
            // 
            // CreateNewProjectWait_TextBox
            // 
            CreateNewProjectWait_TextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            CreateNewProjectWait_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            CreateNewProjectWait_TextBox.ForeColor = System.Drawing.Color.Red;
            CreateNewProjectWait_TextBox.Location = new System.Drawing.Point(428, 340);
            CreateNewProjectWait_TextBox.Multiline = true;
            CreateNewProjectWait_TextBox.Name = "CreateNewProjectWait_TextBox";
            CreateNewProjectWait_TextBox.Size = new System.Drawing.Size(325, 50);
            CreateNewProjectWait_TextBox.TabIndex = 27;
            CreateNewProjectWait_TextBox.Text = "      Идет выполнение операции!\r\nЭто может занять некоторое время";
            CreateNewProjectWait_TextBox.Visible = false;
            // 
            // GroupBox6
            // 
            GroupBox6.Controls.Add(NewProjectMagneticDeclTextBox);
            GroupBox6.Location = new System.Drawing.Point(414, 220);
            GroupBox6.Name = "GroupBox6";
            GroupBox6.Size = new System.Drawing.Size(152, 95);
            GroupBox6.TabIndex = 26;
            GroupBox6.TabStop = false;
            GroupBox6.Text = "Магнитное склонение";
            // 
            // NewProjectMagneticDeclTextBox
            // 
            NewProjectMagneticDeclTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            NewProjectMagneticDeclTextBox.Location = new System.Drawing.Point(10, 24);
            NewProjectMagneticDeclTextBox.Name = "NewProjectMagneticDeclTextBox";
            NewProjectMagneticDeclTextBox.Size = new System.Drawing.Size(117, 26);
            NewProjectMagneticDeclTextBox.TabIndex = 12;
            NewProjectMagneticDeclTextBox.Text = "0";
            // 
            // CreateNewProjectButton
            // 
            CreateNewProjectButton.BackColor = System.Drawing.Color.Khaki;
            CreateNewProjectButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            CreateNewProjectButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            CreateNewProjectButton.Location = new System.Drawing.Point(206, 343);
            CreateNewProjectButton.Name = "CreateNewProjectButton";
            CreateNewProjectButton.Size = new System.Drawing.Size(196, 23);
            CreateNewProjectButton.TabIndex = 13;
            CreateNewProjectButton.Text = "Сформировать проект";
            CreateNewProjectButton.UseVisualStyleBackColor = false;
            // 
            // GroupBox2
            // 
            GroupBox2.Controls.Add(NewProjectMinScaleTextBox);
            GroupBox2.Controls.Add(Label1);
            GroupBox2.Controls.Add(Label2);
            GroupBox2.Controls.Add(NewProjectMaxScaleTextBox);
            GroupBox2.Controls.Add(Label4);
            GroupBox2.Controls.Add(Label3);
            GroupBox2.Location = new System.Drawing.Point(21, 220);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new System.Drawing.Size(385, 95);
            GroupBox2.TabIndex = 21;
            GroupBox2.TabStop = false;
            GroupBox2.Text = "Диапазон увеличения/уменьшения при просмотре";
            // 
            // NewProjectMinScaleTextBox
            // 
            NewProjectMinScaleTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            NewProjectMinScaleTextBox.Location = new System.Drawing.Point(210, 21);
            NewProjectMinScaleTextBox.Name = "NewProjectMinScaleTextBox";
            NewProjectMinScaleTextBox.Size = new System.Drawing.Size(157, 26);
            NewProjectMinScaleTextBox.TabIndex = 0;
            NewProjectMinScaleTextBox.Text = "2000000";
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(39, 29);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(134, 13);
            Label1.TabIndex = 1;
            Label1.Text = "Минимальный масштаб  ";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            Label2.Location = new System.Drawing.Point(179, 24);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(30, 20);
            Label2.TabIndex = 2;
            Label2.Text = "1 : ";
            // 
            // NewProjectMaxScaleTextBox
            // 
            NewProjectMaxScaleTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            NewProjectMaxScaleTextBox.Location = new System.Drawing.Point(210, 56);
            NewProjectMaxScaleTextBox.Name = "NewProjectMaxScaleTextBox";
            NewProjectMaxScaleTextBox.Size = new System.Drawing.Size(157, 26);
            NewProjectMaxScaleTextBox.TabIndex = 3;
            NewProjectMaxScaleTextBox.Text = "5000";
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(39, 64);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(140, 13);
            Label4.TabIndex = 4;
            Label4.Text = "Максимальный масштаб  ";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            Label3.Location = new System.Drawing.Point(179, 59);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(30, 20);
            Label3.TabIndex = 5;
            Label3.Text = "1 : ";
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Location = new System.Drawing.Point(18, 39);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(111, 13);
            Label7.TabIndex = 18;
            Label7.Text = "Имя нового проекта";
            // 
            // NewProjectNameTextBox
            // 
            NewProjectNameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            NewProjectNameTextBox.Location = new System.Drawing.Point(189, 31);
            NewProjectNameTextBox.Name = "NewProjectNameTextBox";
            NewProjectNameTextBox.Size = new System.Drawing.Size(590, 26);
            NewProjectNameTextBox.TabIndex = 17;
            // 
            // NewProjectFindPathButton
            // 
            NewProjectFindPathButton.Image = (System.Drawing.Image)resources.GetObject("NewProjectFindPathButton.Image");
            NewProjectFindPathButton.Location = new System.Drawing.Point(785, 68);
            NewProjectFindPathButton.Name = "NewProjectFindPathButton";
            NewProjectFindPathButton.Size = new System.Drawing.Size(24, 29);
            NewProjectFindPathButton.TabIndex = 8;
            ToolTip1.SetToolTip(NewProjectFindPathButton, "Задание расположения папки в которой\r\nбудет образован новый проект");
            NewProjectFindPathButton.UseVisualStyleBackColor = true;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new System.Drawing.Point(18, 76);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(141, 13);
            Label5.TabIndex = 7;
            Label5.Text = "Путь к папке для  проекта";
            // 
            // NewProjectPathTextBox
            // 
            NewProjectPathTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            NewProjectPathTextBox.Location = new System.Drawing.Point(189, 68);
            NewProjectPathTextBox.Name = "NewProjectPathTextBox";
            NewProjectPathTextBox.ReadOnly = true;
            NewProjectPathTextBox.Size = new System.Drawing.Size(590, 26);
            NewProjectPathTextBox.TabIndex = 6;
            // 
            // OpenProjectTabPage
            // 
            OpenProjectTabPage.Controls.Add(ChangeUserExtentButton);
            OpenProjectTabPage.Controls.Add(GroupBox3);
            OpenProjectTabPage.Controls.Add(Find_Tablet_ProjectButton);
            OpenProjectTabPage.Controls.Add(OpenProjectWait_TextBox);
            OpenProjectTabPage.Controls.Add(GroupBox4);
            OpenProjectTabPage.Controls.Add(Label8);
            OpenProjectTabPage.Controls.Add(ProjectTextBox);
            OpenProjectTabPage.Controls.Add(FindProjectButton);
            OpenProjectTabPage.Controls.Add(Label9);
            OpenProjectTabPage.Controls.Add(ProjectPathTextBox);
            OpenProjectTabPage.Location = new System.Drawing.Point(4, 22);
            OpenProjectTabPage.Name = "OpenProjectTabPage";
            OpenProjectTabPage.Padding = new Padding(3);
            OpenProjectTabPage.Size = new System.Drawing.Size(1243, 655);
            OpenProjectTabPage.TabIndex = 1;
            OpenProjectTabPage.Text = "Открыть существующий проект";
            OpenProjectTabPage.UseVisualStyleBackColor = true;
            // 
            // ChangeUserExtentButton
            // 
            ChangeUserExtentButton.BackColor = System.Drawing.Color.Khaki;
            ChangeUserExtentButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ChangeUserExtentButton.Location = new System.Drawing.Point(461, 284);
            ChangeUserExtentButton.Name = "ChangeUserExtentButton";
            ChangeUserExtentButton.Size = new System.Drawing.Size(152, 47);
            ChangeUserExtentButton.TabIndex = 27;
            ChangeUserExtentButton.Text = "Изменить экстент пользователя";
            ChangeUserExtentButton.UseVisualStyleBackColor = false;
            // 
            // GroupBox3
            // 
            GroupBox3.Controls.Add(ProjectMagneticDeclTextBox);
            GroupBox3.Controls.Add(ChangeMagneticDeclButton);
            GroupBox3.Location = new System.Drawing.Point(461, 119);
            GroupBox3.Name = "GroupBox3";
            GroupBox3.Size = new System.Drawing.Size(152, 146);
            GroupBox3.TabIndex = 25;
            GroupBox3.TabStop = false;
            GroupBox3.Text = "Магнитное склонение";
            // 
            // ProjectMagneticDeclTextBox
            // 
            ProjectMagneticDeclTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ProjectMagneticDeclTextBox.Location = new System.Drawing.Point(10, 24);
            ProjectMagneticDeclTextBox.Name = "ProjectMagneticDeclTextBox";
            ProjectMagneticDeclTextBox.Size = new System.Drawing.Size(117, 26);
            ProjectMagneticDeclTextBox.TabIndex = 12;
            // 
            // ChangeMagneticDeclButton
            // 
            ChangeMagneticDeclButton.BackColor = System.Drawing.Color.Khaki;
            ChangeMagneticDeclButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ChangeMagneticDeclButton.Location = new System.Drawing.Point(10, 62);
            ChangeMagneticDeclButton.Name = "ChangeMagneticDeclButton";
            ChangeMagneticDeclButton.Size = new System.Drawing.Size(115, 64);
            ChangeMagneticDeclButton.TabIndex = 13;
            ChangeMagneticDeclButton.Text = "Изменить значение склонения";
            ChangeMagneticDeclButton.UseVisualStyleBackColor = false;
            // 
            // Find_Tablet_ProjectButton
            // 
            Find_Tablet_ProjectButton.Image = (System.Drawing.Image)resources.GetObject("Find_Tablet_ProjectButton.Image");
            Find_Tablet_ProjectButton.Location = new System.Drawing.Point(649, 30);
            Find_Tablet_ProjectButton.Name = "Find_Tablet_ProjectButton";
            Find_Tablet_ProjectButton.Size = new System.Drawing.Size(24, 29);
            Find_Tablet_ProjectButton.TabIndex = 26;
            ToolTip1.SetToolTip(Find_Tablet_ProjectButton, "Поиск проекта на присоединенном Android-устройстве");
            Find_Tablet_ProjectButton.UseVisualStyleBackColor = true;
            // 
            // OpenProjectWait_TextBox
            // 
            OpenProjectWait_TextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            OpenProjectWait_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            OpenProjectWait_TextBox.ForeColor = System.Drawing.Color.Red;
            OpenProjectWait_TextBox.Location = new System.Drawing.Point(27, 281);
            OpenProjectWait_TextBox.Multiline = true;
            OpenProjectWait_TextBox.Name = "OpenProjectWait_TextBox";
            OpenProjectWait_TextBox.Size = new System.Drawing.Size(325, 50);
            OpenProjectWait_TextBox.TabIndex = 25;
            OpenProjectWait_TextBox.Text = "      Идет выполнение операции!\r\nЭто может занять некоторое время";
            OpenProjectWait_TextBox.Visible = false;
            // 
            // GroupBox4
            // 
            GroupBox4.Controls.Add(ProjectMaxScaleTextBox);
            GroupBox4.Controls.Add(ProjectMinScaleTextBox);
            GroupBox4.Controls.Add(ChangeScalesButton);
            GroupBox4.Controls.Add(Label13);
            GroupBox4.Controls.Add(Label12);
            GroupBox4.Controls.Add(Label11);
            GroupBox4.Controls.Add(Label10);
            GroupBox4.Location = new System.Drawing.Point(27, 119);
            GroupBox4.Name = "GroupBox4";
            GroupBox4.Size = new System.Drawing.Size(428, 146);
            GroupBox4.TabIndex = 24;
            GroupBox4.TabStop = false;
            GroupBox4.Text = "Диапазон увеличения/уменьшения при просмотре";
            // 
            // ProjectMaxScaleTextBox
            // 
            ProjectMaxScaleTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ProjectMaxScaleTextBox.Location = new System.Drawing.Point(189, 59);
            ProjectMaxScaleTextBox.Name = "ProjectMaxScaleTextBox";
            ProjectMaxScaleTextBox.Size = new System.Drawing.Size(220, 26);
            ProjectMaxScaleTextBox.TabIndex = 15;
            // 
            // ProjectMinScaleTextBox
            // 
            ProjectMinScaleTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ProjectMinScaleTextBox.Location = new System.Drawing.Point(189, 24);
            ProjectMinScaleTextBox.Name = "ProjectMinScaleTextBox";
            ProjectMinScaleTextBox.Size = new System.Drawing.Size(220, 26);
            ProjectMinScaleTextBox.TabIndex = 12;
            // 
            // ChangeScalesButton
            // 
            ChangeScalesButton.BackColor = System.Drawing.Color.Khaki;
            ChangeScalesButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ChangeScalesButton.Location = new System.Drawing.Point(190, 103);
            ChangeScalesButton.Name = "ChangeScalesButton";
            ChangeScalesButton.Size = new System.Drawing.Size(220, 23);
            ChangeScalesButton.TabIndex = 13;
            ChangeScalesButton.Text = "Изменить масштабы показа";
            ChangeScalesButton.UseVisualStyleBackColor = false;
            // 
            // Label13
            // 
            Label13.AutoSize = true;
            Label13.Location = new System.Drawing.Point(17, 32);
            Label13.Name = "Label13";
            Label13.Size = new System.Drawing.Size(134, 13);
            Label13.TabIndex = 13;
            Label13.Text = "Минимальный масштаб  ";
            // 
            // Label12
            // 
            Label12.AutoSize = true;
            Label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            Label12.Location = new System.Drawing.Point(159, 27);
            Label12.Name = "Label12";
            Label12.Size = new System.Drawing.Size(30, 20);
            Label12.TabIndex = 14;
            Label12.Text = "1 : ";
            // 
            // Label11
            // 
            Label11.AutoSize = true;
            Label11.Location = new System.Drawing.Point(17, 67);
            Label11.Name = "Label11";
            Label11.Size = new System.Drawing.Size(140, 13);
            Label11.TabIndex = 16;
            Label11.Text = "Максимальный масштаб  ";
            // 
            // Label10
            // 
            Label10.AutoSize = true;
            Label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            Label10.Location = new System.Drawing.Point(159, 62);
            Label10.Name = "Label10";
            Label10.Size = new System.Drawing.Size(30, 20);
            Label10.TabIndex = 17;
            Label10.Text = "1 : ";
            // 
            // Label8
            // 
            Label8.AutoSize = true;
            Label8.Location = new System.Drawing.Point(24, 73);
            Label8.Name = "Label8";
            Label8.Size = new System.Drawing.Size(73, 13);
            Label8.TabIndex = 22;
            Label8.Text = "Имя проекта";
            // 
            // ProjectTextBox
            // 
            ProjectTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ProjectTextBox.Location = new System.Drawing.Point(118, 65);
            ProjectTextBox.Name = "ProjectTextBox";
            ProjectTextBox.ReadOnly = true;
            ProjectTextBox.Size = new System.Drawing.Size(495, 26);
            ProjectTextBox.TabIndex = 21;
            // 
            // FindProjectButton
            // 
            FindProjectButton.Image = (System.Drawing.Image)resources.GetObject("FindProjectButton.Image");
            FindProjectButton.Location = new System.Drawing.Point(619, 30);
            FindProjectButton.Name = "FindProjectButton";
            FindProjectButton.Size = new System.Drawing.Size(24, 29);
            FindProjectButton.TabIndex = 20;
            ToolTip1.SetToolTip(FindProjectButton, "Поиск проекта в файловой системе Windows");
            FindProjectButton.UseVisualStyleBackColor = true;
            // 
            // Label9
            // 
            Label9.AutoSize = true;
            Label9.Location = new System.Drawing.Point(24, 38);
            Label9.Name = "Label9";
            Label9.Size = new System.Drawing.Size(83, 13);
            Label9.TabIndex = 19;
            Label9.Text = "Путь к проекту";
            // 
            // ProjectPathTextBox
            // 
            ProjectPathTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ProjectPathTextBox.Location = new System.Drawing.Point(118, 30);
            ProjectPathTextBox.Name = "ProjectPathTextBox";
            ProjectPathTextBox.ReadOnly = true;
            ProjectPathTextBox.Size = new System.Drawing.Size(495, 26);
            ProjectPathTextBox.TabIndex = 18;
            // 
            // RastersTabPage
            // 
            RastersTabPage.Controls.Add(PreViewPanel);
            RastersTabPage.Controls.Add(CntrlPanel);
            RastersTabPage.Location = new System.Drawing.Point(4, 22);
            RastersTabPage.Name = "RastersTabPage";
            RastersTabPage.Size = new System.Drawing.Size(1243, 655);
            RastersTabPage.TabIndex = 2;
            RastersTabPage.Text = "Управление растрами";
            RastersTabPage.UseVisualStyleBackColor = true;
            // 
            // PreViewPanel
            // 
            PreViewPanel.BorderStyle = BorderStyle.Fixed3D;
            PreViewPanel.Controls.Add(RasterOperationWait_TextBox);
            PreViewPanel.Controls.Add(PreViewCoordPanel);
            PreViewPanel.Controls.Add(PreViewButtonsPanel);
            PreViewPanel.Dock = DockStyle.Fill;
            PreViewPanel.Location = new System.Drawing.Point(514, 0);
            PreViewPanel.Name = "PreViewPanel";
            PreViewPanel.Size = new System.Drawing.Size(729, 655);
            PreViewPanel.TabIndex = 8;
            // 
            // RasterOperationWait_TextBox
            // 
            RasterOperationWait_TextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            RasterOperationWait_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            RasterOperationWait_TextBox.ForeColor = System.Drawing.Color.Red;
            RasterOperationWait_TextBox.Location = new System.Drawing.Point(199, 461);
            RasterOperationWait_TextBox.Multiline = true;
            RasterOperationWait_TextBox.Name = "RasterOperationWait_TextBox";
            RasterOperationWait_TextBox.Size = new System.Drawing.Size(325, 50);
            RasterOperationWait_TextBox.TabIndex = 41;
            RasterOperationWait_TextBox.Text = "      Идет выполнение операции!\r\nЭто может занять некоторое время";
            RasterOperationWait_TextBox.Visible = false;
            // 
            // PreViewCoordPanel
            // 
            PreViewCoordPanel.Controls.Add(PreViewXYPanel);
            PreViewCoordPanel.Dock = DockStyle.Bottom;
            PreViewCoordPanel.Location = new System.Drawing.Point(51, 551);
            PreViewCoordPanel.Name = "PreViewCoordPanel";
            PreViewCoordPanel.Size = new System.Drawing.Size(674, 100);
            PreViewCoordPanel.TabIndex = 1;
            // 
            // PreViewXYPanel
            // 
            PreViewXYPanel.Controls.Add(PreViewXYPanel_LatLon_Label);
            PreViewXYPanel.Controls.Add(PreViewXYPanel_XY_Label);
            PreViewXYPanel.Controls.Add(XY_HDR_Label);
            PreViewXYPanel.Location = new System.Drawing.Point(7, 7);
            PreViewXYPanel.Name = "PreViewXYPanel";
            PreViewXYPanel.Size = new System.Drawing.Size(371, 79);
            PreViewXYPanel.TabIndex = 42;
            // 
            // PreViewXYPanel_LatLon_Label
            // 
            PreViewXYPanel_LatLon_Label.AutoSize = true;
            PreViewXYPanel_LatLon_Label.Location = new System.Drawing.Point(52, 46);
            PreViewXYPanel_LatLon_Label.Name = "PreViewXYPanel_LatLon_Label";
            PreViewXYPanel_LatLon_Label.Size = new System.Drawing.Size(158, 13);
            PreViewXYPanel_LatLon_Label.TabIndex = 2;
            PreViewXYPanel_LatLon_Label.Text = "PreViewXYPanel_LatLon_Label";
            // 
            // PreViewXYPanel_XY_Label
            // 
            PreViewXYPanel_XY_Label.AutoSize = true;
            PreViewXYPanel_XY_Label.Location = new System.Drawing.Point(54, 26);
            PreViewXYPanel_XY_Label.Name = "PreViewXYPanel_XY_Label";
            PreViewXYPanel_XY_Label.Size = new System.Drawing.Size(139, 13);
            PreViewXYPanel_XY_Label.TabIndex = 1;
            PreViewXYPanel_XY_Label.Text = "PreViewXYPanel_XY_Label";
            // 
            // XY_HDR_Label
            // 
            XY_HDR_Label.AutoSize = true;
            XY_HDR_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            XY_HDR_Label.Location = new System.Drawing.Point(18, 9);
            XY_HDR_Label.Name = "XY_HDR_Label";
            XY_HDR_Label.Size = new System.Drawing.Size(134, 13);
            XY_HDR_Label.TabIndex = 0;
            XY_HDR_Label.Text = "Текущие координаты";
            // 
            // PreViewButtonsPanel
            // 
            PreViewButtonsPanel.Controls.Add(SelectRasterButton);
            PreViewButtonsPanel.Controls.Add(StrongRasterViewButton);
            PreViewButtonsPanel.Controls.Add(RasterPointButton);
            PreViewButtonsPanel.Controls.Add(RasterMoveButton);
            PreViewButtonsPanel.Controls.Add(RasterAllViewButton);
            PreViewButtonsPanel.Controls.Add(RasterMinusButton);
            PreViewButtonsPanel.Controls.Add(RasterPlusButton);
            PreViewButtonsPanel.Dock = DockStyle.Left;
            PreViewButtonsPanel.Location = new System.Drawing.Point(0, 0);
            PreViewButtonsPanel.Name = "PreViewButtonsPanel";
            PreViewButtonsPanel.Size = new System.Drawing.Size(51, 651);
            PreViewButtonsPanel.TabIndex = 0;
            // 
            // SelectRasterButton
            // 
            SelectRasterButton.ImageIndex = 0;
            SelectRasterButton.ImageList = SelectRasterButton_ImageList;
            SelectRasterButton.Location = new System.Drawing.Point(6, 268);
            SelectRasterButton.Name = "SelectRasterButton";
            SelectRasterButton.Size = new System.Drawing.Size(38, 38);
            SelectRasterButton.TabIndex = 8;
            SelectRasterButton.UseVisualStyleBackColor = true;
            // 
            // SelectRasterButton_ImageList
            // 
            SelectRasterButton_ImageList.ImageStream = (ImageListStreamer)resources.GetObject("SelectRasterButton_ImageList.ImageStream");
            FillBlankImages(SelectRasterButton_ImageList, 2);
            SelectRasterButton_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            SelectRasterButton_ImageList.Images.SetKeyName(0, "selectRaster_0.bmp");
            SelectRasterButton_ImageList.Images.SetKeyName(1, "selectRaster_1.bmp");
            // 
            // StrongRasterViewButton
            // 
            StrongRasterViewButton.ImageIndex = 0;
            StrongRasterViewButton.ImageList = StrongRasterViewButton_ImageList;
            StrongRasterViewButton.Location = new System.Drawing.Point(7, 328);
            StrongRasterViewButton.Name = "StrongRasterViewButton";
            StrongRasterViewButton.Size = new System.Drawing.Size(38, 38);
            StrongRasterViewButton.TabIndex = 7;
            StrongRasterViewButton.UseVisualStyleBackColor = true;
            // 
            // StrongRasterViewButton_ImageList
            // 
            StrongRasterViewButton_ImageList.ImageStream = (ImageListStreamer)resources.GetObject("StrongRasterViewButton_ImageList.ImageStream");
            FillBlankImages(StrongRasterViewButton_ImageList, 2);
            StrongRasterViewButton_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            StrongRasterViewButton_ImageList.Images.SetKeyName(0, "drawings_0.bmp");
            StrongRasterViewButton_ImageList.Images.SetKeyName(1, "drawings (31).bmp");
            // 
            // RasterPointButton
            // 
            RasterPointButton.ImageIndex = 0;
            RasterPointButton.ImageList = RasterPointButton_ImageList;
            RasterPointButton.Location = new System.Drawing.Point(7, 220);
            RasterPointButton.Name = "RasterPointButton";
            RasterPointButton.Size = new System.Drawing.Size(38, 38);
            RasterPointButton.TabIndex = 4;
            RasterPointButton.UseVisualStyleBackColor = true;
            // 
            // RasterPointButton_ImageList
            // 
            RasterPointButton_ImageList.ImageStream = (ImageListStreamer)resources.GetObject("RasterPointButton_ImageList.ImageStream");
            FillBlankImages(RasterPointButton_ImageList, 2);
            RasterPointButton_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            RasterPointButton_ImageList.Images.SetKeyName(0, "Point_0.bmp");
            RasterPointButton_ImageList.Images.SetKeyName(1, "Point_1.bmp");
            // 
            // RasterMoveButton
            // 
            RasterMoveButton.ImageIndex = 0;
            RasterMoveButton.ImageList = RasterMoveButton_ImageList;
            RasterMoveButton.Location = new System.Drawing.Point(7, 170);
            RasterMoveButton.Name = "RasterMoveButton";
            RasterMoveButton.Size = new System.Drawing.Size(38, 38);
            RasterMoveButton.TabIndex = 3;
            RasterMoveButton.UseVisualStyleBackColor = true;
            // 
            // RasterMoveButton_ImageList
            // 
            RasterMoveButton_ImageList.ImageStream = (ImageListStreamer)resources.GetObject("RasterMoveButton_ImageList.ImageStream");
            FillBlankImages(RasterMoveButton_ImageList, 2);
            RasterMoveButton_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            RasterMoveButton_ImageList.Images.SetKeyName(0, "move _0.bmp");
            RasterMoveButton_ImageList.Images.SetKeyName(1, "move_1.bmp");
            // 
            // RasterAllViewButton
            // 
            RasterAllViewButton.Image = (System.Drawing.Image)resources.GetObject("RasterAllViewButton.Image");
            RasterAllViewButton.Location = new System.Drawing.Point(7, 104);
            RasterAllViewButton.Name = "RasterAllViewButton";
            RasterAllViewButton.Size = new System.Drawing.Size(38, 38);
            RasterAllViewButton.TabIndex = 2;
            RasterAllViewButton.UseVisualStyleBackColor = false;
            // 
            // RasterMinusButton
            // 
            RasterMinusButton.Image = (System.Drawing.Image)resources.GetObject("RasterMinusButton.Image");
            RasterMinusButton.Location = new System.Drawing.Point(7, 63);
            RasterMinusButton.Name = "RasterMinusButton";
            RasterMinusButton.Size = new System.Drawing.Size(38, 38);
            RasterMinusButton.TabIndex = 1;
            RasterMinusButton.UseVisualStyleBackColor = true;
            // 
            // RasterPlusButton
            // 
            RasterPlusButton.Image = (System.Drawing.Image)resources.GetObject("RasterPlusButton.Image");
            RasterPlusButton.Location = new System.Drawing.Point(7, 23);
            RasterPlusButton.Name = "RasterPlusButton";
            RasterPlusButton.Size = new System.Drawing.Size(38, 38);
            RasterPlusButton.TabIndex = 0;
            RasterPlusButton.UseVisualStyleBackColor = true;
            // 
            // CntrlPanel
            // 
            CntrlPanel.BorderStyle = BorderStyle.Fixed3D;
            CntrlPanel.Controls.Add(RasterDefVariantsPanel);
            CntrlPanel.Controls.Add(RasterDefType_Panel);
            CntrlPanel.Dock = DockStyle.Left;
            CntrlPanel.Location = new System.Drawing.Point(0, 0);
            CntrlPanel.Name = "CntrlPanel";
            CntrlPanel.Size = new System.Drawing.Size(514, 655);
            CntrlPanel.TabIndex = 7;
            // 
            // RasterDefVariantsPanel
            // 
            RasterDefVariantsPanel.Controls.Add(RasterBasePanel);
            RasterDefVariantsPanel.Controls.Add(LayersTreePanel);
            RasterDefVariantsPanel.Dock = DockStyle.Fill;
            RasterDefVariantsPanel.Location = new System.Drawing.Point(0, 61);
            RasterDefVariantsPanel.Name = "RasterDefVariantsPanel";
            RasterDefVariantsPanel.Size = new System.Drawing.Size(510, 590);
            RasterDefVariantsPanel.TabIndex = 4;
            // 
            // RasterBasePanel
            // 
            RasterBasePanel.Controls.Add(BaseNavPanel);
            RasterBasePanel.Controls.Add(BaseOpPanel);
            RasterBasePanel.Dock = DockStyle.Fill;
            RasterBasePanel.Location = new System.Drawing.Point(0, 0);
            RasterBasePanel.Name = "RasterBasePanel";
            RasterBasePanel.Size = new System.Drawing.Size(510, 590);
            RasterBasePanel.TabIndex = 2;
            RasterBasePanel.Visible = false;
            // 
            // BaseNavPanel
            // 
            BaseNavPanel.Controls.Add(TreeViewPanel);
            BaseNavPanel.Controls.Add(BaseNavRightPanel);
            BaseNavPanel.Controls.Add(BaseNavLeftPanel);
            BaseNavPanel.Controls.Add(BaseNavBottomPanel);
            BaseNavPanel.Controls.Add(BazeNavHdrPanel);
            BaseNavPanel.Dock = DockStyle.Fill;
            BaseNavPanel.Location = new System.Drawing.Point(0, 0);
            BaseNavPanel.Name = "BaseNavPanel";
            BaseNavPanel.Size = new System.Drawing.Size(510, 164);
            BaseNavPanel.TabIndex = 45;
            // 
            // TreeViewPanel
            // 
            TreeViewPanel.BorderStyle = BorderStyle.FixedSingle;
            TreeViewPanel.Controls.Add(RastersTreeView);
            TreeViewPanel.Dock = DockStyle.Fill;
            TreeViewPanel.Location = new System.Drawing.Point(11, 31);
            TreeViewPanel.Name = "TreeViewPanel";
            TreeViewPanel.Size = new System.Drawing.Size(488, 123);
            TreeViewPanel.TabIndex = 4;
            // 
            // RastersTreeView
            // 
            RastersTreeView.Dock = DockStyle.Fill;
            RastersTreeView.ImageIndex = 0;
            RastersTreeView.ImageList = RastersTreeImageList;
            RastersTreeView.LabelEdit = true;
            RastersTreeView.Location = new System.Drawing.Point(0, 0);
            RastersTreeView.Name = "RastersTreeView";
            RastersTreeView.SelectedImageIndex = 0;
            RastersTreeView.Size = new System.Drawing.Size(486, 121);
            RastersTreeView.TabIndex = 0;
            // 
            // RastersTreeImageList
            // 
            RastersTreeImageList.ImageStream = (ImageListStreamer)resources.GetObject("RastersTreeImageList.ImageStream");
            FillBlankImages(RastersTreeImageList, 4);
            RastersTreeImageList.TransparentColor = System.Drawing.Color.Transparent;
            RastersTreeImageList.Images.SetKeyName(0, "GoLtrHS.bmp");
            RastersTreeImageList.Images.SetKeyName(1, "openHS.bmp");
            // 
            // BaseNavRightPanel
            // 
            BaseNavRightPanel.Dock = DockStyle.Right;
            BaseNavRightPanel.Location = new System.Drawing.Point(499, 31);
            BaseNavRightPanel.Name = "BaseNavRightPanel";
            BaseNavRightPanel.Size = new System.Drawing.Size(11, 123);
            BaseNavRightPanel.TabIndex = 3;
            // 
            // BaseNavLeftPanel
            // 
            BaseNavLeftPanel.Dock = DockStyle.Left;
            BaseNavLeftPanel.Location = new System.Drawing.Point(0, 31);
            BaseNavLeftPanel.Name = "BaseNavLeftPanel";
            BaseNavLeftPanel.Size = new System.Drawing.Size(11, 123);
            BaseNavLeftPanel.TabIndex = 2;
            // 
            // BaseNavBottomPanel
            // 
            BaseNavBottomPanel.Dock = DockStyle.Bottom;
            BaseNavBottomPanel.Location = new System.Drawing.Point(0, 154);
            BaseNavBottomPanel.Name = "BaseNavBottomPanel";
            BaseNavBottomPanel.Size = new System.Drawing.Size(510, 10);
            BaseNavBottomPanel.TabIndex = 1;
            // 
            // BazeNavHdrPanel
            // 
            BazeNavHdrPanel.Controls.Add(ProjectRastersLabel);
            BazeNavHdrPanel.Dock = DockStyle.Top;
            BazeNavHdrPanel.Location = new System.Drawing.Point(0, 0);
            BazeNavHdrPanel.Name = "BazeNavHdrPanel";
            BazeNavHdrPanel.Size = new System.Drawing.Size(510, 31);
            BazeNavHdrPanel.TabIndex = 0;
            // 
            // ProjectRastersLabel
            // 
            ProjectRastersLabel.AutoSize = true;
            ProjectRastersLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 204);
            ProjectRastersLabel.Location = new System.Drawing.Point(10, 9);
            ProjectRastersLabel.Name = "ProjectRastersLabel";
            ProjectRastersLabel.Size = new System.Drawing.Size(197, 13);
            ProjectRastersLabel.TabIndex = 43;
            ProjectRastersLabel.Text = "Навигационная основа проекта";
            // 
            // BaseOpPanel
            // 
            BaseOpPanel.Controls.Add(RasterDefPanel);
            BaseOpPanel.Controls.Add(CopyRasterPanel);
            BaseOpPanel.Controls.Add(ImportRasterPanel);
            BaseOpPanel.Controls.Add(RasterDefEditPanel);
            BaseOpPanel.Controls.Add(RasterOperationComboBox);
            BaseOpPanel.Controls.Add(RasterOperationLabel);
            BaseOpPanel.Controls.Add(RasterOperationDoButton);
            BaseOpPanel.Dock = DockStyle.Bottom;
            BaseOpPanel.Location = new System.Drawing.Point(0, 164);
            BaseOpPanel.Name = "BaseOpPanel";
            BaseOpPanel.Size = new System.Drawing.Size(510, 426);
            BaseOpPanel.TabIndex = 44;
            // 
            // RasterDefPanel
            // 
            RasterDefPanel.BorderStyle = BorderStyle.FixedSingle;
            RasterDefPanel.Controls.Add(RasterDefCommLabel);
            RasterDefPanel.Controls.Add(RasterDefCommentTextBox);
            RasterDefPanel.Controls.Add(RasterDefFileTextBox);
            RasterDefPanel.Controls.Add(RasterDefFileLabel);
            RasterDefPanel.Controls.Add(RasterDefHeader0Label);
            RasterDefPanel.Controls.Add(RasterDefTrasparentTextBox);
            RasterDefPanel.Controls.Add(RasterDefTrasparentLabel);
            RasterDefPanel.Controls.Add(RasterDefShowCheckBox);
            RasterDefPanel.Controls.Add(RasterDefNameTextBox);
            RasterDefPanel.Controls.Add(RasterDefNameLabel);
            RasterDefPanel.Controls.Add(RasterDefHeaderLabel);
            RasterDefPanel.Location = new System.Drawing.Point(19, 6);
            RasterDefPanel.Name = "RasterDefPanel";
            RasterDefPanel.Size = new System.Drawing.Size(463, 195);
            RasterDefPanel.TabIndex = 44;
            // 
            // RasterDefCommLabel
            // 
            RasterDefCommLabel.AutoSize = true;
            RasterDefCommLabel.Location = new System.Drawing.Point(15, 147);
            RasterDefCommLabel.Name = "RasterDefCommLabel";
            RasterDefCommLabel.Size = new System.Drawing.Size(36, 13);
            RasterDefCommLabel.TabIndex = 65;
            RasterDefCommLabel.Text = "Comm";
            // 
            // RasterDefCommentTextBox
            // 
            RasterDefCommentTextBox.Location = new System.Drawing.Point(63, 131);
            RasterDefCommentTextBox.Multiline = true;
            RasterDefCommentTextBox.Name = "RasterDefCommentTextBox";
            RasterDefCommentTextBox.ReadOnly = true;
            RasterDefCommentTextBox.Size = new System.Drawing.Size(384, 49);
            RasterDefCommentTextBox.TabIndex = 64;
            // 
            // RasterDefFileTextBox
            // 
            RasterDefFileTextBox.Location = new System.Drawing.Point(63, 101);
            RasterDefFileTextBox.Name = "RasterDefFileTextBox";
            RasterDefFileTextBox.ReadOnly = true;
            RasterDefFileTextBox.Size = new System.Drawing.Size(384, 20);
            RasterDefFileTextBox.TabIndex = 59;
            // 
            // RasterDefFileLabel
            // 
            RasterDefFileLabel.AutoSize = true;
            RasterDefFileLabel.Location = new System.Drawing.Point(14, 101);
            RasterDefFileLabel.Name = "RasterDefFileLabel";
            RasterDefFileLabel.Size = new System.Drawing.Size(36, 13);
            RasterDefFileLabel.TabIndex = 58;
            RasterDefFileLabel.Text = "Файл";
            // 
            // RasterDefHeader0Label
            // 
            RasterDefHeader0Label.AutoSize = true;
            RasterDefHeader0Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            RasterDefHeader0Label.ForeColor = System.Drawing.SystemColors.HotTrack;
            RasterDefHeader0Label.Location = new System.Drawing.Point(9, 11);
            RasterDefHeader0Label.Name = "RasterDefHeader0Label";
            RasterDefHeader0Label.Size = new System.Drawing.Size(113, 13);
            RasterDefHeader0Label.TabIndex = 57;
            RasterDefHeader0Label.Text = "Текущий элемент";
            // 
            // RasterDefTrasparentTextBox
            // 
            RasterDefTrasparentTextBox.Location = new System.Drawing.Point(386, 72);
            RasterDefTrasparentTextBox.Name = "RasterDefTrasparentTextBox";
            RasterDefTrasparentTextBox.ReadOnly = true;
            RasterDefTrasparentTextBox.Size = new System.Drawing.Size(58, 20);
            RasterDefTrasparentTextBox.TabIndex = 49;
            // 
            // RasterDefTrasparentLabel
            // 
            RasterDefTrasparentLabel.AutoSize = true;
            RasterDefTrasparentLabel.Location = new System.Drawing.Point(251, 76);
            RasterDefTrasparentLabel.Name = "RasterDefTrasparentLabel";
            RasterDefTrasparentLabel.Size = new System.Drawing.Size(135, 13);
            RasterDefTrasparentLabel.TabIndex = 48;
            RasterDefTrasparentLabel.Text = "Прозрачность группы (%)";
            ToolTip1.SetToolTip(RasterDefTrasparentLabel, "Степень прозрачности в процентах (от 0 до 100)");
            // 
            // RasterDefShowCheckBox
            // 
            RasterDefShowCheckBox.AutoCheck = false;
            RasterDefShowCheckBox.AutoSize = true;
            RasterDefShowCheckBox.Location = new System.Drawing.Point(19, 75);
            RasterDefShowCheckBox.Name = "RasterDefShowCheckBox";
            RasterDefShowCheckBox.Size = new System.Drawing.Size(151, 17);
            RasterDefShowCheckBox.TabIndex = 47;
            RasterDefShowCheckBox.Text = "Флаг видимости группы";
            RasterDefShowCheckBox.TextAlign = System.Drawing.ContentAlignment.TopRight;
            ToolTip1.SetToolTip(RasterDefShowCheckBox, "При сброшенном флаге видимости элемент навигационной основы не показывается");
            RasterDefShowCheckBox.UseVisualStyleBackColor = true;
            // 
            // RasterDefNameTextBox
            // 
            RasterDefNameTextBox.Location = new System.Drawing.Point(63, 37);
            RasterDefNameTextBox.Name = "RasterDefNameTextBox";
            RasterDefNameTextBox.ReadOnly = true;
            RasterDefNameTextBox.Size = new System.Drawing.Size(384, 20);
            RasterDefNameTextBox.TabIndex = 46;
            // 
            // RasterDefNameLabel
            // 
            RasterDefNameLabel.AutoSize = true;
            RasterDefNameLabel.Location = new System.Drawing.Point(14, 37);
            RasterDefNameLabel.Name = "RasterDefNameLabel";
            RasterDefNameLabel.Size = new System.Drawing.Size(29, 13);
            RasterDefNameLabel.TabIndex = 45;
            RasterDefNameLabel.Text = "Имя";
            // 
            // RasterDefHeaderLabel
            // 
            RasterDefHeaderLabel.AutoSize = true;
            RasterDefHeaderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 204);
            RasterDefHeaderLabel.Location = new System.Drawing.Point(136, 11);
            RasterDefHeaderLabel.Name = "RasterDefHeaderLabel";
            RasterDefHeaderLabel.Size = new System.Drawing.Size(143, 13);
            RasterDefHeaderLabel.TabIndex = 44;
            RasterDefHeaderLabel.Text = "Свойства слоя/группы";
            // 
            // CopyRasterPanel
            // 
            CopyRasterPanel.Controls.Add(Project2RasterLayersLabel);
            CopyRasterPanel.Controls.Add(Project2RasterLayersPathTextBox);
            CopyRasterPanel.Controls.Add(Project2RasterLayersFindButton);
            CopyRasterPanel.Controls.Add(Label29);
            CopyRasterPanel.Controls.Add(Project2RasterLayersComboBox);
            CopyRasterPanel.Location = new System.Drawing.Point(17, 280);
            CopyRasterPanel.Name = "CopyRasterPanel";
            CopyRasterPanel.Size = new System.Drawing.Size(463, 130);
            CopyRasterPanel.TabIndex = 3;
            // 
            // Project2RasterLayersLabel
            // 
            Project2RasterLayersLabel.AutoSize = true;
            Project2RasterLayersLabel.ForeColor = System.Drawing.Color.SteelBlue;
            Project2RasterLayersLabel.Location = new System.Drawing.Point(16, 70);
            Project2RasterLayersLabel.Name = "Project2RasterLayersLabel";
            Project2RasterLayersLabel.Size = new System.Drawing.Size(226, 13);
            Project2RasterLayersLabel.TabIndex = 44;
            Project2RasterLayersLabel.Text = "Выбрать растровый слой для копирования";
            // 
            // Project2RasterLayersPathTextBox
            // 
            Project2RasterLayersPathTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            Project2RasterLayersPathTextBox.Location = new System.Drawing.Point(16, 30);
            Project2RasterLayersPathTextBox.Name = "Project2RasterLayersPathTextBox";
            Project2RasterLayersPathTextBox.ReadOnly = true;
            Project2RasterLayersPathTextBox.Size = new System.Drawing.Size(384, 26);
            Project2RasterLayersPathTextBox.TabIndex = 29;
            // 
            // Project2RasterLayersFindButton
            // 
            Project2RasterLayersFindButton.Image = (System.Drawing.Image)resources.GetObject("Project2RasterLayersFindButton.Image");
            Project2RasterLayersFindButton.Location = new System.Drawing.Point(406, 27);
            Project2RasterLayersFindButton.Name = "Project2RasterLayersFindButton";
            Project2RasterLayersFindButton.Size = new System.Drawing.Size(24, 29);
            Project2RasterLayersFindButton.TabIndex = 31;
            Project2RasterLayersFindButton.UseVisualStyleBackColor = true;
            // 
            // Label29
            // 
            Label29.AutoSize = true;
            Label29.ForeColor = System.Drawing.Color.SteelBlue;
            Label29.Location = new System.Drawing.Point(16, 14);
            Label29.Name = "Label29";
            Label29.Size = new System.Drawing.Size(173, 13);
            Label29.TabIndex = 32;
            Label29.Text = "Путь к проекту для копирования";
            // 
            // Project2RasterLayersComboBox
            // 
            Project2RasterLayersComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            Project2RasterLayersComboBox.FormattingEnabled = true;
            Project2RasterLayersComboBox.Items.AddRange(new object[] { "  1", "  2", "  4", "16" });
            Project2RasterLayersComboBox.Location = new System.Drawing.Point(16, 92);
            Project2RasterLayersComboBox.Name = "Project2RasterLayersComboBox";
            Project2RasterLayersComboBox.Size = new System.Drawing.Size(384, 21);
            Project2RasterLayersComboBox.TabIndex = 34;
            // 
            // ImportRasterPanel
            // 
            ImportRasterPanel.Controls.Add(ExternalPriorityCheckBox);
            ImportRasterPanel.Controls.Add(NewRasterImportPathTextBox);
            ImportRasterPanel.Controls.Add(NewRasterImportPathButton);
            ImportRasterPanel.Controls.Add(NewRasterImportPathLabel);
            ImportRasterPanel.Location = new System.Drawing.Point(17, 280);
            ImportRasterPanel.Name = "ImportRasterPanel";
            ImportRasterPanel.Size = new System.Drawing.Size(463, 130);
            ImportRasterPanel.TabIndex = 1;
            // 
            // ExternalPriorityCheckBox
            // 
            ExternalPriorityCheckBox.AutoSize = true;
            ExternalPriorityCheckBox.ForeColor = System.Drawing.Color.SteelBlue;
            ExternalPriorityCheckBox.Location = new System.Drawing.Point(16, 67);
            ExternalPriorityCheckBox.Name = "ExternalPriorityCheckBox";
            ExternalPriorityCheckBox.Size = new System.Drawing.Size(233, 17);
            ExternalPriorityCheckBox.TabIndex = 45;
            ExternalPriorityCheckBox.Text = "Приоритет внешней геопривязки растра";
            ExternalPriorityCheckBox.UseVisualStyleBackColor = true;
            // 
            // NewRasterImportPathTextBox
            // 
            NewRasterImportPathTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            NewRasterImportPathTextBox.Location = new System.Drawing.Point(16, 31);
            NewRasterImportPathTextBox.Name = "NewRasterImportPathTextBox";
            NewRasterImportPathTextBox.ReadOnly = true;
            NewRasterImportPathTextBox.Size = new System.Drawing.Size(384, 26);
            NewRasterImportPathTextBox.TabIndex = 29;
            // 
            // NewRasterImportPathButton
            // 
            NewRasterImportPathButton.Image = (System.Drawing.Image)resources.GetObject("NewRasterImportPathButton.Image");
            NewRasterImportPathButton.Location = new System.Drawing.Point(406, 28);
            NewRasterImportPathButton.Name = "NewRasterImportPathButton";
            NewRasterImportPathButton.Size = new System.Drawing.Size(24, 29);
            NewRasterImportPathButton.TabIndex = 31;
            NewRasterImportPathButton.UseVisualStyleBackColor = true;
            // 
            // NewRasterImportPathLabel
            // 
            NewRasterImportPathLabel.AutoSize = true;
            NewRasterImportPathLabel.ForeColor = System.Drawing.Color.SteelBlue;
            NewRasterImportPathLabel.Location = new System.Drawing.Point(16, 15);
            NewRasterImportPathLabel.Name = "NewRasterImportPathLabel";
            NewRasterImportPathLabel.Size = new System.Drawing.Size(153, 13);
            NewRasterImportPathLabel.TabIndex = 32;
            NewRasterImportPathLabel.Text = "Путь к импортируему растру";
            // 
            // RasterDefEditPanel
            // 
            RasterDefEditPanel.BorderStyle = BorderStyle.FixedSingle;
            RasterDefEditPanel.Controls.Add(RasterDefEditCommLabel);
            RasterDefEditPanel.Controls.Add(RasterDefEditCommentTextBox);
            RasterDefEditPanel.Controls.Add(RasterDefEditFileTextBox);
            RasterDefEditPanel.Controls.Add(RasterDefEditFileLabel);
            RasterDefEditPanel.Controls.Add(Label15);
            RasterDefEditPanel.Controls.Add(RasterDefEditTrasparentTextBox);
            RasterDefEditPanel.Controls.Add(RasterDefEditTrasparentLabel);
            RasterDefEditPanel.Controls.Add(RasterDefEditShowCheckBox);
            RasterDefEditPanel.Controls.Add(RasterDefEditNameTextBox);
            RasterDefEditPanel.Controls.Add(RasterDefEditNameLabel);
            RasterDefEditPanel.Controls.Add(RasterDefEditHeaderLabel);
            RasterDefEditPanel.Location = new System.Drawing.Point(19, 6);
            RasterDefEditPanel.Name = "RasterDefEditPanel";
            RasterDefEditPanel.Size = new System.Drawing.Size(463, 195);
            RasterDefEditPanel.TabIndex = 45;
            // 
            // RasterDefEditCommLabel
            // 
            RasterDefEditCommLabel.AutoSize = true;
            RasterDefEditCommLabel.Location = new System.Drawing.Point(17, 147);
            RasterDefEditCommLabel.Name = "RasterDefEditCommLabel";
            RasterDefEditCommLabel.Size = new System.Drawing.Size(36, 13);
            RasterDefEditCommLabel.TabIndex = 63;
            RasterDefEditCommLabel.Text = "Comm";
            // 
            // RasterDefEditCommentTextBox
            // 
            RasterDefEditCommentTextBox.Location = new System.Drawing.Point(63, 131);
            RasterDefEditCommentTextBox.Multiline = true;
            RasterDefEditCommentTextBox.Name = "RasterDefEditCommentTextBox";
            RasterDefEditCommentTextBox.Size = new System.Drawing.Size(384, 49);
            RasterDefEditCommentTextBox.TabIndex = 62;
            // 
            // RasterDefEditFileTextBox
            // 
            RasterDefEditFileTextBox.Location = new System.Drawing.Point(63, 101);
            RasterDefEditFileTextBox.Name = "RasterDefEditFileTextBox";
            RasterDefEditFileTextBox.Size = new System.Drawing.Size(384, 20);
            RasterDefEditFileTextBox.TabIndex = 61;
            // 
            // RasterDefEditFileLabel
            // 
            RasterDefEditFileLabel.AutoSize = true;
            RasterDefEditFileLabel.Location = new System.Drawing.Point(14, 101);
            RasterDefEditFileLabel.Name = "RasterDefEditFileLabel";
            RasterDefEditFileLabel.Size = new System.Drawing.Size(36, 13);
            RasterDefEditFileLabel.TabIndex = 60;
            RasterDefEditFileLabel.Text = "Файл";
            // 
            // Label15
            // 
            Label15.AutoSize = true;
            Label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            Label15.ForeColor = System.Drawing.SystemColors.HotTrack;
            Label15.Location = new System.Drawing.Point(6, 11);
            Label15.Name = "Label15";
            Label15.Size = new System.Drawing.Size(155, 13);
            Label15.TabIndex = 58;
            Label15.Text = "Редактируемый элемент";
            // 
            // RasterDefEditTrasparentTextBox
            // 
            RasterDefEditTrasparentTextBox.Location = new System.Drawing.Point(386, 72);
            RasterDefEditTrasparentTextBox.Name = "RasterDefEditTrasparentTextBox";
            RasterDefEditTrasparentTextBox.Size = new System.Drawing.Size(58, 20);
            RasterDefEditTrasparentTextBox.TabIndex = 49;
            // 
            // RasterDefEditTrasparentLabel
            // 
            RasterDefEditTrasparentLabel.AutoSize = true;
            RasterDefEditTrasparentLabel.Location = new System.Drawing.Point(251, 76);
            RasterDefEditTrasparentLabel.Name = "RasterDefEditTrasparentLabel";
            RasterDefEditTrasparentLabel.Size = new System.Drawing.Size(135, 13);
            RasterDefEditTrasparentLabel.TabIndex = 48;
            RasterDefEditTrasparentLabel.Text = "Прозрачность группы (%)";
            ToolTip1.SetToolTip(RasterDefEditTrasparentLabel, "Степень прозрачности в процентах (от 0 до 100)");
            // 
            // RasterDefEditShowCheckBox
            // 
            RasterDefEditShowCheckBox.AutoSize = true;
            RasterDefEditShowCheckBox.Location = new System.Drawing.Point(19, 75);
            RasterDefEditShowCheckBox.Name = "RasterDefEditShowCheckBox";
            RasterDefEditShowCheckBox.Size = new System.Drawing.Size(151, 17);
            RasterDefEditShowCheckBox.TabIndex = 47;
            RasterDefEditShowCheckBox.Text = "Флаг видимости группы";
            RasterDefEditShowCheckBox.TextAlign = System.Drawing.ContentAlignment.TopRight;
            ToolTip1.SetToolTip(RasterDefEditShowCheckBox, "При сброшенном флаге видимости элемент навигационной основы не показывается");
            RasterDefEditShowCheckBox.UseVisualStyleBackColor = true;
            // 
            // RasterDefEditNameTextBox
            // 
            RasterDefEditNameTextBox.Location = new System.Drawing.Point(63, 37);
            RasterDefEditNameTextBox.Name = "RasterDefEditNameTextBox";
            RasterDefEditNameTextBox.Size = new System.Drawing.Size(384, 20);
            RasterDefEditNameTextBox.TabIndex = 46;
            // 
            // RasterDefEditNameLabel
            // 
            RasterDefEditNameLabel.AutoSize = true;
            RasterDefEditNameLabel.Location = new System.Drawing.Point(14, 37);
            RasterDefEditNameLabel.Name = "RasterDefEditNameLabel";
            RasterDefEditNameLabel.Size = new System.Drawing.Size(29, 13);
            RasterDefEditNameLabel.TabIndex = 45;
            RasterDefEditNameLabel.Text = "Имя";
            // 
            // RasterDefEditHeaderLabel
            // 
            RasterDefEditHeaderLabel.AutoSize = true;
            RasterDefEditHeaderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 204);
            RasterDefEditHeaderLabel.Location = new System.Drawing.Point(169, 11);
            RasterDefEditHeaderLabel.Name = "RasterDefEditHeaderLabel";
            RasterDefEditHeaderLabel.Size = new System.Drawing.Size(143, 13);
            RasterDefEditHeaderLabel.TabIndex = 44;
            RasterDefEditHeaderLabel.Text = "Свойства слоя/группы";
            // 
            // RasterOperationComboBox
            // 
            RasterOperationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            RasterOperationComboBox.FormattingEnabled = true;
            RasterOperationComboBox.Items.AddRange(new object[] { "" });
            RasterOperationComboBox.Location = new System.Drawing.Point(18, 250);
            RasterOperationComboBox.Name = "RasterOperationComboBox";
            RasterOperationComboBox.Size = new System.Drawing.Size(364, 21);
            RasterOperationComboBox.TabIndex = 40;
            // 
            // RasterOperationLabel
            // 
            RasterOperationLabel.AutoSize = true;
            RasterOperationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            RasterOperationLabel.ForeColor = System.Drawing.SystemColors.HotTrack;
            RasterOperationLabel.Location = new System.Drawing.Point(18, 234);
            RasterOperationLabel.Name = "RasterOperationLabel";
            RasterOperationLabel.Size = new System.Drawing.Size(177, 13);
            RasterOperationLabel.TabIndex = 41;
            RasterOperationLabel.Text = "Выбор операции с растрами";
            // 
            // RasterOperationDoButton
            // 
            RasterOperationDoButton.BackColor = System.Drawing.Color.Khaki;
            RasterOperationDoButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            RasterOperationDoButton.Location = new System.Drawing.Point(390, 250);
            RasterOperationDoButton.Name = "RasterOperationDoButton";
            RasterOperationDoButton.Size = new System.Drawing.Size(90, 23);
            RasterOperationDoButton.TabIndex = 42;
            RasterOperationDoButton.Text = "Выполнить";
            RasterOperationDoButton.UseVisualStyleBackColor = false;
            // 
            // LayersTreePanel
            // 
            LayersTreePanel.Controls.Add(LayersTreePanel_SplitContainer);
            LayersTreePanel.Dock = DockStyle.Fill;
            LayersTreePanel.Location = new System.Drawing.Point(0, 0);
            LayersTreePanel.Name = "LayersTreePanel";
            LayersTreePanel.Size = new System.Drawing.Size(510, 590);
            LayersTreePanel.TabIndex = 2;
            // 
            // LayersTreePanel_SplitContainer
            // 
            LayersTreePanel_SplitContainer.Dock = DockStyle.Fill;
            LayersTreePanel_SplitContainer.Location = new System.Drawing.Point(0, 0);
            LayersTreePanel_SplitContainer.Name = "LayersTreePanel_SplitContainer";
            LayersTreePanel_SplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // LayersTreePanel_SplitContainer.Panel1
            // 
            LayersTreePanel_SplitContainer.Panel1.Controls.Add(baseRastersTreeView_Panel);
            LayersTreePanel_SplitContainer.Panel1.Controls.Add(baseRasterCommentTextBox_Panel);
            // 
            // LayersTreePanel_SplitContainer.Panel2
            // 
            LayersTreePanel_SplitContainer.Panel2.Controls.Add(workRastersCentral_Panel);
            LayersTreePanel_SplitContainer.Panel2.Controls.Add(workRastersBottom_Panel);
            LayersTreePanel_SplitContainer.Panel2.Controls.Add(workRastersTop_Panel);
            LayersTreePanel_SplitContainer.Size = new System.Drawing.Size(510, 590);
            LayersTreePanel_SplitContainer.SplitterDistance = 300;
            LayersTreePanel_SplitContainer.TabIndex = 0;
            // 
            // baseRastersTreeView_Panel
            // 
            baseRastersTreeView_Panel.Controls.Add(baseRastersTreeView);
            baseRastersTreeView_Panel.Dock = DockStyle.Fill;
            baseRastersTreeView_Panel.Location = new System.Drawing.Point(0, 0);
            baseRastersTreeView_Panel.Name = "baseRastersTreeView_Panel";
            baseRastersTreeView_Panel.Size = new System.Drawing.Size(510, 250);
            baseRastersTreeView_Panel.TabIndex = 5;
            // 
            // baseRastersTreeView
            // 
            baseRastersTreeView.Dock = DockStyle.Fill;
            baseRastersTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            baseRastersTreeView.LabelEdit = true;
            baseRastersTreeView.Location = new System.Drawing.Point(0, 0);
            baseRastersTreeView.Name = "baseRastersTreeView";
            baseRastersTreeView.Size = new System.Drawing.Size(510, 250);
            baseRastersTreeView.TabIndex = 3;
            // 
            // baseRasterCommentTextBox_Panel
            // 
            baseRasterCommentTextBox_Panel.Controls.Add(baseRasterCommentTextBox);
            baseRasterCommentTextBox_Panel.Dock = DockStyle.Bottom;
            baseRasterCommentTextBox_Panel.Location = new System.Drawing.Point(0, 250);
            baseRasterCommentTextBox_Panel.Name = "baseRasterCommentTextBox_Panel";
            baseRasterCommentTextBox_Panel.Size = new System.Drawing.Size(510, 50);
            baseRasterCommentTextBox_Panel.TabIndex = 4;
            // 
            // baseRasterCommentTextBox
            // 
            baseRasterCommentTextBox.Dock = DockStyle.Fill;
            baseRasterCommentTextBox.Location = new System.Drawing.Point(0, 0);
            baseRasterCommentTextBox.Multiline = true;
            baseRasterCommentTextBox.Name = "baseRasterCommentTextBox";
            baseRasterCommentTextBox.ReadOnly = true;
            baseRasterCommentTextBox.Size = new System.Drawing.Size(510, 50);
            baseRasterCommentTextBox.TabIndex = 4;
            // 
            // workRastersCentral_Panel
            // 
            workRastersCentral_Panel.Controls.Add(workRasters_Panel);
            workRastersCentral_Panel.Controls.Add(workRastersCentral_Panel2);
            workRastersCentral_Panel.Controls.Add(workRastersCentral_Panel1);
            workRastersCentral_Panel.Dock = DockStyle.Fill;
            workRastersCentral_Panel.Location = new System.Drawing.Point(0, 36);
            workRastersCentral_Panel.Name = "workRastersCentral_Panel";
            workRastersCentral_Panel.Size = new System.Drawing.Size(510, 214);
            workRastersCentral_Panel.TabIndex = 2;
            // 
            // workRasters_Panel
            // 
            workRasters_Panel.BackColor = System.Drawing.Color.White;
            workRasters_Panel.Dock = DockStyle.Fill;
            workRasters_Panel.Location = new System.Drawing.Point(0, 16);
            workRasters_Panel.Name = "workRasters_Panel";
            workRasters_Panel.Size = new System.Drawing.Size(510, 183);
            workRasters_Panel.TabIndex = 2;
            // 
            // workRastersCentral_Panel2
            // 
            workRastersCentral_Panel2.Dock = DockStyle.Bottom;
            workRastersCentral_Panel2.Location = new System.Drawing.Point(0, 199);
            workRastersCentral_Panel2.Name = "workRastersCentral_Panel2";
            workRastersCentral_Panel2.Size = new System.Drawing.Size(510, 15);
            workRastersCentral_Panel2.TabIndex = 1;
            // 
            // workRastersCentral_Panel1
            // 
            workRastersCentral_Panel1.Dock = DockStyle.Top;
            workRastersCentral_Panel1.Location = new System.Drawing.Point(0, 0);
            workRastersCentral_Panel1.Name = "workRastersCentral_Panel1";
            workRastersCentral_Panel1.Size = new System.Drawing.Size(510, 16);
            workRastersCentral_Panel1.TabIndex = 0;
            // 
            // workRastersBottom_Panel
            // 
            workRastersBottom_Panel.Controls.Add(workRastersDelete_Button);
            workRastersBottom_Panel.Controls.Add(baseRastersTreeOpenCloseMode_Button);
            workRastersBottom_Panel.Dock = DockStyle.Bottom;
            workRastersBottom_Panel.Location = new System.Drawing.Point(0, 250);
            workRastersBottom_Panel.Name = "workRastersBottom_Panel";
            workRastersBottom_Panel.Size = new System.Drawing.Size(510, 36);
            workRastersBottom_Panel.TabIndex = 1;
            // 
            // workRastersDelete_Button
            // 
            workRastersDelete_Button.Dock = DockStyle.Left;
            workRastersDelete_Button.Location = new System.Drawing.Point(0, 0);
            workRastersDelete_Button.Name = "workRastersDelete_Button";
            workRastersDelete_Button.Size = new System.Drawing.Size(96, 36);
            workRastersDelete_Button.TabIndex = 3;
            workRastersDelete_Button.Text = "Удалить слой";
            workRastersDelete_Button.UseVisualStyleBackColor = true;
            // 
            // baseRastersTreeOpenCloseMode_Button
            // 
            baseRastersTreeOpenCloseMode_Button.Dock = DockStyle.Right;
            baseRastersTreeOpenCloseMode_Button.Location = new System.Drawing.Point(354, 0);
            baseRastersTreeOpenCloseMode_Button.Name = "baseRastersTreeOpenCloseMode_Button";
            baseRastersTreeOpenCloseMode_Button.Size = new System.Drawing.Size(156, 36);
            baseRastersTreeOpenCloseMode_Button.TabIndex = 2;
            baseRastersTreeOpenCloseMode_Button.Text = "Открыть базовые слои";
            baseRastersTreeOpenCloseMode_Button.UseVisualStyleBackColor = true;
            // 
            // workRastersTop_Panel
            // 
            workRastersTop_Panel.Controls.Add(workRastersResetAll_Button);
            workRastersTop_Panel.Controls.Add(workRastersClearAll_Button);
            workRastersTop_Panel.Dock = DockStyle.Top;
            workRastersTop_Panel.Location = new System.Drawing.Point(0, 0);
            workRastersTop_Panel.Name = "workRastersTop_Panel";
            workRastersTop_Panel.Size = new System.Drawing.Size(510, 36);
            workRastersTop_Panel.TabIndex = 0;
            // 
            // workRastersResetAll_Button
            // 
            workRastersResetAll_Button.Dock = DockStyle.Right;
            workRastersResetAll_Button.Location = new System.Drawing.Point(354, 0);
            workRastersResetAll_Button.Name = "workRastersResetAll_Button";
            workRastersResetAll_Button.Size = new System.Drawing.Size(156, 36);
            workRastersResetAll_Button.TabIndex = 0;
            workRastersResetAll_Button.Text = "Скопировать базовые слои";
            workRastersResetAll_Button.UseVisualStyleBackColor = true;
            // 
            // workRastersClearAll_Button
            // 
            workRastersClearAll_Button.Dock = DockStyle.Left;
            workRastersClearAll_Button.Location = new System.Drawing.Point(0, 0);
            workRastersClearAll_Button.Name = "workRastersClearAll_Button";
            workRastersClearAll_Button.Size = new System.Drawing.Size(96, 36);
            workRastersClearAll_Button.TabIndex = 1;
            workRastersClearAll_Button.Text = "Удалить все";
            workRastersClearAll_Button.UseVisualStyleBackColor = true;
            // 
            // RasterDefType_Panel
            // 
            RasterDefType_Panel.Controls.Add(RasterEditTypeComboBox);
            RasterDefType_Panel.Dock = DockStyle.Top;
            RasterDefType_Panel.Location = new System.Drawing.Point(0, 0);
            RasterDefType_Panel.Name = "RasterDefType_Panel";
            RasterDefType_Panel.Size = new System.Drawing.Size(510, 61);
            RasterDefType_Panel.TabIndex = 3;
            // 
            // RasterEditTypeComboBox
            // 
            RasterEditTypeComboBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            RasterEditTypeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            RasterEditTypeComboBox.ForeColor = System.Drawing.Color.RoyalBlue;
            RasterEditTypeComboBox.FormattingEnabled = true;
            RasterEditTypeComboBox.Items.AddRange(new object[] { "Редактирование навигационной основы проекта", "Редактирование отображаемой основы" });
            RasterEditTypeComboBox.Location = new System.Drawing.Point(13, 13);
            RasterEditTypeComboBox.Name = "RasterEditTypeComboBox";
            RasterEditTypeComboBox.Size = new System.Drawing.Size(477, 28);
            RasterEditTypeComboBox.TabIndex = 0;
            // 
            // DbTabPage
            // 
            DbTabPage.BorderStyle = BorderStyle.Fixed3D;
            DbTabPage.Controls.Add(ReadTaskPointsGroupBox);
            DbTabPage.Controls.Add(SyncProjectGroupBox);
            DbTabPage.Controls.Add(CopyToTabletGroupBox);
            DbTabPage.Controls.Add(CopyFromTabletGroupBox);
            DbTabPage.Controls.Add(ProjectOperationLabel);
            DbTabPage.Controls.Add(ProjectOperationComboBox);
            DbTabPage.Controls.Add(AddWait_TextBox);
            DbTabPage.Controls.Add(AddDataGroupBox);
            DbTabPage.Controls.Add(NotProjectAddLabel);
            DbTabPage.ForeColor = System.Drawing.SystemColors.WindowText;
            DbTabPage.Location = new System.Drawing.Point(4, 22);
            DbTabPage.Name = "DbTabPage";
            DbTabPage.Size = new System.Drawing.Size(1243, 655);
            DbTabPage.TabIndex = 4;
            DbTabPage.Text = "Управление БД";
            DbTabPage.UseVisualStyleBackColor = true;
            // 
            // ReadTaskPointsGroupBox
            // 
            ReadTaskPointsGroupBox.Controls.Add(ExecuteReadTaskPointsOperationButton);
            ReadTaskPointsGroupBox.Controls.Add(ReadTaskPointsLabel);
            ReadTaskPointsGroupBox.Controls.Add(ReadTaskPointsPathTextBox);
            ReadTaskPointsGroupBox.Controls.Add(FindReadTaskPointsButton);
            ReadTaskPointsGroupBox.Location = new System.Drawing.Point(13, 104);
            ReadTaskPointsGroupBox.Name = "ReadTaskPointsGroupBox";
            ReadTaskPointsGroupBox.Size = new System.Drawing.Size(446, 122);
            ReadTaskPointsGroupBox.TabIndex = 61;
            ReadTaskPointsGroupBox.TabStop = false;
            // 
            // ExecuteReadTaskPointsOperationButton
            // 
            ExecuteReadTaskPointsOperationButton.BackColor = System.Drawing.Color.Khaki;
            ExecuteReadTaskPointsOperationButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ExecuteReadTaskPointsOperationButton.Location = new System.Drawing.Point(313, 76);
            ExecuteReadTaskPointsOperationButton.Name = "ExecuteReadTaskPointsOperationButton";
            ExecuteReadTaskPointsOperationButton.Size = new System.Drawing.Size(90, 23);
            ExecuteReadTaskPointsOperationButton.TabIndex = 54;
            ExecuteReadTaskPointsOperationButton.Text = "Выполнить";
            ExecuteReadTaskPointsOperationButton.UseVisualStyleBackColor = false;
            // 
            // ReadTaskPointsLabel
            // 
            ReadTaskPointsLabel.AutoSize = true;
            ReadTaskPointsLabel.ForeColor = System.Drawing.Color.SteelBlue;
            ReadTaskPointsLabel.Location = new System.Drawing.Point(19, 19);
            ReadTaskPointsLabel.Name = "ReadTaskPointsLabel";
            ReadTaskPointsLabel.Size = new System.Drawing.Size(199, 13);
            ReadTaskPointsLabel.TabIndex = 53;
            ReadTaskPointsLabel.Text = "Путь к Shape-файлу точек посещения";
            // 
            // ReadTaskPointsPathTextBox
            // 
            ReadTaskPointsPathTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ReadTaskPointsPathTextBox.Location = new System.Drawing.Point(19, 35);
            ReadTaskPointsPathTextBox.Name = "ReadTaskPointsPathTextBox";
            ReadTaskPointsPathTextBox.ReadOnly = true;
            ReadTaskPointsPathTextBox.Size = new System.Drawing.Size(384, 26);
            ReadTaskPointsPathTextBox.TabIndex = 51;
            // 
            // FindReadTaskPointsButton
            // 
            FindReadTaskPointsButton.Image = (System.Drawing.Image)resources.GetObject("FindReadTaskPointsButton.Image");
            FindReadTaskPointsButton.Location = new System.Drawing.Point(409, 32);
            FindReadTaskPointsButton.Name = "FindReadTaskPointsButton";
            FindReadTaskPointsButton.Size = new System.Drawing.Size(24, 29);
            FindReadTaskPointsButton.TabIndex = 52;
            ToolTip1.SetToolTip(FindReadTaskPointsButton, "Поиск проекта в файловой системе Windows");
            FindReadTaskPointsButton.UseVisualStyleBackColor = true;
            // 
            // SyncProjectGroupBox
            // 
            SyncProjectGroupBox.Controls.Add(GroupBox9);
            SyncProjectGroupBox.Controls.Add(FindSync_Tablet_ProjectButton);
            SyncProjectGroupBox.Controls.Add(ExecuteSyncOperationButton);
            SyncProjectGroupBox.Controls.Add(SyncProjectLabel);
            SyncProjectGroupBox.Controls.Add(SyncProjectPathTextBox);
            SyncProjectGroupBox.Controls.Add(FindSyncProjectButton);
            SyncProjectGroupBox.Location = new System.Drawing.Point(13, 104);
            SyncProjectGroupBox.Name = "SyncProjectGroupBox";
            SyncProjectGroupBox.Size = new System.Drawing.Size(484, 216);
            SyncProjectGroupBox.TabIndex = 60;
            SyncProjectGroupBox.TabStop = false;
            // 
            // GroupBox9
            // 
            GroupBox9.Controls.Add(SyncProjectDbCheckBox);
            GroupBox9.Controls.Add(SyncProjectScalesCheckBox);
            GroupBox9.Controls.Add(SyncProjectRastersCheckBox);
            GroupBox9.Controls.Add(SyncProjectMagneticDeclCheckBox);
            GroupBox9.Location = new System.Drawing.Point(41, 76);
            GroupBox9.Name = "GroupBox9";
            GroupBox9.Size = new System.Drawing.Size(195, 120);
            GroupBox9.TabIndex = 64;
            GroupBox9.TabStop = false;
            GroupBox9.Text = "Виды данных";
            // 
            // SyncProjectDbCheckBox
            // 
            SyncProjectDbCheckBox.AutoSize = true;
            SyncProjectDbCheckBox.Location = new System.Drawing.Point(29, 27);
            SyncProjectDbCheckBox.Name = "SyncProjectDbCheckBox";
            SyncProjectDbCheckBox.Size = new System.Drawing.Size(131, 17);
            SyncProjectDbCheckBox.TabIndex = 60;
            SyncProjectDbCheckBox.Text = "База данных (+фото)";
            SyncProjectDbCheckBox.UseVisualStyleBackColor = true;
            // 
            // SyncProjectScalesCheckBox
            // 
            SyncProjectScalesCheckBox.AutoSize = true;
            SyncProjectScalesCheckBox.Location = new System.Drawing.Point(29, 92);
            SyncProjectScalesCheckBox.Name = "SyncProjectScalesCheckBox";
            SyncProjectScalesCheckBox.Size = new System.Drawing.Size(154, 17);
            SyncProjectScalesCheckBox.TabIndex = 63;
            SyncProjectScalesCheckBox.Text = "Масштабы визуализации";
            SyncProjectScalesCheckBox.UseVisualStyleBackColor = true;
            // 
            // SyncProjectRastersCheckBox
            // 
            SyncProjectRastersCheckBox.AutoSize = true;
            SyncProjectRastersCheckBox.Location = new System.Drawing.Point(29, 49);
            SyncProjectRastersCheckBox.Name = "SyncProjectRastersCheckBox";
            SyncProjectRastersCheckBox.Size = new System.Drawing.Size(144, 17);
            SyncProjectRastersCheckBox.TabIndex = 61;
            SyncProjectRastersCheckBox.Text = "Навигационная основа";
            SyncProjectRastersCheckBox.UseVisualStyleBackColor = true;
            // 
            // SyncProjectMagneticDeclCheckBox
            // 
            SyncProjectMagneticDeclCheckBox.AutoSize = true;
            SyncProjectMagneticDeclCheckBox.Location = new System.Drawing.Point(29, 70);
            SyncProjectMagneticDeclCheckBox.Name = "SyncProjectMagneticDeclCheckBox";
            SyncProjectMagneticDeclCheckBox.Size = new System.Drawing.Size(138, 17);
            SyncProjectMagneticDeclCheckBox.TabIndex = 62;
            SyncProjectMagneticDeclCheckBox.Text = "Магнитное склонение";
            SyncProjectMagneticDeclCheckBox.UseVisualStyleBackColor = true;
            // 
            // FindSync_Tablet_ProjectButton
            // 
            FindSync_Tablet_ProjectButton.Image = (System.Drawing.Image)resources.GetObject("FindSync_Tablet_ProjectButton.Image");
            FindSync_Tablet_ProjectButton.Location = new System.Drawing.Point(439, 32);
            FindSync_Tablet_ProjectButton.Name = "FindSync_Tablet_ProjectButton";
            FindSync_Tablet_ProjectButton.Size = new System.Drawing.Size(24, 29);
            FindSync_Tablet_ProjectButton.TabIndex = 59;
            ToolTip1.SetToolTip(FindSync_Tablet_ProjectButton, "Поиск проекта на присоединенном Android-устройстве");
            FindSync_Tablet_ProjectButton.UseVisualStyleBackColor = true;
            // 
            // ExecuteSyncOperationButton
            // 
            ExecuteSyncOperationButton.BackColor = System.Drawing.Color.Khaki;
            ExecuteSyncOperationButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ExecuteSyncOperationButton.Location = new System.Drawing.Point(373, 173);
            ExecuteSyncOperationButton.Name = "ExecuteSyncOperationButton";
            ExecuteSyncOperationButton.Size = new System.Drawing.Size(90, 23);
            ExecuteSyncOperationButton.TabIndex = 54;
            ExecuteSyncOperationButton.Text = "Выполнить";
            ExecuteSyncOperationButton.UseVisualStyleBackColor = false;
            // 
            // SyncProjectLabel
            // 
            SyncProjectLabel.AutoSize = true;
            SyncProjectLabel.ForeColor = System.Drawing.Color.SteelBlue;
            SyncProjectLabel.Location = new System.Drawing.Point(19, 19);
            SyncProjectLabel.Name = "SyncProjectLabel";
            SyncProjectLabel.Size = new System.Drawing.Size(379, 13);
            SyncProjectLabel.TabIndex = 53;
            SyncProjectLabel.Text = "Путь к проекту, данные которого устанавливаются по текущему проекту";
            // 
            // SyncProjectPathTextBox
            // 
            SyncProjectPathTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            SyncProjectPathTextBox.Location = new System.Drawing.Point(19, 35);
            SyncProjectPathTextBox.Name = "SyncProjectPathTextBox";
            SyncProjectPathTextBox.ReadOnly = true;
            SyncProjectPathTextBox.Size = new System.Drawing.Size(384, 26);
            SyncProjectPathTextBox.TabIndex = 51;
            // 
            // FindSyncProjectButton
            // 
            FindSyncProjectButton.Image = (System.Drawing.Image)resources.GetObject("FindSyncProjectButton.Image");
            FindSyncProjectButton.Location = new System.Drawing.Point(409, 32);
            FindSyncProjectButton.Name = "FindSyncProjectButton";
            FindSyncProjectButton.Size = new System.Drawing.Size(24, 29);
            FindSyncProjectButton.TabIndex = 52;
            ToolTip1.SetToolTip(FindSyncProjectButton, "Поиск проекта в файловой системе Windows");
            FindSyncProjectButton.UseVisualStyleBackColor = true;
            // 
            // CopyToTabletGroupBox
            // 
            CopyToTabletGroupBox.Controls.Add(ExecuteCopyToTabletOperationButton);
            CopyToTabletGroupBox.Controls.Add(Label24);
            CopyToTabletGroupBox.Controls.Add(CopyToTabletMtpTextBox);
            CopyToTabletGroupBox.Controls.Add(FindCopyToTabletToButton);
            CopyToTabletGroupBox.Location = new System.Drawing.Point(13, 104);
            CopyToTabletGroupBox.Name = "CopyToTabletGroupBox";
            CopyToTabletGroupBox.Size = new System.Drawing.Size(448, 115);
            CopyToTabletGroupBox.TabIndex = 59;
            CopyToTabletGroupBox.TabStop = false;
            // 
            // ExecuteCopyToTabletOperationButton
            // 
            ExecuteCopyToTabletOperationButton.BackColor = System.Drawing.Color.Khaki;
            ExecuteCopyToTabletOperationButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ExecuteCopyToTabletOperationButton.Location = new System.Drawing.Point(313, 76);
            ExecuteCopyToTabletOperationButton.Name = "ExecuteCopyToTabletOperationButton";
            ExecuteCopyToTabletOperationButton.Size = new System.Drawing.Size(90, 23);
            ExecuteCopyToTabletOperationButton.TabIndex = 54;
            ExecuteCopyToTabletOperationButton.Text = "Выполнить";
            ExecuteCopyToTabletOperationButton.UseVisualStyleBackColor = false;
            // 
            // Label24
            // 
            Label24.AutoSize = true;
            Label24.ForeColor = System.Drawing.Color.SteelBlue;
            Label24.Location = new System.Drawing.Point(19, 19);
            Label24.Name = "Label24";
            Label24.Size = new System.Drawing.Size(176, 13);
            Label24.TabIndex = 53;
            Label24.Text = "Положение проекта на планшете";
            // 
            // CopyToTabletMtpTextBox
            // 
            CopyToTabletMtpTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            CopyToTabletMtpTextBox.Location = new System.Drawing.Point(19, 35);
            CopyToTabletMtpTextBox.Name = "CopyToTabletMtpTextBox";
            CopyToTabletMtpTextBox.ReadOnly = true;
            CopyToTabletMtpTextBox.Size = new System.Drawing.Size(384, 26);
            CopyToTabletMtpTextBox.TabIndex = 51;
            // 
            // FindCopyToTabletToButton
            // 
            FindCopyToTabletToButton.Image = (System.Drawing.Image)resources.GetObject("FindCopyToTabletToButton.Image");
            FindCopyToTabletToButton.Location = new System.Drawing.Point(409, 32);
            FindCopyToTabletToButton.Name = "FindCopyToTabletToButton";
            FindCopyToTabletToButton.Size = new System.Drawing.Size(24, 29);
            FindCopyToTabletToButton.TabIndex = 52;
            ToolTip1.SetToolTip(FindCopyToTabletToButton, "Задать место для расположения\r\nпроекта на присоединенном\r\nAndroid-устройстве");
            FindCopyToTabletToButton.UseVisualStyleBackColor = true;
            // 
            // CopyFromTabletGroupBox
            // 
            CopyFromTabletGroupBox.Controls.Add(CopyFromTabletCopyRastersCheckBox);
            CopyFromTabletGroupBox.Controls.Add(Label17);
            CopyFromTabletGroupBox.Controls.Add(ExecuteCopyFromTabletOperationButton);
            CopyFromTabletGroupBox.Controls.Add(CopyFromTabletWinTextBox);
            CopyFromTabletGroupBox.Controls.Add(FindCopyFromTablet_ToButton);
            CopyFromTabletGroupBox.Controls.Add(Label16);
            CopyFromTabletGroupBox.Controls.Add(CopyFromTabletMtpTextBox);
            CopyFromTabletGroupBox.Controls.Add(FindCopyFrom_Tablet_FromButton);
            CopyFromTabletGroupBox.Location = new System.Drawing.Point(13, 104);
            CopyFromTabletGroupBox.Name = "CopyFromTabletGroupBox";
            CopyFromTabletGroupBox.Size = new System.Drawing.Size(448, 179);
            CopyFromTabletGroupBox.TabIndex = 58;
            CopyFromTabletGroupBox.TabStop = false;
            // 
            // CopyFromTabletCopyRastersCheckBox
            // 
            CopyFromTabletCopyRastersCheckBox.AutoSize = true;
            CopyFromTabletCopyRastersCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            CopyFromTabletCopyRastersCheckBox.Location = new System.Drawing.Point(19, 123);
            CopyFromTabletCopyRastersCheckBox.Name = "CopyFromTabletCopyRastersCheckBox";
            CopyFromTabletCopyRastersCheckBox.Size = new System.Drawing.Size(343, 19);
            CopyFromTabletCopyRastersCheckBox.TabIndex = 62;
            CopyFromTabletCopyRastersCheckBox.Text = "Полное копирование (включая навигационную основу)";
            CopyFromTabletCopyRastersCheckBox.UseVisualStyleBackColor = true;
            // 
            // Label17
            // 
            Label17.AutoSize = true;
            Label17.ForeColor = System.Drawing.Color.SteelBlue;
            Label17.Location = new System.Drawing.Point(19, 72);
            Label17.Name = "Label17";
            Label17.Size = new System.Drawing.Size(163, 13);
            Label17.TabIndex = 61;
            Label17.Text = "Путь к папке для копирования";
            // 
            // ExecuteCopyFromTabletOperationButton
            // 
            ExecuteCopyFromTabletOperationButton.BackColor = System.Drawing.Color.Khaki;
            ExecuteCopyFromTabletOperationButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ExecuteCopyFromTabletOperationButton.Location = new System.Drawing.Point(313, 146);
            ExecuteCopyFromTabletOperationButton.Name = "ExecuteCopyFromTabletOperationButton";
            ExecuteCopyFromTabletOperationButton.Size = new System.Drawing.Size(90, 23);
            ExecuteCopyFromTabletOperationButton.TabIndex = 54;
            ExecuteCopyFromTabletOperationButton.Text = "Выполнить";
            ExecuteCopyFromTabletOperationButton.UseVisualStyleBackColor = false;
            // 
            // CopyFromTabletWinTextBox
            // 
            CopyFromTabletWinTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            CopyFromTabletWinTextBox.Location = new System.Drawing.Point(19, 88);
            CopyFromTabletWinTextBox.Name = "CopyFromTabletWinTextBox";
            CopyFromTabletWinTextBox.ReadOnly = true;
            CopyFromTabletWinTextBox.Size = new System.Drawing.Size(384, 26);
            CopyFromTabletWinTextBox.TabIndex = 59;
            // 
            // FindCopyFromTablet_ToButton
            // 
            FindCopyFromTablet_ToButton.Image = (System.Drawing.Image)resources.GetObject("FindCopyFromTablet_ToButton.Image");
            FindCopyFromTablet_ToButton.Location = new System.Drawing.Point(409, 85);
            FindCopyFromTablet_ToButton.Name = "FindCopyFromTablet_ToButton";
            FindCopyFromTablet_ToButton.Size = new System.Drawing.Size(24, 29);
            FindCopyFromTablet_ToButton.TabIndex = 60;
            ToolTip1.SetToolTip(FindCopyFromTablet_ToButton, "Задать папку ОС Windows\r\nв которой будет располагаться\r\nкопия проекта с Android-устройства");
            FindCopyFromTablet_ToButton.UseVisualStyleBackColor = true;
            // 
            // Label16
            // 
            Label16.AutoSize = true;
            Label16.ForeColor = System.Drawing.Color.SteelBlue;
            Label16.Location = new System.Drawing.Point(19, 19);
            Label16.Name = "Label16";
            Label16.Size = new System.Drawing.Size(176, 13);
            Label16.TabIndex = 53;
            Label16.Text = "Положение проекта на планшете";
            // 
            // CopyFromTabletMtpTextBox
            // 
            CopyFromTabletMtpTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            CopyFromTabletMtpTextBox.Location = new System.Drawing.Point(19, 35);
            CopyFromTabletMtpTextBox.Name = "CopyFromTabletMtpTextBox";
            CopyFromTabletMtpTextBox.ReadOnly = true;
            CopyFromTabletMtpTextBox.Size = new System.Drawing.Size(384, 26);
            CopyFromTabletMtpTextBox.TabIndex = 51;
            // 
            // FindCopyFrom_Tablet_FromButton
            // 
            FindCopyFrom_Tablet_FromButton.Image = (System.Drawing.Image)resources.GetObject("FindCopyFrom_Tablet_FromButton.Image");
            FindCopyFrom_Tablet_FromButton.Location = new System.Drawing.Point(409, 32);
            FindCopyFrom_Tablet_FromButton.Name = "FindCopyFrom_Tablet_FromButton";
            FindCopyFrom_Tablet_FromButton.Size = new System.Drawing.Size(24, 29);
            FindCopyFrom_Tablet_FromButton.TabIndex = 52;
            ToolTip1.SetToolTip(FindCopyFrom_Tablet_FromButton, "Найти расположение копируемого\r\nпроекта на присоединенном\r\nAndroid-устройстве");
            FindCopyFrom_Tablet_FromButton.UseVisualStyleBackColor = true;
            // 
            // ProjectOperationLabel
            // 
            ProjectOperationLabel.AutoSize = true;
            ProjectOperationLabel.Location = new System.Drawing.Point(10, 50);
            ProjectOperationLabel.Name = "ProjectOperationLabel";
            ProjectOperationLabel.Size = new System.Drawing.Size(158, 13);
            ProjectOperationLabel.TabIndex = 57;
            ProjectOperationLabel.Text = "Выбор операции с проектами";
            // 
            // ProjectOperationComboBox
            // 
            ProjectOperationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            ProjectOperationComboBox.FormattingEnabled = true;
            ProjectOperationComboBox.Items.AddRange(new object[] { "" });
            ProjectOperationComboBox.Location = new System.Drawing.Point(10, 66);
            ProjectOperationComboBox.Name = "ProjectOperationComboBox";
            ProjectOperationComboBox.Size = new System.Drawing.Size(364, 21);
            ProjectOperationComboBox.TabIndex = 56;
            // 
            // AddWait_TextBox
            // 
            AddWait_TextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            AddWait_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            AddWait_TextBox.ForeColor = System.Drawing.Color.Red;
            AddWait_TextBox.Location = new System.Drawing.Point(389, 48);
            AddWait_TextBox.Multiline = true;
            AddWait_TextBox.Name = "AddWait_TextBox";
            AddWait_TextBox.Size = new System.Drawing.Size(325, 50);
            AddWait_TextBox.TabIndex = 50;
            AddWait_TextBox.Text = "      Идет выполнение операции!\r\nЭто может занять некоторое время";
            AddWait_TextBox.Visible = false;
            // 
            // AddDataGroupBox
            // 
            AddDataGroupBox.Controls.Add(GroupBox8);
            AddDataGroupBox.Controls.Add(GroupBox7);
            AddDataGroupBox.Controls.Add(FindAdd_Tablet_ProjectButton);
            AddDataGroupBox.Controls.Add(ExecuteAddOperationButton);
            AddDataGroupBox.Controls.Add(Label14);
            AddDataGroupBox.Controls.Add(AddProjectPathTextBox);
            AddDataGroupBox.Controls.Add(FindAddProjectButton);
            AddDataGroupBox.Location = new System.Drawing.Point(13, 104);
            AddDataGroupBox.Name = "AddDataGroupBox";
            AddDataGroupBox.Size = new System.Drawing.Size(848, 298);
            AddDataGroupBox.TabIndex = 55;
            AddDataGroupBox.TabStop = false;
            // 
            // GroupBox8
            // 
            GroupBox8.Controls.Add(AddDataAllAuthorsCheckBox);
            GroupBox8.Controls.Add(AddDataAuthorsCheckedListBox);
            GroupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 204);
            GroupBox8.Location = new System.Drawing.Point(417, 83);
            GroupBox8.Name = "GroupBox8";
            GroupBox8.Size = new System.Drawing.Size(417, 160);
            GroupBox8.TabIndex = 61;
            GroupBox8.TabStop = false;
            GroupBox8.Text = "Фильтр отбора данных по авторам";
            // 
            // AddDataAllAuthorsCheckBox
            // 
            AddDataAllAuthorsCheckBox.AutoSize = true;
            AddDataAllAuthorsCheckBox.Location = new System.Drawing.Point(15, 28);
            AddDataAllAuthorsCheckBox.Name = "AddDataAllAuthorsCheckBox";
            AddDataAllAuthorsCheckBox.Size = new System.Drawing.Size(103, 21);
            AddDataAllAuthorsCheckBox.TabIndex = 1;
            AddDataAllAuthorsCheckBox.Text = "Все авторы";
            AddDataAllAuthorsCheckBox.UseVisualStyleBackColor = true;
            // 
            // AddDataAuthorsCheckedListBox
            // 
            AddDataAuthorsCheckedListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            AddDataAuthorsCheckedListBox.FormattingEnabled = true;
            AddDataAuthorsCheckedListBox.HorizontalScrollbar = true;
            AddDataAuthorsCheckedListBox.Location = new System.Drawing.Point(15, 61);
            AddDataAuthorsCheckedListBox.Name = "AddDataAuthorsCheckedListBox";
            AddDataAuthorsCheckedListBox.ScrollAlwaysVisible = true;
            AddDataAuthorsCheckedListBox.Size = new System.Drawing.Size(386, 79);
            AddDataAuthorsCheckedListBox.TabIndex = 0;
            // 
            // GroupBox7
            // 
            GroupBox7.Controls.Add(AddDataAllDatesCheckBox);
            GroupBox7.Controls.Add(AddDataToLabel);
            GroupBox7.Controls.Add(AddDataFromLabel);
            GroupBox7.Controls.Add(AddDataDateTimePickerTo);
            GroupBox7.Controls.Add(AddDataDateTimePickerFrom);
            GroupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 204);
            GroupBox7.Location = new System.Drawing.Point(19, 76);
            GroupBox7.Name = "GroupBox7";
            GroupBox7.Size = new System.Drawing.Size(389, 167);
            GroupBox7.TabIndex = 60;
            GroupBox7.TabStop = false;
            GroupBox7.Text = "Фильтр отбора даннных по времени";
            // 
            // AddDataAllDatesCheckBox
            // 
            AddDataAllDatesCheckBox.AutoSize = true;
            AddDataAllDatesCheckBox.Location = new System.Drawing.Point(9, 28);
            AddDataAllDatesCheckBox.Name = "AddDataAllDatesCheckBox";
            AddDataAllDatesCheckBox.Size = new System.Drawing.Size(88, 21);
            AddDataAllDatesCheckBox.TabIndex = 4;
            AddDataAllDatesCheckBox.Text = "Все даты";
            AddDataAllDatesCheckBox.UseVisualStyleBackColor = true;
            // 
            // AddDataToLabel
            // 
            AddDataToLabel.AutoSize = true;
            AddDataToLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            AddDataToLabel.Location = new System.Drawing.Point(6, 108);
            AddDataToLabel.Name = "AddDataToLabel";
            AddDataToLabel.Size = new System.Drawing.Size(84, 13);
            AddDataToLabel.TabIndex = 3;
            AddDataToLabel.Text = "Конечная дата:";
            // 
            // AddDataFromLabel
            // 
            AddDataFromLabel.AutoSize = true;
            AddDataFromLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            AddDataFromLabel.Location = new System.Drawing.Point(6, 82);
            AddDataFromLabel.Name = "AddDataFromLabel";
            AddDataFromLabel.Size = new System.Drawing.Size(91, 13);
            AddDataFromLabel.TabIndex = 2;
            AddDataFromLabel.Text = "Начальная дата:";
            // 
            // AddDataDateTimePickerTo
            // 
            AddDataDateTimePickerTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            AddDataDateTimePickerTo.Location = new System.Drawing.Point(101, 105);
            AddDataDateTimePickerTo.Name = "AddDataDateTimePickerTo";
            AddDataDateTimePickerTo.Size = new System.Drawing.Size(222, 20);
            AddDataDateTimePickerTo.TabIndex = 1;
            // 
            // AddDataDateTimePickerFrom
            // 
            AddDataDateTimePickerFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            AddDataDateTimePickerFrom.Location = new System.Drawing.Point(100, 76);
            AddDataDateTimePickerFrom.Name = "AddDataDateTimePickerFrom";
            AddDataDateTimePickerFrom.Size = new System.Drawing.Size(223, 20);
            AddDataDateTimePickerFrom.TabIndex = 0;
            AddDataDateTimePickerFrom.Value = new System.DateTime(1991, 1, 1, 0, 0, 0, 0);
            // 
            // FindAdd_Tablet_ProjectButton
            // 
            FindAdd_Tablet_ProjectButton.Image = (System.Drawing.Image)resources.GetObject("FindAdd_Tablet_ProjectButton.Image");
            FindAdd_Tablet_ProjectButton.Location = new System.Drawing.Point(439, 32);
            FindAdd_Tablet_ProjectButton.Name = "FindAdd_Tablet_ProjectButton";
            FindAdd_Tablet_ProjectButton.Size = new System.Drawing.Size(24, 29);
            FindAdd_Tablet_ProjectButton.TabIndex = 59;
            ToolTip1.SetToolTip(FindAdd_Tablet_ProjectButton, "Поиск проекта на присоединенном Android-устройстве");
            FindAdd_Tablet_ProjectButton.UseVisualStyleBackColor = true;
            // 
            // ExecuteAddOperationButton
            // 
            ExecuteAddOperationButton.BackColor = System.Drawing.Color.Khaki;
            ExecuteAddOperationButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ExecuteAddOperationButton.Location = new System.Drawing.Point(744, 258);
            ExecuteAddOperationButton.Name = "ExecuteAddOperationButton";
            ExecuteAddOperationButton.Size = new System.Drawing.Size(90, 23);
            ExecuteAddOperationButton.TabIndex = 54;
            ExecuteAddOperationButton.Text = "Выполнить";
            ExecuteAddOperationButton.UseVisualStyleBackColor = false;
            // 
            // Label14
            // 
            Label14.AutoSize = true;
            Label14.ForeColor = System.Drawing.Color.SteelBlue;
            Label14.Location = new System.Drawing.Point(19, 19);
            Label14.Name = "Label14";
            Label14.Size = new System.Drawing.Size(342, 13);
            Label14.TabIndex = 53;
            Label14.Text = "Путь к проекту данными с которого пополняется текущий проект";
            // 
            // AddProjectPathTextBox
            // 
            AddProjectPathTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            AddProjectPathTextBox.Location = new System.Drawing.Point(19, 35);
            AddProjectPathTextBox.Name = "AddProjectPathTextBox";
            AddProjectPathTextBox.ReadOnly = true;
            AddProjectPathTextBox.Size = new System.Drawing.Size(384, 26);
            AddProjectPathTextBox.TabIndex = 51;
            // 
            // FindAddProjectButton
            // 
            FindAddProjectButton.Image = (System.Drawing.Image)resources.GetObject("FindAddProjectButton.Image");
            FindAddProjectButton.Location = new System.Drawing.Point(409, 32);
            FindAddProjectButton.Name = "FindAddProjectButton";
            FindAddProjectButton.Size = new System.Drawing.Size(24, 29);
            FindAddProjectButton.TabIndex = 52;
            ToolTip1.SetToolTip(FindAddProjectButton, "Поиск проекта в файловой системе Windows");
            FindAddProjectButton.UseVisualStyleBackColor = true;
            // 
            // NotProjectAddLabel
            // 
            NotProjectAddLabel.AutoSize = true;
            NotProjectAddLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            NotProjectAddLabel.ForeColor = System.Drawing.Color.Black;
            NotProjectAddLabel.Location = new System.Drawing.Point(6, 16);
            NotProjectAddLabel.Name = "NotProjectAddLabel";
            NotProjectAddLabel.Size = new System.Drawing.Size(268, 20);
            NotProjectAddLabel.TabIndex = 49;
            NotProjectAddLabel.Text = "Нет открытого текущего проекта!";
            // 
            // ImportTabPage
            // 
            ImportTabPage.Controls.Add(ImportGroupBox);
            ImportTabPage.Controls.Add(ImportDateGroupBox);
            ImportTabPage.Controls.Add(ImportWait_TextBox);
            ImportTabPage.Controls.Add(ImportDoButton);
            ImportTabPage.Controls.Add(NotProjectImportLabel);
            ImportTabPage.Location = new System.Drawing.Point(4, 22);
            ImportTabPage.Name = "ImportTabPage";
            ImportTabPage.Size = new System.Drawing.Size(1243, 655);
            ImportTabPage.TabIndex = 7;
            ImportTabPage.Text = "Импорт данных";
            ImportTabPage.UseVisualStyleBackColor = true;
            // 
            // ImportGroupBox
            // 
            ImportGroupBox.Controls.Add(ImportFullProtocolCheckBox);
            ImportGroupBox.Controls.Add(ImportListNameTextBox);
            ImportGroupBox.Controls.Add(Label22);
            ImportGroupBox.Controls.Add(ImportFolderTextBox);
            ImportGroupBox.Controls.Add(Label23);
            ImportGroupBox.Controls.Add(FindImportFolderButton);
            ImportGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 204);
            ImportGroupBox.Location = new System.Drawing.Point(17, 189);
            ImportGroupBox.Name = "ImportGroupBox";
            ImportGroupBox.Size = new System.Drawing.Size(940, 139);
            ImportGroupBox.TabIndex = 58;
            ImportGroupBox.TabStop = false;
            ImportGroupBox.Text = "Характеристики импортируемых данных";
            // 
            // ImportFullProtocolCheckBox
            // 
            ImportFullProtocolCheckBox.AutoSize = true;
            ImportFullProtocolCheckBox.Checked = true;
            ImportFullProtocolCheckBox.CheckState = CheckState.Checked;
            ImportFullProtocolCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 204);
            ImportFullProtocolCheckBox.Location = new System.Drawing.Point(451, 81);
            ImportFullProtocolCheckBox.Name = "ImportFullProtocolCheckBox";
            ImportFullProtocolCheckBox.Size = new System.Drawing.Size(416, 19);
            ImportFullProtocolCheckBox.TabIndex = 26;
            ImportFullProtocolCheckBox.Text = "Вывод в протокол расширенных сведений о выполнении операции";
            ImportFullProtocolCheckBox.UseVisualStyleBackColor = true;
            // 
            // ImportListNameTextBox
            // 
            ImportListNameTextBox.Location = new System.Drawing.Point(263, 84);
            ImportListNameTextBox.Name = "ImportListNameTextBox";
            ImportListNameTextBox.Size = new System.Drawing.Size(127, 23);
            ImportListNameTextBox.TabIndex = 25;
            // 
            // Label22
            // 
            Label22.AutoSize = true;
            Label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            Label22.Location = new System.Drawing.Point(29, 84);
            Label22.Name = "Label22";
            Label22.Size = new System.Drawing.Size(221, 13);
            Label22.TabIndex = 24;
            Label22.Text = "Имя листа ГГК (например Q4121 или R41)";
            // 
            // ImportFolderTextBox
            // 
            ImportFolderTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ImportFolderTextBox.Location = new System.Drawing.Point(263, 37);
            ImportFolderTextBox.Name = "ImportFolderTextBox";
            ImportFolderTextBox.ReadOnly = true;
            ImportFolderTextBox.Size = new System.Drawing.Size(610, 23);
            ImportFolderTextBox.TabIndex = 21;
            // 
            // Label23
            // 
            Label23.AutoSize = true;
            Label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            Label23.Location = new System.Drawing.Point(25, 42);
            Label23.Name = "Label23";
            Label23.Size = new System.Drawing.Size(229, 13);
            Label23.TabIndex = 22;
            Label23.Text = "Где расположена папка первичных данных ";
            // 
            // FindImportFolderButton
            // 
            FindImportFolderButton.Image = (System.Drawing.Image)resources.GetObject("FindImportFolderButton.Image");
            FindImportFolderButton.Location = new System.Drawing.Point(892, 34);
            FindImportFolderButton.Name = "FindImportFolderButton";
            FindImportFolderButton.Size = new System.Drawing.Size(24, 29);
            FindImportFolderButton.TabIndex = 23;
            ToolTip1.SetToolTip(FindImportFolderButton, "Поиск директория в котором расположена\r\nпапка первичных данных (с именем, определяемым\r\nзаданным пользователем именем листа)");
            FindImportFolderButton.UseVisualStyleBackColor = true;
            // 
            // ImportDateGroupBox
            // 
            ImportDateGroupBox.Controls.Add(ImportAllDatesCheckBox);
            ImportDateGroupBox.Controls.Add(ImportDateToLabel);
            ImportDateGroupBox.Controls.Add(ImportDateFromLabel);
            ImportDateGroupBox.Controls.Add(ImportDateTimePickerTo);
            ImportDateGroupBox.Controls.Add(ImportDateTimePickerFrom);
            ImportDateGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 204);
            ImportDateGroupBox.Location = new System.Drawing.Point(17, 43);
            ImportDateGroupBox.Name = "ImportDateGroupBox";
            ImportDateGroupBox.Size = new System.Drawing.Size(940, 130);
            ImportDateGroupBox.TabIndex = 56;
            ImportDateGroupBox.TabStop = false;
            ImportDateGroupBox.Text = "Фильтр отбора даннных по времени";
            // 
            // ImportAllDatesCheckBox
            // 
            ImportAllDatesCheckBox.AutoSize = true;
            ImportAllDatesCheckBox.Location = new System.Drawing.Point(9, 28);
            ImportAllDatesCheckBox.Name = "ImportAllDatesCheckBox";
            ImportAllDatesCheckBox.Size = new System.Drawing.Size(88, 21);
            ImportAllDatesCheckBox.TabIndex = 4;
            ImportAllDatesCheckBox.Text = "Все даты";
            ImportAllDatesCheckBox.UseVisualStyleBackColor = true;
            // 
            // ImportDateToLabel
            // 
            ImportDateToLabel.AutoSize = true;
            ImportDateToLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ImportDateToLabel.Location = new System.Drawing.Point(6, 96);
            ImportDateToLabel.Name = "ImportDateToLabel";
            ImportDateToLabel.Size = new System.Drawing.Size(84, 13);
            ImportDateToLabel.TabIndex = 3;
            ImportDateToLabel.Text = "Конечная дата:";
            // 
            // ImportDateFromLabel
            // 
            ImportDateFromLabel.AutoSize = true;
            ImportDateFromLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ImportDateFromLabel.Location = new System.Drawing.Point(6, 70);
            ImportDateFromLabel.Name = "ImportDateFromLabel";
            ImportDateFromLabel.Size = new System.Drawing.Size(91, 13);
            ImportDateFromLabel.TabIndex = 2;
            ImportDateFromLabel.Text = "Начальная дата:";
            // 
            // ImportDateTimePickerTo
            // 
            ImportDateTimePickerTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ImportDateTimePickerTo.Location = new System.Drawing.Point(101, 93);
            ImportDateTimePickerTo.Name = "ImportDateTimePickerTo";
            ImportDateTimePickerTo.Size = new System.Drawing.Size(222, 20);
            ImportDateTimePickerTo.TabIndex = 1;
            // 
            // ImportDateTimePickerFrom
            // 
            ImportDateTimePickerFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ImportDateTimePickerFrom.Location = new System.Drawing.Point(100, 64);
            ImportDateTimePickerFrom.Name = "ImportDateTimePickerFrom";
            ImportDateTimePickerFrom.Size = new System.Drawing.Size(223, 20);
            ImportDateTimePickerFrom.TabIndex = 0;
            ImportDateTimePickerFrom.Value = new System.DateTime(1991, 1, 1, 0, 0, 0, 0);
            // 
            // ImportWait_TextBox
            // 
            ImportWait_TextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            ImportWait_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ImportWait_TextBox.ForeColor = System.Drawing.Color.Red;
            ImportWait_TextBox.Location = new System.Drawing.Point(406, 367);
            ImportWait_TextBox.Multiline = true;
            ImportWait_TextBox.Name = "ImportWait_TextBox";
            ImportWait_TextBox.Size = new System.Drawing.Size(325, 50);
            ImportWait_TextBox.TabIndex = 53;
            ImportWait_TextBox.Text = "      Идет выполнение операции!\r\nЭто может занять некоторое время";
            ImportWait_TextBox.Visible = false;
            // 
            // ImportDoButton
            // 
            ImportDoButton.BackColor = System.Drawing.Color.Khaki;
            ImportDoButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ImportDoButton.Location = new System.Drawing.Point(101, 375);
            ImportDoButton.Name = "ImportDoButton";
            ImportDoButton.Size = new System.Drawing.Size(291, 34);
            ImportDoButton.TabIndex = 52;
            ImportDoButton.Text = "Выполнить импорт";
            ImportDoButton.UseVisualStyleBackColor = false;
            // 
            // NotProjectImportLabel
            // 
            NotProjectImportLabel.AutoSize = true;
            NotProjectImportLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            NotProjectImportLabel.ForeColor = System.Drawing.Color.Black;
            NotProjectImportLabel.Location = new System.Drawing.Point(17, 14);
            NotProjectImportLabel.Name = "NotProjectImportLabel";
            NotProjectImportLabel.Size = new System.Drawing.Size(268, 20);
            NotProjectImportLabel.TabIndex = 51;
            NotProjectImportLabel.Text = "Нет открытого текущего проекта!";
            // 
            // ExportTabPage
            // 
            ExportTabPage.Controls.Add(ExportDateGroupBox);
            ExportTabPage.Controls.Add(ExportWait_TextBox);
            ExportTabPage.Controls.Add(ExportDoButton);
            ExportTabPage.Controls.Add(NotProjectExportLabel);
            ExportTabPage.Controls.Add(ExportGroupBox);
            ExportTabPage.Location = new System.Drawing.Point(4, 22);
            ExportTabPage.Name = "ExportTabPage";
            ExportTabPage.Padding = new Padding(3);
            ExportTabPage.Size = new System.Drawing.Size(1243, 655);
            ExportTabPage.TabIndex = 5;
            ExportTabPage.Text = "Экспорт данных";
            ExportTabPage.UseVisualStyleBackColor = true;
            // 
            // ExportDateGroupBox
            // 
            ExportDateGroupBox.Controls.Add(ExportAllDatesCheckBox);
            ExportDateGroupBox.Controls.Add(ExportDateToLabel);
            ExportDateGroupBox.Controls.Add(ExportDateFromLabel);
            ExportDateGroupBox.Controls.Add(ExportDateTimePickerTo);
            ExportDateGroupBox.Controls.Add(ExportDateTimePickerFrom);
            ExportDateGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 204);
            ExportDateGroupBox.Location = new System.Drawing.Point(9, 44);
            ExportDateGroupBox.Name = "ExportDateGroupBox";
            ExportDateGroupBox.Size = new System.Drawing.Size(1071, 121);
            ExportDateGroupBox.TabIndex = 53;
            ExportDateGroupBox.TabStop = false;
            ExportDateGroupBox.Text = "Фильтр отбора даннных по времени";
            // 
            // ExportAllDatesCheckBox
            // 
            ExportAllDatesCheckBox.AutoSize = true;
            ExportAllDatesCheckBox.Location = new System.Drawing.Point(17, 22);
            ExportAllDatesCheckBox.Name = "ExportAllDatesCheckBox";
            ExportAllDatesCheckBox.Size = new System.Drawing.Size(88, 21);
            ExportAllDatesCheckBox.TabIndex = 5;
            ExportAllDatesCheckBox.Text = "Все даты";
            ExportAllDatesCheckBox.UseVisualStyleBackColor = true;
            // 
            // ExportDateToLabel
            // 
            ExportDateToLabel.AutoSize = true;
            ExportDateToLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ExportDateToLabel.Location = new System.Drawing.Point(47, 85);
            ExportDateToLabel.Name = "ExportDateToLabel";
            ExportDateToLabel.Size = new System.Drawing.Size(122, 13);
            ExportDateToLabel.TabIndex = 3;
            ExportDateToLabel.Text = "Конечная дата отбора:";
            // 
            // ExportDateFromLabel
            // 
            ExportDateFromLabel.AutoSize = true;
            ExportDateFromLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ExportDateFromLabel.Location = new System.Drawing.Point(47, 59);
            ExportDateFromLabel.Name = "ExportDateFromLabel";
            ExportDateFromLabel.Size = new System.Drawing.Size(129, 13);
            ExportDateFromLabel.TabIndex = 2;
            ExportDateFromLabel.Text = "Начальная дата отбора:";
            // 
            // ExportDateTimePickerTo
            // 
            ExportDateTimePickerTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ExportDateTimePickerTo.Location = new System.Drawing.Point(177, 82);
            ExportDateTimePickerTo.Name = "ExportDateTimePickerTo";
            ExportDateTimePickerTo.Size = new System.Drawing.Size(222, 20);
            ExportDateTimePickerTo.TabIndex = 1;
            // 
            // ExportDateTimePickerFrom
            // 
            ExportDateTimePickerFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ExportDateTimePickerFrom.Location = new System.Drawing.Point(177, 53);
            ExportDateTimePickerFrom.Name = "ExportDateTimePickerFrom";
            ExportDateTimePickerFrom.Size = new System.Drawing.Size(223, 20);
            ExportDateTimePickerFrom.TabIndex = 0;
            ExportDateTimePickerFrom.Value = new System.DateTime(1991, 1, 1, 0, 0, 0, 0);
            // 
            // ExportWait_TextBox
            // 
            ExportWait_TextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            ExportWait_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ExportWait_TextBox.ForeColor = System.Drawing.Color.Red;
            ExportWait_TextBox.Location = new System.Drawing.Point(607, 365);
            ExportWait_TextBox.Multiline = true;
            ExportWait_TextBox.Name = "ExportWait_TextBox";
            ExportWait_TextBox.Size = new System.Drawing.Size(325, 50);
            ExportWait_TextBox.TabIndex = 52;
            ExportWait_TextBox.Text = "      Идет выполнение операции!\r\nЭто может занять некоторое время";
            ExportWait_TextBox.Visible = false;
            // 
            // ExportDoButton
            // 
            ExportDoButton.BackColor = System.Drawing.Color.Khaki;
            ExportDoButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            ExportDoButton.Location = new System.Drawing.Point(310, 370);
            ExportDoButton.Name = "ExportDoButton";
            ExportDoButton.Size = new System.Drawing.Size(291, 34);
            ExportDoButton.TabIndex = 51;
            ExportDoButton.Text = "Выполнить экспорт";
            ExportDoButton.UseVisualStyleBackColor = false;
            // 
            // NotProjectExportLabel
            // 
            NotProjectExportLabel.AutoSize = true;
            NotProjectExportLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            NotProjectExportLabel.ForeColor = System.Drawing.Color.Black;
            NotProjectExportLabel.Location = new System.Drawing.Point(13, 13);
            NotProjectExportLabel.Name = "NotProjectExportLabel";
            NotProjectExportLabel.Size = new System.Drawing.Size(268, 20);
            NotProjectExportLabel.TabIndex = 50;
            NotProjectExportLabel.Text = "Нет открытого текущего проекта!";
            // 
            // ExportGroupBox
            // 
            ExportGroupBox.Controls.Add(FullProtocolCheckBox);
            ExportGroupBox.Controls.Add(ListNameTextBox);
            ExportGroupBox.Controls.Add(Label6);
            ExportGroupBox.Controls.Add(ExportFolderTextBox);
            ExportGroupBox.Controls.Add(Label20);
            ExportGroupBox.Controls.Add(FindExportFolderButton);
            ExportGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 204);
            ExportGroupBox.Location = new System.Drawing.Point(8, 188);
            ExportGroupBox.Name = "ExportGroupBox";
            ExportGroupBox.Size = new System.Drawing.Size(1072, 139);
            ExportGroupBox.TabIndex = 48;
            ExportGroupBox.TabStop = false;
            ExportGroupBox.Text = "Характеристики формируемых данных";
            // 
            // FullProtocolCheckBox
            // 
            FullProtocolCheckBox.AutoSize = true;
            FullProtocolCheckBox.Checked = true;
            FullProtocolCheckBox.CheckState = CheckState.Checked;
            FullProtocolCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 204);
            FullProtocolCheckBox.Location = new System.Drawing.Point(451, 81);
            FullProtocolCheckBox.Name = "FullProtocolCheckBox";
            FullProtocolCheckBox.Size = new System.Drawing.Size(380, 19);
            FullProtocolCheckBox.TabIndex = 26;
            FullProtocolCheckBox.Text = "Вывод в протокол расширенных сведений о содержимом БД";
            FullProtocolCheckBox.UseVisualStyleBackColor = true;
            // 
            // ListNameTextBox
            // 
            ListNameTextBox.Location = new System.Drawing.Point(263, 84);
            ListNameTextBox.Name = "ListNameTextBox";
            ListNameTextBox.Size = new System.Drawing.Size(127, 23);
            ListNameTextBox.TabIndex = 25;
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            Label6.Location = new System.Drawing.Point(29, 84);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(221, 13);
            Label6.TabIndex = 24;
            Label6.Text = "Имя листа ГГК (например Q4121 или R41)";
            // 
            // ExportFolderTextBox
            // 
            ExportFolderTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ExportFolderTextBox.Location = new System.Drawing.Point(263, 37);
            ExportFolderTextBox.Name = "ExportFolderTextBox";
            ExportFolderTextBox.ReadOnly = true;
            ExportFolderTextBox.Size = new System.Drawing.Size(677, 23);
            ExportFolderTextBox.TabIndex = 21;
            // 
            // Label20
            // 
            Label20.AutoSize = true;
            Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            Label20.Location = new System.Drawing.Point(38, 42);
            Label20.Name = "Label20";
            Label20.Size = new System.Drawing.Size(229, 13);
            Label20.TabIndex = 22;
            Label20.Text = "Где расположена папка первичных данных ";
            // 
            // FindExportFolderButton
            // 
            FindExportFolderButton.Image = (System.Drawing.Image)resources.GetObject("FindExportFolderButton.Image");
            FindExportFolderButton.Location = new System.Drawing.Point(956, 34);
            FindExportFolderButton.Name = "FindExportFolderButton";
            FindExportFolderButton.Size = new System.Drawing.Size(24, 29);
            FindExportFolderButton.TabIndex = 23;
            ToolTip1.SetToolTip(FindExportFolderButton, "Задание директория, в котором будет\r\nформироваться база первичных\r\nданных и карты фактов \r\n(имя формируемой в этом директории\r\nпапки первичных данных определяется\r\nзаданным пользователем именем листа)");
            FindExportFolderButton.UseVisualStyleBackColor = true;
            // 
            // DocumentsTabPage
            // 
            DocumentsTabPage.BorderStyle = BorderStyle.Fixed3D;
            DocumentsTabPage.Controls.Add(DocumentsGroupBox);
            DocumentsTabPage.Controls.Add(DocumentsWait_TextBox);
            DocumentsTabPage.Controls.Add(DocumentsDoButton);
            DocumentsTabPage.Controls.Add(NotDocumentsProjectLabel);
            DocumentsTabPage.Controls.Add(DocumentsAuthorsGroupBox);
            DocumentsTabPage.Controls.Add(DocumentsDateGroupBox);
            DocumentsTabPage.Location = new System.Drawing.Point(4, 22);
            DocumentsTabPage.Name = "DocumentsTabPage";
            DocumentsTabPage.Padding = new Padding(3);
            DocumentsTabPage.Size = new System.Drawing.Size(1243, 655);
            DocumentsTabPage.TabIndex = 6;
            DocumentsTabPage.Text = "Документы";
            DocumentsTabPage.UseVisualStyleBackColor = true;
            // 
            // DocumentsGroupBox
            // 
            DocumentsGroupBox.Controls.Add(Label18);
            DocumentsGroupBox.Controls.Add(DocumentsPrefixTextBox);
            DocumentsGroupBox.Controls.Add(GroupBox5);
            DocumentsGroupBox.Controls.Add(SplitByAuthorsDocumentsCheckBox);
            DocumentsGroupBox.Controls.Add(DocumentsFolderTextBox);
            DocumentsGroupBox.Controls.Add(Label19);
            DocumentsGroupBox.Controls.Add(FindDocumentsFolderButton);
            DocumentsGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 204);
            DocumentsGroupBox.Location = new System.Drawing.Point(8, 225);
            DocumentsGroupBox.Name = "DocumentsGroupBox";
            DocumentsGroupBox.Size = new System.Drawing.Size(1042, 322);
            DocumentsGroupBox.TabIndex = 59;
            DocumentsGroupBox.TabStop = false;
            DocumentsGroupBox.Text = "Характеристики формируемых данных";
            // 
            // Label18
            // 
            Label18.AutoSize = true;
            Label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            Label18.Location = new System.Drawing.Point(38, 86);
            Label18.Name = "Label18";
            Label18.Size = new System.Drawing.Size(198, 13);
            Label18.TabIndex = 29;
            Label18.Text = "Префикс формируемых имен файлов";
            // 
            // DocumentsPrefixTextBox
            // 
            DocumentsPrefixTextBox.Location = new System.Drawing.Point(249, 81);
            DocumentsPrefixTextBox.Name = "DocumentsPrefixTextBox";
            DocumentsPrefixTextBox.Size = new System.Drawing.Size(266, 23);
            DocumentsPrefixTextBox.TabIndex = 28;
            // 
            // GroupBox5
            // 
            GroupBox5.Controls.Add(FieldObsDataGroupBox);
            GroupBox5.Controls.Add(FieldObsCoordGroupBox);
            GroupBox5.Controls.Add(FieldObsPhotoGroupBox);
            GroupBox5.Controls.Add(SamplesDocFormCheckBox);
            GroupBox5.Controls.Add(FieldObsDocFormCheckBox);
            GroupBox5.Location = new System.Drawing.Point(63, 151);
            GroupBox5.Name = "GroupBox5";
            GroupBox5.Size = new System.Drawing.Size(951, 147);
            GroupBox5.TabIndex = 27;
            GroupBox5.TabStop = false;
            GroupBox5.Text = "Формируемые документы";
            // 
            // FieldObsDataGroupBox
            // 
            FieldObsDataGroupBox.Controls.Add(FieldObsDataFullRadioButton);
            FieldObsDataGroupBox.Controls.Add(FieldObsDataStandartRadioButton);
            FieldObsDataGroupBox.Location = new System.Drawing.Point(624, 73);
            FieldObsDataGroupBox.Name = "FieldObsDataGroupBox";
            FieldObsDataGroupBox.Size = new System.Drawing.Size(301, 62);
            FieldObsDataGroupBox.TabIndex = 4;
            FieldObsDataGroupBox.TabStop = false;
            FieldObsDataGroupBox.Text = "Состав полевого журнала";
            // 
            // FieldObsDataFullRadioButton
            // 
            FieldObsDataFullRadioButton.AutoSize = true;
            FieldObsDataFullRadioButton.Location = new System.Drawing.Point(132, 20);
            FieldObsDataFullRadioButton.Name = "FieldObsDataFullRadioButton";
            FieldObsDataFullRadioButton.Size = new System.Drawing.Size(119, 21);
            FieldObsDataFullRadioButton.TabIndex = 1;
            FieldObsDataFullRadioButton.TabStop = true;
            FieldObsDataFullRadioButton.Text = "Расширенный";
            FieldObsDataFullRadioButton.UseVisualStyleBackColor = true;
            // 
            // FieldObsDataStandartRadioButton
            // 
            FieldObsDataStandartRadioButton.AutoSize = true;
            FieldObsDataStandartRadioButton.Location = new System.Drawing.Point(7, 20);
            FieldObsDataStandartRadioButton.Name = "FieldObsDataStandartRadioButton";
            FieldObsDataStandartRadioButton.Size = new System.Drawing.Size(115, 21);
            FieldObsDataStandartRadioButton.TabIndex = 0;
            FieldObsDataStandartRadioButton.TabStop = true;
            FieldObsDataStandartRadioButton.Text = "Стандартный";
            FieldObsDataStandartRadioButton.UseVisualStyleBackColor = true;
            // 
            // FieldObsCoordGroupBox
            // 
            FieldObsCoordGroupBox.Controls.Add(FieldObsCoordGradRadioButton);
            FieldObsCoordGroupBox.Controls.Add(FieldObsCoordDecimalRadioButton);
            FieldObsCoordGroupBox.Location = new System.Drawing.Point(625, 18);
            FieldObsCoordGroupBox.Name = "FieldObsCoordGroupBox";
            FieldObsCoordGroupBox.Size = new System.Drawing.Size(301, 50);
            FieldObsCoordGroupBox.TabIndex = 3;
            FieldObsCoordGroupBox.TabStop = false;
            FieldObsCoordGroupBox.Text = "Представление координат";
            // 
            // FieldObsCoordGradRadioButton
            // 
            FieldObsCoordGradRadioButton.AutoSize = true;
            FieldObsCoordGradRadioButton.Location = new System.Drawing.Point(97, 20);
            FieldObsCoordGradRadioButton.Name = "FieldObsCoordGradRadioButton";
            FieldObsCoordGradRadioButton.Size = new System.Drawing.Size(198, 21);
            FieldObsCoordGradRadioButton.TabIndex = 1;
            FieldObsCoordGradRadioButton.TabStop = true;
            FieldObsCoordGradRadioButton.Text = "Градусы, минуты,секунды";
            FieldObsCoordGradRadioButton.UseVisualStyleBackColor = true;
            // 
            // FieldObsCoordDecimalRadioButton
            // 
            FieldObsCoordDecimalRadioButton.AutoSize = true;
            FieldObsCoordDecimalRadioButton.Location = new System.Drawing.Point(7, 20);
            FieldObsCoordDecimalRadioButton.Name = "FieldObsCoordDecimalRadioButton";
            FieldObsCoordDecimalRadioButton.Size = new System.Drawing.Size(76, 21);
            FieldObsCoordDecimalRadioButton.TabIndex = 0;
            FieldObsCoordDecimalRadioButton.TabStop = true;
            FieldObsCoordDecimalRadioButton.Text = "Decimal";
            FieldObsCoordDecimalRadioButton.UseVisualStyleBackColor = true;
            // 
            // FieldObsPhotoGroupBox
            // 
            FieldObsPhotoGroupBox.Controls.Add(FieldObsPhoto300RadioButton);
            FieldObsPhotoGroupBox.Controls.Add(FieldObsPhoto100RadioButton);
            FieldObsPhotoGroupBox.Controls.Add(FieldObsPhotoNoRadioButton);
            FieldObsPhotoGroupBox.Enabled = false;
            FieldObsPhotoGroupBox.Location = new System.Drawing.Point(232, 71);
            FieldObsPhotoGroupBox.Name = "FieldObsPhotoGroupBox";
            FieldObsPhotoGroupBox.Size = new System.Drawing.Size(374, 64);
            FieldObsPhotoGroupBox.TabIndex = 2;
            FieldObsPhotoGroupBox.TabStop = false;
            FieldObsPhotoGroupBox.Text = "Фото в журнал";
            // 
            // FieldObsPhoto300RadioButton
            // 
            FieldObsPhoto300RadioButton.AutoSize = true;
            FieldObsPhoto300RadioButton.Location = new System.Drawing.Point(238, 22);
            FieldObsPhoto300RadioButton.Name = "FieldObsPhoto300RadioButton";
            FieldObsPhoto300RadioButton.Size = new System.Drawing.Size(122, 21);
            FieldObsPhoto300RadioButton.TabIndex = 2;
            FieldObsPhoto300RadioButton.TabStop = true;
            FieldObsPhoto300RadioButton.Text = "С фото 300 pxl";
            FieldObsPhoto300RadioButton.UseVisualStyleBackColor = true;
            // 
            // FieldObsPhoto100RadioButton
            // 
            FieldObsPhoto100RadioButton.AutoSize = true;
            FieldObsPhoto100RadioButton.Location = new System.Drawing.Point(108, 23);
            FieldObsPhoto100RadioButton.Name = "FieldObsPhoto100RadioButton";
            FieldObsPhoto100RadioButton.Size = new System.Drawing.Size(122, 21);
            FieldObsPhoto100RadioButton.TabIndex = 1;
            FieldObsPhoto100RadioButton.TabStop = true;
            FieldObsPhoto100RadioButton.Text = "С фото 100 pxl";
            FieldObsPhoto100RadioButton.UseVisualStyleBackColor = true;
            // 
            // FieldObsPhotoNoRadioButton
            // 
            FieldObsPhotoNoRadioButton.AutoSize = true;
            FieldObsPhotoNoRadioButton.Location = new System.Drawing.Point(7, 23);
            FieldObsPhotoNoRadioButton.Name = "FieldObsPhotoNoRadioButton";
            FieldObsPhotoNoRadioButton.Size = new System.Drawing.Size(88, 21);
            FieldObsPhotoNoRadioButton.TabIndex = 0;
            FieldObsPhotoNoRadioButton.TabStop = true;
            FieldObsPhotoNoRadioButton.Text = "Без фото";
            FieldObsPhotoNoRadioButton.UseVisualStyleBackColor = true;
            // 
            // SamplesDocFormCheckBox
            // 
            SamplesDocFormCheckBox.AutoSize = true;
            SamplesDocFormCheckBox.Checked = true;
            SamplesDocFormCheckBox.CheckState = CheckState.Checked;
            SamplesDocFormCheckBox.Location = new System.Drawing.Point(17, 33);
            SamplesDocFormCheckBox.Name = "SamplesDocFormCheckBox";
            SamplesDocFormCheckBox.Size = new System.Drawing.Size(155, 21);
            SamplesDocFormCheckBox.TabIndex = 1;
            SamplesDocFormCheckBox.Text = "Журналы образцов";
            SamplesDocFormCheckBox.UseVisualStyleBackColor = true;
            // 
            // FieldObsDocFormCheckBox
            // 
            FieldObsDocFormCheckBox.AutoSize = true;
            FieldObsDocFormCheckBox.Checked = true;
            FieldObsDocFormCheckBox.CheckState = CheckState.Checked;
            FieldObsDocFormCheckBox.Location = new System.Drawing.Point(197, 33);
            FieldObsDocFormCheckBox.Name = "FieldObsDocFormCheckBox";
            FieldObsDocFormCheckBox.Size = new System.Drawing.Size(148, 21);
            FieldObsDocFormCheckBox.TabIndex = 0;
            FieldObsDocFormCheckBox.Text = "Полевые журналы";
            FieldObsDocFormCheckBox.UseVisualStyleBackColor = true;
            // 
            // SplitByAuthorsDocumentsCheckBox
            // 
            SplitByAuthorsDocumentsCheckBox.AutoSize = true;
            SplitByAuthorsDocumentsCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 204);
            SplitByAuthorsDocumentsCheckBox.Location = new System.Drawing.Point(41, 126);
            SplitByAuthorsDocumentsCheckBox.Name = "SplitByAuthorsDocumentsCheckBox";
            SplitByAuthorsDocumentsCheckBox.Size = new System.Drawing.Size(232, 19);
            SplitByAuthorsDocumentsCheckBox.TabIndex = 26;
            SplitByAuthorsDocumentsCheckBox.Text = "Разбиение документов по авторам";
            SplitByAuthorsDocumentsCheckBox.UseVisualStyleBackColor = true;
            // 
            // DocumentsFolderTextBox
            // 
            DocumentsFolderTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            DocumentsFolderTextBox.Location = new System.Drawing.Point(195, 37);
            DocumentsFolderTextBox.Name = "DocumentsFolderTextBox";
            DocumentsFolderTextBox.ReadOnly = true;
            DocumentsFolderTextBox.Size = new System.Drawing.Size(642, 23);
            DocumentsFolderTextBox.TabIndex = 21;
            // 
            // Label19
            // 
            Label19.AutoSize = true;
            Label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            Label19.Location = new System.Drawing.Point(38, 42);
            Label19.Name = "Label19";
            Label19.Size = new System.Drawing.Size(151, 13);
            Label19.TabIndex = 22;
            Label19.Text = "Путь к папке документации ";
            // 
            // FindDocumentsFolderButton
            // 
            FindDocumentsFolderButton.Image = (System.Drawing.Image)resources.GetObject("FindDocumentsFolderButton.Image");
            FindDocumentsFolderButton.Location = new System.Drawing.Point(852, 34);
            FindDocumentsFolderButton.Name = "FindDocumentsFolderButton";
            FindDocumentsFolderButton.Size = new System.Drawing.Size(24, 29);
            FindDocumentsFolderButton.TabIndex = 23;
            ToolTip1.SetToolTip(FindDocumentsFolderButton, "Задание папки в которой будут\r\nформироваться выходные документы");
            FindDocumentsFolderButton.UseVisualStyleBackColor = true;
            // 
            // DocumentsWait_TextBox
            // 
            DocumentsWait_TextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            DocumentsWait_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            DocumentsWait_TextBox.ForeColor = System.Drawing.Color.Red;
            DocumentsWait_TextBox.Location = new System.Drawing.Point(38, 573);
            DocumentsWait_TextBox.Multiline = true;
            DocumentsWait_TextBox.Name = "DocumentsWait_TextBox";
            DocumentsWait_TextBox.Size = new System.Drawing.Size(325, 50);
            DocumentsWait_TextBox.TabIndex = 58;
            DocumentsWait_TextBox.Text = "      Идет выполнение операции!\r\nЭто может занять некоторое время";
            DocumentsWait_TextBox.Visible = false;
            // 
            // DocumentsDoButton
            // 
            DocumentsDoButton.BackColor = System.Drawing.Color.Khaki;
            DocumentsDoButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            DocumentsDoButton.Location = new System.Drawing.Point(386, 573);
            DocumentsDoButton.Name = "DocumentsDoButton";
            DocumentsDoButton.Size = new System.Drawing.Size(291, 34);
            DocumentsDoButton.TabIndex = 57;
            DocumentsDoButton.Text = "Сформировать документы";
            DocumentsDoButton.UseVisualStyleBackColor = false;
            // 
            // NotDocumentsProjectLabel
            // 
            NotDocumentsProjectLabel.AutoSize = true;
            NotDocumentsProjectLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            NotDocumentsProjectLabel.ForeColor = System.Drawing.Color.Black;
            NotDocumentsProjectLabel.Location = new System.Drawing.Point(13, 17);
            NotDocumentsProjectLabel.Name = "NotDocumentsProjectLabel";
            NotDocumentsProjectLabel.Size = new System.Drawing.Size(268, 20);
            NotDocumentsProjectLabel.TabIndex = 56;
            NotDocumentsProjectLabel.Text = "Нет открытого текущего проекта!";
            // 
            // DocumentsAuthorsGroupBox
            // 
            DocumentsAuthorsGroupBox.Controls.Add(DocumentsAllAuthorsCheckBox);
            DocumentsAuthorsGroupBox.Controls.Add(DocumentsAuthorsCheckedListBox);
            DocumentsAuthorsGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 204);
            DocumentsAuthorsGroupBox.Location = new System.Drawing.Point(421, 43);
            DocumentsAuthorsGroupBox.Name = "DocumentsAuthorsGroupBox";
            DocumentsAuthorsGroupBox.Size = new System.Drawing.Size(629, 167);
            DocumentsAuthorsGroupBox.TabIndex = 55;
            DocumentsAuthorsGroupBox.TabStop = false;
            DocumentsAuthorsGroupBox.Text = "Фильтр отбора данных по авторам";
            // 
            // DocumentsAllAuthorsCheckBox
            // 
            DocumentsAllAuthorsCheckBox.AutoSize = true;
            DocumentsAllAuthorsCheckBox.Location = new System.Drawing.Point(15, 28);
            DocumentsAllAuthorsCheckBox.Name = "DocumentsAllAuthorsCheckBox";
            DocumentsAllAuthorsCheckBox.Size = new System.Drawing.Size(103, 21);
            DocumentsAllAuthorsCheckBox.TabIndex = 1;
            DocumentsAllAuthorsCheckBox.Text = "Все авторы";
            DocumentsAllAuthorsCheckBox.UseVisualStyleBackColor = true;
            // 
            // DocumentsAuthorsCheckedListBox
            // 
            DocumentsAuthorsCheckedListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            DocumentsAuthorsCheckedListBox.FormattingEnabled = true;
            DocumentsAuthorsCheckedListBox.HorizontalScrollbar = true;
            DocumentsAuthorsCheckedListBox.Location = new System.Drawing.Point(15, 61);
            DocumentsAuthorsCheckedListBox.Name = "DocumentsAuthorsCheckedListBox";
            DocumentsAuthorsCheckedListBox.ScrollAlwaysVisible = true;
            DocumentsAuthorsCheckedListBox.Size = new System.Drawing.Size(445, 79);
            DocumentsAuthorsCheckedListBox.TabIndex = 0;
            // 
            // DocumentsDateGroupBox
            // 
            DocumentsDateGroupBox.Controls.Add(DocumentsAllDatesCheckBox);
            DocumentsDateGroupBox.Controls.Add(DocumentsDateToLabel);
            DocumentsDateGroupBox.Controls.Add(DocumentsDateFromLabel);
            DocumentsDateGroupBox.Controls.Add(DocumentsDateTimePickerTo);
            DocumentsDateGroupBox.Controls.Add(DocumentsDateTimePickerFrom);
            DocumentsDateGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 204);
            DocumentsDateGroupBox.Location = new System.Drawing.Point(8, 43);
            DocumentsDateGroupBox.Name = "DocumentsDateGroupBox";
            DocumentsDateGroupBox.Size = new System.Drawing.Size(389, 167);
            DocumentsDateGroupBox.TabIndex = 54;
            DocumentsDateGroupBox.TabStop = false;
            DocumentsDateGroupBox.Text = "Фильтр отбора даннных по времени";
            // 
            // DocumentsAllDatesCheckBox
            // 
            DocumentsAllDatesCheckBox.AutoSize = true;
            DocumentsAllDatesCheckBox.Location = new System.Drawing.Point(9, 28);
            DocumentsAllDatesCheckBox.Name = "DocumentsAllDatesCheckBox";
            DocumentsAllDatesCheckBox.Size = new System.Drawing.Size(88, 21);
            DocumentsAllDatesCheckBox.TabIndex = 4;
            DocumentsAllDatesCheckBox.Text = "Все даты";
            DocumentsAllDatesCheckBox.UseVisualStyleBackColor = true;
            // 
            // DocumentsDateToLabel
            // 
            DocumentsDateToLabel.AutoSize = true;
            DocumentsDateToLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            DocumentsDateToLabel.Location = new System.Drawing.Point(6, 108);
            DocumentsDateToLabel.Name = "DocumentsDateToLabel";
            DocumentsDateToLabel.Size = new System.Drawing.Size(84, 13);
            DocumentsDateToLabel.TabIndex = 3;
            DocumentsDateToLabel.Text = "Конечная дата:";
            // 
            // DocumentsDateFromLabel
            // 
            DocumentsDateFromLabel.AutoSize = true;
            DocumentsDateFromLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            DocumentsDateFromLabel.Location = new System.Drawing.Point(6, 82);
            DocumentsDateFromLabel.Name = "DocumentsDateFromLabel";
            DocumentsDateFromLabel.Size = new System.Drawing.Size(91, 13);
            DocumentsDateFromLabel.TabIndex = 2;
            DocumentsDateFromLabel.Text = "Начальная дата:";
            // 
            // DocumentsDateTimePickerTo
            // 
            DocumentsDateTimePickerTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            DocumentsDateTimePickerTo.Location = new System.Drawing.Point(101, 105);
            DocumentsDateTimePickerTo.Name = "DocumentsDateTimePickerTo";
            DocumentsDateTimePickerTo.Size = new System.Drawing.Size(222, 20);
            DocumentsDateTimePickerTo.TabIndex = 1;
            // 
            // DocumentsDateTimePickerFrom
            // 
            DocumentsDateTimePickerFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            DocumentsDateTimePickerFrom.Location = new System.Drawing.Point(100, 76);
            DocumentsDateTimePickerFrom.Name = "DocumentsDateTimePickerFrom";
            DocumentsDateTimePickerFrom.Size = new System.Drawing.Size(223, 20);
            DocumentsDateTimePickerFrom.TabIndex = 0;
            DocumentsDateTimePickerFrom.Value = new System.DateTime(1991, 1, 1, 0, 0, 0, 0);
            // 
            // TmpFolderTabPage
            // 
            TmpFolderTabPage.Controls.Add(CommonTempFolderLabel);
            TmpFolderTabPage.Controls.Add(CommonTempFolderGroupBox);
            TmpFolderTabPage.Location = new System.Drawing.Point(4, 22);
            TmpFolderTabPage.Name = "TmpFolderTabPage";
            TmpFolderTabPage.Padding = new Padding(3);
            TmpFolderTabPage.Size = new System.Drawing.Size(1243, 655);
            TmpFolderTabPage.TabIndex = 8;
            TmpFolderTabPage.Text = "Рабочая папка";
            TmpFolderTabPage.UseVisualStyleBackColor = true;
            // 
            // CommonTempFolderLabel
            // 
            CommonTempFolderLabel.AutoSize = true;
            CommonTempFolderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            CommonTempFolderLabel.ForeColor = System.Drawing.Color.Red;
            CommonTempFolderLabel.Location = new System.Drawing.Point(27, 25);
            CommonTempFolderLabel.Name = "CommonTempFolderLabel";
            CommonTempFolderLabel.Size = new System.Drawing.Size(502, 34);
            CommonTempFolderLabel.TabIndex = 37;
            CommonTempFolderLabel.Text = "В настоящее время активизирован проект на mtp-устройстве\r\nсмена рабочей папки возможна только в нейтральном состоянии";
            // 
            // CommonTempFolderGroupBox
            // 
            CommonTempFolderGroupBox.Controls.Add(CommonTempFolderPathTextBox);
            CommonTempFolderGroupBox.Controls.Add(Label25);
            CommonTempFolderGroupBox.Controls.Add(CommonTempFolderFindButton);
            CommonTempFolderGroupBox.Location = new System.Drawing.Point(30, 42);
            CommonTempFolderGroupBox.Name = "CommonTempFolderGroupBox";
            CommonTempFolderGroupBox.Size = new System.Drawing.Size(439, 88);
            CommonTempFolderGroupBox.TabIndex = 36;
            CommonTempFolderGroupBox.TabStop = false;
            // 
            // CommonTempFolderPathTextBox
            // 
            CommonTempFolderPathTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            CommonTempFolderPathTextBox.Location = new System.Drawing.Point(6, 37);
            CommonTempFolderPathTextBox.Name = "CommonTempFolderPathTextBox";
            CommonTempFolderPathTextBox.ReadOnly = true;
            CommonTempFolderPathTextBox.Size = new System.Drawing.Size(384, 26);
            CommonTempFolderPathTextBox.TabIndex = 33;
            // 
            // Label25
            // 
            Label25.AutoSize = true;
            Label25.ForeColor = System.Drawing.Color.SteelBlue;
            Label25.Location = new System.Drawing.Point(6, 21);
            Label25.Name = "Label25";
            Label25.Size = new System.Drawing.Size(245, 13);
            Label25.TabIndex = 35;
            Label25.Text = "Путь к папке для хранения временных файлов";
            // 
            // CommonTempFolderFindButton
            // 
            CommonTempFolderFindButton.Image = (System.Drawing.Image)resources.GetObject("CommonTempFolderFindButton.Image");
            CommonTempFolderFindButton.Location = new System.Drawing.Point(396, 34);
            CommonTempFolderFindButton.Name = "CommonTempFolderFindButton";
            CommonTempFolderFindButton.Size = new System.Drawing.Size(24, 29);
            CommonTempFolderFindButton.TabIndex = 34;
            ToolTip1.SetToolTip(CommonTempFolderFindButton, "Задание нового расположения рабочей папки\r\nдля хранения временных файлов");
            CommonTempFolderFindButton.UseVisualStyleBackColor = true;
            // 
            // OpenFileDialog1
            // 
            OpenFileDialog1.FileName = "OpenFileDialog1";
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1251, 681);
            Controls.Add(TabControl1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "Form1";
            Text = "Sherpa: Управление проектами ";
            TabControl1.ResumeLayout(false);
            NewProjectTabPage.ResumeLayout(false);
            NewProjectTabPage.PerformLayout();
            UserExtentGroupBox.ResumeLayout(false);
            UserExtentGroupBox.PerformLayout();
            GroupBox10.ResumeLayout(false);
            GroupBox10.PerformLayout();
            GroupBox6.ResumeLayout(false);
            GroupBox6.PerformLayout();
            GroupBox2.ResumeLayout(false);
            GroupBox2.PerformLayout();
            OpenProjectTabPage.ResumeLayout(false);
            OpenProjectTabPage.PerformLayout();
            GroupBox3.ResumeLayout(false);
            GroupBox3.PerformLayout();
            GroupBox4.ResumeLayout(false);
            GroupBox4.PerformLayout();
            RastersTabPage.ResumeLayout(false);
            PreViewPanel.ResumeLayout(false);
            PreViewPanel.PerformLayout();
            PreViewCoordPanel.ResumeLayout(false);
            PreViewXYPanel.ResumeLayout(false);
            PreViewXYPanel.PerformLayout();
            PreViewButtonsPanel.ResumeLayout(false);
            CntrlPanel.ResumeLayout(false);
            RasterDefVariantsPanel.ResumeLayout(false);
            RasterBasePanel.ResumeLayout(false);
            BaseNavPanel.ResumeLayout(false);
            TreeViewPanel.ResumeLayout(false);
            BazeNavHdrPanel.ResumeLayout(false);
            BazeNavHdrPanel.PerformLayout();
            BaseOpPanel.ResumeLayout(false);
            BaseOpPanel.PerformLayout();
            RasterDefPanel.ResumeLayout(false);
            RasterDefPanel.PerformLayout();
            CopyRasterPanel.ResumeLayout(false);
            CopyRasterPanel.PerformLayout();
            ImportRasterPanel.ResumeLayout(false);
            ImportRasterPanel.PerformLayout();
            RasterDefEditPanel.ResumeLayout(false);
            RasterDefEditPanel.PerformLayout();
            LayersTreePanel.ResumeLayout(false);
            LayersTreePanel_SplitContainer.Panel1.ResumeLayout(false);
            LayersTreePanel_SplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)LayersTreePanel_SplitContainer).EndInit();
            LayersTreePanel_SplitContainer.ResumeLayout(false);
            baseRastersTreeView_Panel.ResumeLayout(false);
            baseRasterCommentTextBox_Panel.ResumeLayout(false);
            baseRasterCommentTextBox_Panel.PerformLayout();
            workRastersCentral_Panel.ResumeLayout(false);
            workRastersBottom_Panel.ResumeLayout(false);
            workRastersTop_Panel.ResumeLayout(false);
            RasterDefType_Panel.ResumeLayout(false);
            DbTabPage.ResumeLayout(false);
            DbTabPage.PerformLayout();
            ReadTaskPointsGroupBox.ResumeLayout(false);
            ReadTaskPointsGroupBox.PerformLayout();
            SyncProjectGroupBox.ResumeLayout(false);
            SyncProjectGroupBox.PerformLayout();
            GroupBox9.ResumeLayout(false);
            GroupBox9.PerformLayout();
            CopyToTabletGroupBox.ResumeLayout(false);
            CopyToTabletGroupBox.PerformLayout();
            CopyFromTabletGroupBox.ResumeLayout(false);
            CopyFromTabletGroupBox.PerformLayout();
            AddDataGroupBox.ResumeLayout(false);
            AddDataGroupBox.PerformLayout();
            GroupBox8.ResumeLayout(false);
            GroupBox8.PerformLayout();
            GroupBox7.ResumeLayout(false);
            GroupBox7.PerformLayout();
            ImportTabPage.ResumeLayout(false);
            ImportTabPage.PerformLayout();
            ImportGroupBox.ResumeLayout(false);
            ImportGroupBox.PerformLayout();
            ImportDateGroupBox.ResumeLayout(false);
            ImportDateGroupBox.PerformLayout();
            ExportTabPage.ResumeLayout(false);
            ExportTabPage.PerformLayout();
            ExportDateGroupBox.ResumeLayout(false);
            ExportDateGroupBox.PerformLayout();
            ExportGroupBox.ResumeLayout(false);
            ExportGroupBox.PerformLayout();
            DocumentsTabPage.ResumeLayout(false);
            DocumentsTabPage.PerformLayout();
            DocumentsGroupBox.ResumeLayout(false);
            DocumentsGroupBox.PerformLayout();
            GroupBox5.ResumeLayout(false);
            GroupBox5.PerformLayout();
            FieldObsDataGroupBox.ResumeLayout(false);
            FieldObsDataGroupBox.PerformLayout();
            FieldObsCoordGroupBox.ResumeLayout(false);
            FieldObsCoordGroupBox.PerformLayout();
            FieldObsPhotoGroupBox.ResumeLayout(false);
            FieldObsPhotoGroupBox.PerformLayout();
            DocumentsAuthorsGroupBox.ResumeLayout(false);
            DocumentsAuthorsGroupBox.PerformLayout();
            DocumentsDateGroupBox.ResumeLayout(false);
            DocumentsDateGroupBox.PerformLayout();
            TmpFolderTabPage.ResumeLayout(false);
            TmpFolderTabPage.PerformLayout();
            CommonTempFolderGroupBox.ResumeLayout(false);
            CommonTempFolderGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
