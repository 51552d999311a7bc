using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace Sherpa
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	public partial class Form1 : System.Windows.Forms.Form
	{

		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.BottomInfoPanel = new System.Windows.Forms.Panel();
            this.Panel2 = new System.Windows.Forms.Panel();
            this.AllViewButton = new System.Windows.Forms.Button();
            this.MinusButton = new System.Windows.Forms.Button();
            this.PlusScaleButton = new System.Windows.Forms.Button();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.RoutComboBox = new System.Windows.Forms.ComboBox();
            this.GpsStatusButton = new System.Windows.Forms.Button();
            this.ViewMyLocationByGpsButton = new System.Windows.Forms.Button();
            this.InfoComboBox = new System.Windows.Forms.ComboBox();
            this.ScaleTrackBar = new System.Windows.Forms.TrackBar();
            this.UpperInfoPanel = new System.Windows.Forms.Panel();
            this.ServPanel = new System.Windows.Forms.Panel();
            this.DrawPointButton = new System.Windows.Forms.Button();
            this.DrawPolygonButton = new System.Windows.Forms.Button();
            this.DrawLineButton = new System.Windows.Forms.Button();
            this.RulerButton = new System.Windows.Forms.Button();
            this.CmdsButton = new System.Windows.Forms.Button();
            this.PositionMoveButton = new System.Windows.Forms.Button();
            this.HandToolButton = new System.Windows.Forms.Button();
            this.NewPointByHandButton = new System.Windows.Forms.Button();
            this.EditDescriptionButton = new System.Windows.Forms.Button();
            this.SelectButton = new System.Windows.Forms.Button();
            this.GpsPanel = new System.Windows.Forms.Panel();
            this.NewVertexPointByGpsButton = new System.Windows.Forms.Button();
            this.TaskButton = new System.Windows.Forms.Button();
            this.NewPhotoPointByGpsButton = new System.Windows.Forms.Button();
            this.NewObsPointByGpsButton = new System.Windows.Forms.Button();
            this.NewIntervalPointByGpsButton = new System.Windows.Forms.Button();
            this.NewSamplePointByGpsButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.StopButton = new System.Windows.Forms.Button();
            this.MainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.ToolsSplitContainer = new System.Windows.Forms.SplitContainer();
            this.StyleButton = new System.Windows.Forms.Button();
            this.VectorStyleButton = new System.Windows.Forms.Button();
            this.LayersButton = new System.Windows.Forms.Button();
            this.OpenProjectButton = new System.Windows.Forms.Button();
            this.LayersTreePanel = new System.Windows.Forms.Panel();
            this.LayersTreePanel_SplitContainer = new System.Windows.Forms.SplitContainer();
            this.baseRastersTreeView_Panel = new System.Windows.Forms.Panel();
            this.baseRastersTreeView = new System.Windows.Forms.TreeView();
            this.baseRasterCommentTextBox_Panel = new System.Windows.Forms.Panel();
            this.baseRasterCommentTextBox = new System.Windows.Forms.TextBox();
            this.workRastersCentral_Panel = new System.Windows.Forms.Panel();
            this.workRasters_Panel = new System.Windows.Forms.Panel();
            this.workRastersCentral_Panel2 = new System.Windows.Forms.Panel();
            this.workRastersCentral_Panel1 = new System.Windows.Forms.Panel();
            this.workRastersBottom_Panel = new System.Windows.Forms.Panel();
            this.workRastersDelete_Button = new System.Windows.Forms.Button();
            this.baseRastersTreeOpenCloseMode_Button = new System.Windows.Forms.Button();
            this.workRastersTop_Panel = new System.Windows.Forms.Panel();
            this.workRastersResetAll_Button = new System.Windows.Forms.Button();
            this.workRastersClearAll_Button = new System.Windows.Forms.Button();
            this.RasterLayersButton_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.BottomInfoPanel.SuspendLayout();
            this.Panel2.SuspendLayout();
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.ScaleTrackBar).BeginInit();
            this.UpperInfoPanel.SuspendLayout();
            this.ServPanel.SuspendLayout();
            this.GpsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.MainSplitContainer).BeginInit();
            this.MainSplitContainer.Panel1.SuspendLayout();
            this.MainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.ToolsSplitContainer).BeginInit();
            this.ToolsSplitContainer.Panel1.SuspendLayout();
            this.ToolsSplitContainer.Panel2.SuspendLayout();
            this.ToolsSplitContainer.SuspendLayout();
            this.LayersTreePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.LayersTreePanel_SplitContainer).BeginInit();
            this.LayersTreePanel_SplitContainer.Panel1.SuspendLayout();
            this.LayersTreePanel_SplitContainer.Panel2.SuspendLayout();
            this.LayersTreePanel_SplitContainer.SuspendLayout();
            this.baseRastersTreeView_Panel.SuspendLayout();
            this.baseRasterCommentTextBox_Panel.SuspendLayout();
            this.workRastersCentral_Panel.SuspendLayout();
            this.workRastersBottom_Panel.SuspendLayout();
            this.workRastersTop_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // BottomInfoPanel
            // 
            this.BottomInfoPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BottomInfoPanel.Controls.Add(this.Panel2);
            this.BottomInfoPanel.Controls.Add(this.Panel1);
            this.BottomInfoPanel.Controls.Add(this.ScaleTrackBar);
            this.BottomInfoPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomInfoPanel.Location = new System.Drawing.Point(0, 581);
            this.BottomInfoPanel.Name = "BottomInfoPanel";
            this.BottomInfoPanel.Size = new System.Drawing.Size(856, 51);
            this.BottomInfoPanel.TabIndex = 0;
            // 
            // Panel2
            // 
            this.Panel2.Controls.Add(this.AllViewButton);
            this.Panel2.Controls.Add(this.MinusButton);
            this.Panel2.Controls.Add(this.PlusScaleButton);
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel2.Location = new System.Drawing.Point(0, 0);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new System.Drawing.Size(150, 47);
            this.Panel2.TabIndex = 5;
            // 
            // AllViewButton
            // 
            this.AllViewButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("AllViewButton.BackgroundImage");
            this.AllViewButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.AllViewButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.AllViewButton.Location = new System.Drawing.Point(90, 0);
            this.AllViewButton.Name = "AllViewButton";
            this.AllViewButton.Size = new System.Drawing.Size(45, 47);
            this.AllViewButton.TabIndex = 3;
            this.AllViewButton.UseVisualStyleBackColor = true;
            // 
            // MinusButton
            // 
            this.MinusButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("MinusButton.BackgroundImage");
            this.MinusButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.MinusButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.MinusButton.Location = new System.Drawing.Point(45, 0);
            this.MinusButton.Name = "MinusButton";
            this.MinusButton.Size = new System.Drawing.Size(45, 47);
            this.MinusButton.TabIndex = 2;
            this.MinusButton.UseVisualStyleBackColor = true;
            // 
            // PlusScaleButton
            // 
            this.PlusScaleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PlusScaleButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.PlusScaleButton.Image = (System.Drawing.Image)resources.GetObject("PlusScaleButton.Image");
            this.PlusScaleButton.Location = new System.Drawing.Point(0, 0);
            this.PlusScaleButton.Name = "PlusScaleButton";
            this.PlusScaleButton.Size = new System.Drawing.Size(45, 47);
            this.PlusScaleButton.TabIndex = 1;
            this.PlusScaleButton.UseVisualStyleBackColor = true;
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.RoutComboBox);
            this.Panel1.Controls.Add(this.GpsStatusButton);
            this.Panel1.Controls.Add(this.ViewMyLocationByGpsButton);
            this.Panel1.Controls.Add(this.InfoComboBox);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.Panel1.Location = new System.Drawing.Point(232, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(620, 47);
            this.Panel1.TabIndex = 4;
            // 
            // RoutComboBox
            // 
            this.RoutComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RoutComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.RoutComboBox.FormattingEnabled = true;
            this.RoutComboBox.Location = new System.Drawing.Point(268, 13);
            this.RoutComboBox.Name = "RoutComboBox";
            this.RoutComboBox.Size = new System.Drawing.Size(207, 28);
            this.RoutComboBox.TabIndex = 16;
            // 
            // GpsStatusButton
            // 
            this.GpsStatusButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.GpsStatusButton.Location = new System.Drawing.Point(565, 1);
            this.GpsStatusButton.Name = "GpsStatusButton";
            this.GpsStatusButton.Size = new System.Drawing.Size(45, 45);
            this.GpsStatusButton.TabIndex = 15;
            this.GpsStatusButton.UseVisualStyleBackColor = true;
            // 
            // ViewMyLocationByGpsButton
            // 
            this.ViewMyLocationByGpsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ViewMyLocationByGpsButton.Image = (System.Drawing.Image)resources.GetObject("ViewMyLocationByGpsButton.Image");
            this.ViewMyLocationByGpsButton.Location = new System.Drawing.Point(512, 1);
            this.ViewMyLocationByGpsButton.Name = "ViewMyLocationByGpsButton";
            this.ViewMyLocationByGpsButton.Size = new System.Drawing.Size(45, 45);
            this.ViewMyLocationByGpsButton.TabIndex = 8;
            this.ViewMyLocationByGpsButton.UseVisualStyleBackColor = true;
            // 
            // InfoComboBox
            // 
            this.InfoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InfoComboBox.Enabled = false;
            this.InfoComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.InfoComboBox.FormattingEnabled = true;
            this.InfoComboBox.Items.AddRange(new object[] {
            "5000.5, 100000.4",
            "180 56 67, 180 56 44",
            "gfgfhgfhh",
            "jhgjhgjj",
            "hgkjk",
            "hjgkjkk"});
            this.InfoComboBox.Location = new System.Drawing.Point(3, 13);
            this.InfoComboBox.Name = "InfoComboBox";
            this.InfoComboBox.Size = new System.Drawing.Size(249, 28);
            this.InfoComboBox.TabIndex = 3;
            // 
            // ScaleTrackBar
            // 
            this.ScaleTrackBar.LargeChange = 1;
            this.ScaleTrackBar.Location = new System.Drawing.Point(10, 4);
            this.ScaleTrackBar.Maximum = 100;
            this.ScaleTrackBar.Minimum = 1;
            this.ScaleTrackBar.Name = "ScaleTrackBar";
            this.ScaleTrackBar.Size = new System.Drawing.Size(125, 45);
            this.ScaleTrackBar.TabIndex = 0;
            this.ScaleTrackBar.Value = 1;
            // 
            // UpperInfoPanel
            // 
            this.UpperInfoPanel.AutoScroll = true;
            this.UpperInfoPanel.AutoScrollMargin = new System.Drawing.Size(5, 5);
            this.UpperInfoPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.UpperInfoPanel.Controls.Add(this.ServPanel);
            this.UpperInfoPanel.Controls.Add(this.GpsPanel);
            this.UpperInfoPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.UpperInfoPanel.Location = new System.Drawing.Point(0, 0);
            this.UpperInfoPanel.Name = "UpperInfoPanel";
            this.UpperInfoPanel.Size = new System.Drawing.Size(856, 68);
            this.UpperInfoPanel.TabIndex = 1;
            // 
            // ServPanel
            // 
            this.ServPanel.Controls.Add(this.DrawPointButton);
            this.ServPanel.Controls.Add(this.DrawPolygonButton);
            this.ServPanel.Controls.Add(this.DrawLineButton);
            this.ServPanel.Controls.Add(this.RulerButton);
            this.ServPanel.Controls.Add(this.CmdsButton);
            this.ServPanel.Controls.Add(this.PositionMoveButton);
            this.ServPanel.Controls.Add(this.HandToolButton);
            this.ServPanel.Controls.Add(this.NewPointByHandButton);
            this.ServPanel.Controls.Add(this.EditDescriptionButton);
            this.ServPanel.Controls.Add(this.SelectButton);
            this.ServPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.ServPanel.Location = new System.Drawing.Point(0, 0);
            this.ServPanel.Name = "ServPanel";
            this.ServPanel.Size = new System.Drawing.Size(530, 64);
            this.ServPanel.TabIndex = 18;
            // 
            // DrawPointButton
            // 
            this.DrawPointButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DrawPointButton.Image = (System.Drawing.Image)resources.GetObject("DrawPointButton.Image");
            this.DrawPointButton.Location = new System.Drawing.Point(375, 3);
            this.DrawPointButton.Name = "DrawPointButton";
            this.DrawPointButton.Size = new System.Drawing.Size(45, 45);
            this.DrawPointButton.TabIndex = 19;
            this.DrawPointButton.UseVisualStyleBackColor = true;
            // 
            // DrawPolygonButton
            // 
            this.DrawPolygonButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DrawPolygonButton.Image = (System.Drawing.Image)resources.GetObject("DrawPolygonButton.Image");
            this.DrawPolygonButton.Location = new System.Drawing.Point(324, 3);
            this.DrawPolygonButton.Name = "DrawPolygonButton";
            this.DrawPolygonButton.Size = new System.Drawing.Size(45, 45);
            this.DrawPolygonButton.TabIndex = 18;
            this.DrawPolygonButton.UseVisualStyleBackColor = true;
            // 
            // DrawLineButton
            // 
            this.DrawLineButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DrawLineButton.Image = (System.Drawing.Image)resources.GetObject("DrawLineButton.Image");
            this.DrawLineButton.Location = new System.Drawing.Point(273, 3);
            this.DrawLineButton.Name = "DrawLineButton";
            this.DrawLineButton.Size = new System.Drawing.Size(45, 45);
            this.DrawLineButton.TabIndex = 6;
            this.DrawLineButton.UseVisualStyleBackColor = true;
            // 
            // RulerButton
            // 
            this.RulerButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.RulerButton.Image = (System.Drawing.Image)resources.GetObject("RulerButton.Image");
            this.RulerButton.Location = new System.Drawing.Point(117, 3);
            this.RulerButton.Name = "RulerButton";
            this.RulerButton.Size = new System.Drawing.Size(45, 45);
            this.RulerButton.TabIndex = 17;
            this.RulerButton.UseVisualStyleBackColor = true;
            // 
            // CmdsButton
            // 
            this.CmdsButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("CmdsButton.BackgroundImage");
            this.CmdsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CmdsButton.Location = new System.Drawing.Point(5, 3);
            this.CmdsButton.Name = "CmdsButton";
            this.CmdsButton.Size = new System.Drawing.Size(45, 45);
            this.CmdsButton.TabIndex = 2;
            this.CmdsButton.UseVisualStyleBackColor = true;
            // 
            // PositionMoveButton
            // 
            this.PositionMoveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PositionMoveButton.Image = (System.Drawing.Image)resources.GetObject("PositionMoveButton.Image");
            this.PositionMoveButton.Location = new System.Drawing.Point(477, 3);
            this.PositionMoveButton.Name = "PositionMoveButton";
            this.PositionMoveButton.Size = new System.Drawing.Size(45, 45);
            this.PositionMoveButton.TabIndex = 16;
            this.PositionMoveButton.UseVisualStyleBackColor = true;
            // 
            // HandToolButton
            // 
            this.HandToolButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.HandToolButton.Image = (System.Drawing.Image)resources.GetObject("HandToolButton.Image");
            this.HandToolButton.Location = new System.Drawing.Point(66, 3);
            this.HandToolButton.Name = "HandToolButton";
            this.HandToolButton.Size = new System.Drawing.Size(45, 45);
            this.HandToolButton.TabIndex = 4;
            this.HandToolButton.UseVisualStyleBackColor = true;
            // 
            // NewPointByHandButton
            // 
            this.NewPointByHandButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NewPointByHandButton.Image = (System.Drawing.Image)resources.GetObject("NewPointByHandButton.Image");
            this.NewPointByHandButton.Location = new System.Drawing.Point(426, 3);
            this.NewPointByHandButton.Name = "NewPointByHandButton";
            this.NewPointByHandButton.Size = new System.Drawing.Size(45, 45);
            this.NewPointByHandButton.TabIndex = 9;
            this.NewPointByHandButton.UseVisualStyleBackColor = true;
            // 
            // EditDescriptionButton
            // 
            this.EditDescriptionButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.EditDescriptionButton.Image = (System.Drawing.Image)resources.GetObject("EditDescriptionButton.Image");
            this.EditDescriptionButton.Location = new System.Drawing.Point(220, 3);
            this.EditDescriptionButton.Name = "EditDescriptionButton";
            this.EditDescriptionButton.Size = new System.Drawing.Size(45, 45);
            this.EditDescriptionButton.TabIndex = 11;
            this.EditDescriptionButton.UseVisualStyleBackColor = true;
            // 
            // SelectButton
            // 
            this.SelectButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.SelectButton.Image = (System.Drawing.Image)resources.GetObject("SelectButton.Image");
            this.SelectButton.Location = new System.Drawing.Point(169, 3);
            this.SelectButton.Name = "SelectButton";
            this.SelectButton.Size = new System.Drawing.Size(45, 45);
            this.SelectButton.TabIndex = 10;
            this.SelectButton.UseVisualStyleBackColor = true;
            // 
            // GpsPanel
            // 
            this.GpsPanel.Controls.Add(this.NewVertexPointByGpsButton);
            this.GpsPanel.Controls.Add(this.TaskButton);
            this.GpsPanel.Controls.Add(this.NewPhotoPointByGpsButton);
            this.GpsPanel.Controls.Add(this.NewObsPointByGpsButton);
            this.GpsPanel.Controls.Add(this.NewIntervalPointByGpsButton);
            this.GpsPanel.Controls.Add(this.NewSamplePointByGpsButton);
            this.GpsPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.GpsPanel.Location = new System.Drawing.Point(537, 0);
            this.GpsPanel.Name = "GpsPanel";
            this.GpsPanel.Size = new System.Drawing.Size(315, 64);
            this.GpsPanel.TabIndex = 19;
            // 
            // NewVertexPointByGpsButton
            // 
            this.NewVertexPointByGpsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NewVertexPointByGpsButton.Image = (System.Drawing.Image)resources.GetObject("NewVertexPointByGpsButton.Image");
            this.NewVertexPointByGpsButton.Location = new System.Drawing.Point(160, 3);
            this.NewVertexPointByGpsButton.Name = "NewVertexPointByGpsButton";
            this.NewVertexPointByGpsButton.Size = new System.Drawing.Size(45, 45);
            this.NewVertexPointByGpsButton.TabIndex = 16;
            this.NewVertexPointByGpsButton.UseVisualStyleBackColor = true;
            // 
            // TaskButton
            // 
            this.TaskButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("TaskButton.BackgroundImage");
            this.TaskButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TaskButton.Location = new System.Drawing.Point(6, 3);
            this.TaskButton.Name = "TaskButton";
            this.TaskButton.Size = new System.Drawing.Size(45, 45);
            this.TaskButton.TabIndex = 15;
            this.TaskButton.UseVisualStyleBackColor = true;
            // 
            // NewPhotoPointByGpsButton
            // 
            this.NewPhotoPointByGpsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NewPhotoPointByGpsButton.Location = new System.Drawing.Point(60, 3);
            this.NewPhotoPointByGpsButton.Name = "NewPhotoPointByGpsButton";
            this.NewPhotoPointByGpsButton.Size = new System.Drawing.Size(45, 45);
            this.NewPhotoPointByGpsButton.TabIndex = 14;
            this.NewPhotoPointByGpsButton.UseVisualStyleBackColor = true;
            // 
            // NewObsPointByGpsButton
            // 
            this.NewObsPointByGpsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NewObsPointByGpsButton.Location = new System.Drawing.Point(260, 2);
            this.NewObsPointByGpsButton.Name = "NewObsPointByGpsButton";
            this.NewObsPointByGpsButton.Size = new System.Drawing.Size(45, 45);
            this.NewObsPointByGpsButton.TabIndex = 7;
            this.NewObsPointByGpsButton.UseVisualStyleBackColor = true;
            // 
            // NewIntervalPointByGpsButton
            // 
            this.NewIntervalPointByGpsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NewIntervalPointByGpsButton.Image = (System.Drawing.Image)resources.GetObject("NewIntervalPointByGpsButton.Image");
            this.NewIntervalPointByGpsButton.Location = new System.Drawing.Point(207, 2);
            this.NewIntervalPointByGpsButton.Name = "NewIntervalPointByGpsButton";
            this.NewIntervalPointByGpsButton.Size = new System.Drawing.Size(45, 45);
            this.NewIntervalPointByGpsButton.TabIndex = 13;
            this.NewIntervalPointByGpsButton.UseVisualStyleBackColor = true;
            // 
            // NewSamplePointByGpsButton
            // 
            this.NewSamplePointByGpsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NewSamplePointByGpsButton.Location = new System.Drawing.Point(113, 3);
            this.NewSamplePointByGpsButton.Name = "NewSamplePointByGpsButton";
            this.NewSamplePointByGpsButton.Size = new System.Drawing.Size(45, 45);
            this.NewSamplePointByGpsButton.TabIndex = 12;
            this.NewSamplePointByGpsButton.UseVisualStyleBackColor = true;
            // 
            // SaveButton
            // 
            this.SaveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.SaveButton.Image = (System.Drawing.Image)resources.GetObject("SaveButton.Image");
            this.SaveButton.Location = new System.Drawing.Point(10, 111);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(45, 45);
            this.SaveButton.TabIndex = 3;
            this.SaveButton.UseVisualStyleBackColor = true;
            // 
            // StopButton
            // 
            this.StopButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("StopButton.BackgroundImage");
            this.StopButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.StopButton.Location = new System.Drawing.Point(10, 4);
            this.StopButton.Name = "StopButton";
            this.StopButton.Size = new System.Drawing.Size(45, 45);
            this.StopButton.TabIndex = 0;
            this.StopButton.UseVisualStyleBackColor = true;
            // 
            // MainSplitContainer
            // 
            this.MainSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplitContainer.Location = new System.Drawing.Point(0, 68);
            this.MainSplitContainer.Name = "MainSplitContainer";
            // 
            // MainSplitContainer.Panel1
            // 
            this.MainSplitContainer.Panel1.Controls.Add(this.ToolsSplitContainer);
            this.MainSplitContainer.Size = new System.Drawing.Size(856, 513);
            this.MainSplitContainer.SplitterDistance = 558;
            this.MainSplitContainer.TabIndex = 2;
            // 
            // ToolsSplitContainer
            // 
            this.ToolsSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ToolsSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ToolsSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.ToolsSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.ToolsSplitContainer.Name = "ToolsSplitContainer";
            // 
            // ToolsSplitContainer.Panel1
            // 
            this.ToolsSplitContainer.Panel1.AutoScroll = true;
            this.ToolsSplitContainer.Panel1.AutoScrollMargin = new System.Drawing.Size(5, 5);
            this.ToolsSplitContainer.Panel1.Controls.Add(this.StyleButton);
            this.ToolsSplitContainer.Panel1.Controls.Add(this.VectorStyleButton);
            this.ToolsSplitContainer.Panel1.Controls.Add(this.LayersButton);
            this.ToolsSplitContainer.Panel1.Controls.Add(this.OpenProjectButton);
            this.ToolsSplitContainer.Panel1.Controls.Add(this.StopButton);
            this.ToolsSplitContainer.Panel1.Controls.Add(this.SaveButton);
            // 
            // ToolsSplitContainer.Panel2
            // 
            this.ToolsSplitContainer.Panel2.Controls.Add(this.LayersTreePanel);
            this.ToolsSplitContainer.Size = new System.Drawing.Size(558, 513);
            this.ToolsSplitContainer.SplitterDistance = 83;
            this.ToolsSplitContainer.TabIndex = 0;
            // 
            // StyleButton
            // 
            this.StyleButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("StyleButton.BackgroundImage");
            this.StyleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.StyleButton.Location = new System.Drawing.Point(8, 291);
            this.StyleButton.Name = "StyleButton";
            this.StyleButton.Size = new System.Drawing.Size(45, 45);
            this.StyleButton.TabIndex = 5;
            this.StyleButton.UseVisualStyleBackColor = true;
            // 
            // VectorStyleButton
            // 
            this.VectorStyleButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("VectorStyleButton.BackgroundImage");
            this.VectorStyleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.VectorStyleButton.Location = new System.Drawing.Point(8, 234);
            this.VectorStyleButton.Name = "VectorStyleButton";
            this.VectorStyleButton.Size = new System.Drawing.Size(45, 45);
            this.VectorStyleButton.TabIndex = 4;
            this.VectorStyleButton.UseVisualStyleBackColor = true;
            // 
            // LayersButton
            // 
            this.LayersButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("LayersButton.BackgroundImage");
            this.LayersButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LayersButton.Location = new System.Drawing.Point(10, 181);
            this.LayersButton.Name = "LayersButton";
            this.LayersButton.Size = new System.Drawing.Size(45, 45);
            this.LayersButton.TabIndex = 0;
            this.LayersButton.UseVisualStyleBackColor = true;
            // 
            // OpenProjectButton
            // 
            this.OpenProjectButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("OpenProjectButton.BackgroundImage");
            this.OpenProjectButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.OpenProjectButton.Location = new System.Drawing.Point(11, 58);
            this.OpenProjectButton.Name = "OpenProjectButton";
            this.OpenProjectButton.Size = new System.Drawing.Size(45, 45);
            this.OpenProjectButton.TabIndex = 1;
            this.OpenProjectButton.UseVisualStyleBackColor = true;
            // 
            // LayersTreePanel
            // 
            this.LayersTreePanel.Controls.Add(this.LayersTreePanel_SplitContainer);
            this.LayersTreePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayersTreePanel.Location = new System.Drawing.Point(0, 0);
            this.LayersTreePanel.Name = "LayersTreePanel";
            this.LayersTreePanel.Size = new System.Drawing.Size(467, 509);
            this.LayersTreePanel.TabIndex = 3;
            // 
            // LayersTreePanel_SplitContainer
            // 
            this.LayersTreePanel_SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayersTreePanel_SplitContainer.Location = new System.Drawing.Point(0, 0);
            this.LayersTreePanel_SplitContainer.Name = "LayersTreePanel_SplitContainer";
            this.LayersTreePanel_SplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // LayersTreePanel_SplitContainer.Panel1
            // 
            this.LayersTreePanel_SplitContainer.Panel1.Controls.Add(this.baseRastersTreeView_Panel);
            this.LayersTreePanel_SplitContainer.Panel1.Controls.Add(this.baseRasterCommentTextBox_Panel);
            // 
            // LayersTreePanel_SplitContainer.Panel2
            // 
            this.LayersTreePanel_SplitContainer.Panel2.Controls.Add(this.workRastersCentral_Panel);
            this.LayersTreePanel_SplitContainer.Panel2.Controls.Add(this.workRastersBottom_Panel);
            this.LayersTreePanel_SplitContainer.Panel2.Controls.Add(this.workRastersTop_Panel);
            this.LayersTreePanel_SplitContainer.Size = new System.Drawing.Size(467, 509);
            this.LayersTreePanel_SplitContainer.SplitterDistance = 258;
            this.LayersTreePanel_SplitContainer.TabIndex = 0;
            // 
            // baseRastersTreeView_Panel
            // 
            this.baseRastersTreeView_Panel.Controls.Add(this.baseRastersTreeView);
            this.baseRastersTreeView_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseRastersTreeView_Panel.Location = new System.Drawing.Point(0, 0);
            this.baseRastersTreeView_Panel.Name = "baseRastersTreeView_Panel";
            this.baseRastersTreeView_Panel.Size = new System.Drawing.Size(467, 208);
            this.baseRastersTreeView_Panel.TabIndex = 5;
            // 
            // baseRastersTreeView
            // 
            this.baseRastersTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseRastersTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.baseRastersTreeView.LabelEdit = true;
            this.baseRastersTreeView.Location = new System.Drawing.Point(0, 0);
            this.baseRastersTreeView.Name = "baseRastersTreeView";
            this.baseRastersTreeView.Size = new System.Drawing.Size(467, 208);
            this.baseRastersTreeView.TabIndex = 3;
            // 
            // baseRasterCommentTextBox_Panel
            // 
            this.baseRasterCommentTextBox_Panel.Controls.Add(this.baseRasterCommentTextBox);
            this.baseRasterCommentTextBox_Panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.baseRasterCommentTextBox_Panel.Location = new System.Drawing.Point(0, 208);
            this.baseRasterCommentTextBox_Panel.Name = "baseRasterCommentTextBox_Panel";
            this.baseRasterCommentTextBox_Panel.Size = new System.Drawing.Size(467, 50);
            this.baseRasterCommentTextBox_Panel.TabIndex = 4;
            // 
            // baseRasterCommentTextBox
            // 
            this.baseRasterCommentTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseRasterCommentTextBox.Location = new System.Drawing.Point(0, 0);
            this.baseRasterCommentTextBox.Multiline = true;
            this.baseRasterCommentTextBox.Name = "baseRasterCommentTextBox";
            this.baseRasterCommentTextBox.ReadOnly = true;
            this.baseRasterCommentTextBox.Size = new System.Drawing.Size(467, 50);
            this.baseRasterCommentTextBox.TabIndex = 4;
            // 
            // workRastersCentral_Panel
            // 
            this.workRastersCentral_Panel.Controls.Add(this.workRasters_Panel);
            this.workRastersCentral_Panel.Controls.Add(this.workRastersCentral_Panel2);
            this.workRastersCentral_Panel.Controls.Add(this.workRastersCentral_Panel1);
            this.workRastersCentral_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workRastersCentral_Panel.Location = new System.Drawing.Point(0, 36);
            this.workRastersCentral_Panel.Name = "workRastersCentral_Panel";
            this.workRastersCentral_Panel.Size = new System.Drawing.Size(467, 175);
            this.workRastersCentral_Panel.TabIndex = 2;
            // 
            // workRasters_Panel
            // 
            this.workRasters_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workRasters_Panel.Location = new System.Drawing.Point(0, 16);
            this.workRasters_Panel.Name = "workRasters_Panel";
            this.workRasters_Panel.Size = new System.Drawing.Size(467, 144);
            this.workRasters_Panel.TabIndex = 2;
            // 
            // workRastersCentral_Panel2
            // 
            this.workRastersCentral_Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.workRastersCentral_Panel2.Location = new System.Drawing.Point(0, 160);
            this.workRastersCentral_Panel2.Name = "workRastersCentral_Panel2";
            this.workRastersCentral_Panel2.Size = new System.Drawing.Size(467, 15);
            this.workRastersCentral_Panel2.TabIndex = 1;
            // 
            // workRastersCentral_Panel1
            // 
            this.workRastersCentral_Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.workRastersCentral_Panel1.Location = new System.Drawing.Point(0, 0);
            this.workRastersCentral_Panel1.Name = "workRastersCentral_Panel1";
            this.workRastersCentral_Panel1.Size = new System.Drawing.Size(467, 16);
            this.workRastersCentral_Panel1.TabIndex = 0;
            // 
            // workRastersBottom_Panel
            // 
            this.workRastersBottom_Panel.Controls.Add(this.workRastersDelete_Button);
            this.workRastersBottom_Panel.Controls.Add(this.baseRastersTreeOpenCloseMode_Button);
            this.workRastersBottom_Panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.workRastersBottom_Panel.Location = new System.Drawing.Point(0, 211);
            this.workRastersBottom_Panel.Name = "workRastersBottom_Panel";
            this.workRastersBottom_Panel.Size = new System.Drawing.Size(467, 36);
            this.workRastersBottom_Panel.TabIndex = 1;
            // 
            // workRastersDelete_Button
            // 
            this.workRastersDelete_Button.Dock = System.Windows.Forms.DockStyle.Left;
            this.workRastersDelete_Button.Location = new System.Drawing.Point(0, 0);
            this.workRastersDelete_Button.Name = "workRastersDelete_Button";
            this.workRastersDelete_Button.Size = new System.Drawing.Size(96, 36);
            this.workRastersDelete_Button.TabIndex = 3;
            this.workRastersDelete_Button.Text = "Удалить слой";
            this.workRastersDelete_Button.UseVisualStyleBackColor = true;
            // 
            // baseRastersTreeOpenCloseMode_Button
            // 
            this.baseRastersTreeOpenCloseMode_Button.Dock = System.Windows.Forms.DockStyle.Right;
            this.baseRastersTreeOpenCloseMode_Button.Location = new System.Drawing.Point(311, 0);
            this.baseRastersTreeOpenCloseMode_Button.Name = "baseRastersTreeOpenCloseMode_Button";
            this.baseRastersTreeOpenCloseMode_Button.Size = new System.Drawing.Size(156, 36);
            this.baseRastersTreeOpenCloseMode_Button.TabIndex = 2;
            this.baseRastersTreeOpenCloseMode_Button.Text = "Открыть базовые слои";
            this.baseRastersTreeOpenCloseMode_Button.UseVisualStyleBackColor = true;
            // 
            // workRastersTop_Panel
            // 
            this.workRastersTop_Panel.Controls.Add(this.workRastersResetAll_Button);
            this.workRastersTop_Panel.Controls.Add(this.workRastersClearAll_Button);
            this.workRastersTop_Panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.workRastersTop_Panel.Location = new System.Drawing.Point(0, 0);
            this.workRastersTop_Panel.Name = "workRastersTop_Panel";
            this.workRastersTop_Panel.Size = new System.Drawing.Size(467, 36);
            this.workRastersTop_Panel.TabIndex = 0;
            // 
            // workRastersResetAll_Button
            // 
            this.workRastersResetAll_Button.Dock = System.Windows.Forms.DockStyle.Right;
            this.workRastersResetAll_Button.Location = new System.Drawing.Point(311, 0);
            this.workRastersResetAll_Button.Name = "workRastersResetAll_Button";
            this.workRastersResetAll_Button.Size = new System.Drawing.Size(156, 36);
            this.workRastersResetAll_Button.TabIndex = 0;
            this.workRastersResetAll_Button.Text = "Скопировать базовые слои";
            this.workRastersResetAll_Button.UseVisualStyleBackColor = true;
            // 
            // workRastersClearAll_Button
            // 
            this.workRastersClearAll_Button.Dock = System.Windows.Forms.DockStyle.Left;
            this.workRastersClearAll_Button.Location = new System.Drawing.Point(0, 0);
            this.workRastersClearAll_Button.Name = "workRastersClearAll_Button";
            this.workRastersClearAll_Button.Size = new System.Drawing.Size(96, 36);
            this.workRastersClearAll_Button.TabIndex = 1;
            this.workRastersClearAll_Button.Text = "Удалить все";
            this.workRastersClearAll_Button.UseVisualStyleBackColor = true;
            // 
            // RasterLayersButton_ImageList
            // 
            this.RasterLayersButton_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("RasterLayersButton_ImageList.ImageStream")));
            this.RasterLayersButton_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.RasterLayersButton_ImageList.Images.AddRange(new System.Drawing.Image[] { new System.Drawing.Bitmap(16, 16), new System.Drawing.Bitmap(16, 16) }); // пустые картинки: ImageListStreamer под Mono не создаётся
            this.RasterLayersButton_ImageList.Images.SetKeyName(0, "Delete_Button.bmp");
            this.RasterLayersButton_ImageList.Images.SetKeyName(1, "Select2.bmp");
            // 
            // OpenFileDialog1
            // 
            this.OpenFileDialog1.FileName = "OpenFileDialog1";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(856, 632);
            this.ControlBox = false;
            this.Controls.Add(this.MainSplitContainer);
            this.Controls.Add(this.UpperInfoPanel);
            this.Controls.Add(this.BottomInfoPanel);
            this.Name = "Form1";
            this.Text = "Sherpa";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.BottomInfoPanel.ResumeLayout(false);
            this.BottomInfoPanel.PerformLayout();
            this.Panel2.ResumeLayout(false);
            this.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.ScaleTrackBar).EndInit();
            this.UpperInfoPanel.ResumeLayout(false);
            this.ServPanel.ResumeLayout(false);
            this.GpsPanel.ResumeLayout(false);
            this.MainSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.MainSplitContainer).EndInit();
            this.MainSplitContainer.ResumeLayout(false);
            this.ToolsSplitContainer.Panel1.ResumeLayout(false);
            this.ToolsSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.ToolsSplitContainer).EndInit();
            this.ToolsSplitContainer.ResumeLayout(false);
            this.LayersTreePanel.ResumeLayout(false);
            this.LayersTreePanel_SplitContainer.Panel1.ResumeLayout(false);
            this.LayersTreePanel_SplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.LayersTreePanel_SplitContainer).EndInit();
            this.LayersTreePanel_SplitContainer.ResumeLayout(false);
            this.baseRastersTreeView_Panel.ResumeLayout(false);
            this.baseRasterCommentTextBox_Panel.ResumeLayout(false);
            this.baseRasterCommentTextBox_Panel.PerformLayout();
            this.workRastersCentral_Panel.ResumeLayout(false);
            this.workRastersBottom_Panel.ResumeLayout(false);
            this.workRastersTop_Panel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		internal virtual System.Windows.Forms.Panel BottomInfoPanel {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _BottomInfoPanel; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _BottomInfoPanel = value; }
		}
		private System.Windows.Forms.Panel _BottomInfoPanel;

		internal virtual System.Windows.Forms.Panel UpperInfoPanel {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _UpperInfoPanel; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _UpperInfoPanel = value; }
		}
		private System.Windows.Forms.Panel _UpperInfoPanel;

		internal virtual System.Windows.Forms.Button StopButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _StopButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = StopButton_Click;
				if (_StopButton != null) {
					_StopButton.Click -= value1;
				}
				_StopButton = value;
				if (_StopButton != null) {
					_StopButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _StopButton;

		internal virtual System.Windows.Forms.SplitContainer MainSplitContainer {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _MainSplitContainer; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _MainSplitContainer = value; }
		}
		private System.Windows.Forms.SplitContainer _MainSplitContainer;

		internal virtual System.Windows.Forms.SplitContainer ToolsSplitContainer {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _ToolsSplitContainer; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolsSplitContainer = value; }
		}
		private System.Windows.Forms.SplitContainer _ToolsSplitContainer;

		internal virtual System.Windows.Forms.Button LayersButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _LayersButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = LayersButton_Click;
				if (_LayersButton != null) {
					_LayersButton.Click -= value1;
				}
				_LayersButton = value;
				if (_LayersButton != null) {
					_LayersButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _LayersButton;

		internal virtual System.Windows.Forms.Button OpenProjectButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _OpenProjectButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = OpenProjectButton_Click;
				if (_OpenProjectButton != null) {
					_OpenProjectButton.Click -= value1;
				}
				_OpenProjectButton = value;
				if (_OpenProjectButton != null) {
					_OpenProjectButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _OpenProjectButton;

		internal virtual System.Windows.Forms.Button CmdsButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _CmdsButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = CmdsButton_Click;
				if (_CmdsButton != null) {
					_CmdsButton.Click -= value1;
				}
				_CmdsButton = value;
				if (_CmdsButton != null) {
					_CmdsButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _CmdsButton;

		internal virtual System.Windows.Forms.TrackBar ScaleTrackBar {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _ScaleTrackBar; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler x = ScaleTrackBar_ScrollBySystem;
				if (_ScaleTrackBar != null) {
					_ScaleTrackBar.Scroll -= x;
				}
				_ScaleTrackBar = value;
				if (_ScaleTrackBar != null) {
					_ScaleTrackBar.Scroll += x;
				}
			}
		}
		private System.Windows.Forms.TrackBar _ScaleTrackBar;

		internal virtual System.Windows.Forms.OpenFileDialog OpenFileDialog1 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _OpenFileDialog1; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _OpenFileDialog1 = value; }
		}
		private System.Windows.Forms.OpenFileDialog _OpenFileDialog1;

		internal virtual System.Windows.Forms.Button SaveButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _SaveButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = SaveButton_Click;
				if (_SaveButton != null) {
					_SaveButton.Click -= value1;
				}
				_SaveButton = value;
				if (_SaveButton != null) {
					_SaveButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _SaveButton;

		internal virtual System.Windows.Forms.Button HandToolButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _HandToolButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = HandToolButton_Click;
				if (_HandToolButton != null) {
					_HandToolButton.Click -= value1;
				}
				_HandToolButton = value;
				if (_HandToolButton != null) {
					_HandToolButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _HandToolButton;

		internal virtual System.Windows.Forms.Button DrawLineButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _DrawLineButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = DrawLineButton_Click;
				if (_DrawLineButton != null) {
					_DrawLineButton.Click -= value1;
				}
				_DrawLineButton = value;
				if (_DrawLineButton != null) {
					_DrawLineButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _DrawLineButton;

		internal virtual System.Windows.Forms.Button ViewMyLocationByGpsButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _ViewMyLocationByGpsButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = ViewMyLocationByGpsButton_Click;
				if (_ViewMyLocationByGpsButton != null) {
					_ViewMyLocationByGpsButton.Click -= value1;
				}
				_ViewMyLocationByGpsButton = value;
				if (_ViewMyLocationByGpsButton != null) {
					_ViewMyLocationByGpsButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _ViewMyLocationByGpsButton;

		internal virtual System.Windows.Forms.Button NewObsPointByGpsButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _NewObsPointByGpsButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = NewObsPointByGpsButton_Click;
				if (_NewObsPointByGpsButton != null) {
					_NewObsPointByGpsButton.Click -= value1;
				}
				_NewObsPointByGpsButton = value;
				if (_NewObsPointByGpsButton != null) {
					_NewObsPointByGpsButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _NewObsPointByGpsButton;

		internal virtual System.Windows.Forms.Button NewPointByHandButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _NewPointByHandButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = NewPointByHandButton_Click;
				if (_NewPointByHandButton != null) {
					_NewPointByHandButton.Click -= value1;
				}
				_NewPointByHandButton = value;
				if (_NewPointByHandButton != null) {
					_NewPointByHandButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _NewPointByHandButton;

		internal virtual System.Windows.Forms.Button SelectButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _SelectButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = SelectButton_Click;
				if (_SelectButton != null) {
					_SelectButton.Click -= value1;
				}
				_SelectButton = value;
				if (_SelectButton != null) {
					_SelectButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _SelectButton;

		internal virtual System.Windows.Forms.Button EditDescriptionButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _EditDescriptionButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = EditDescriptionButton_Click;
				if (_EditDescriptionButton != null) {
					_EditDescriptionButton.Click -= value1;
				}
				_EditDescriptionButton = value;
				if (_EditDescriptionButton != null) {
					_EditDescriptionButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _EditDescriptionButton;

		internal virtual System.Windows.Forms.Button NewIntervalPointByGpsButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _NewIntervalPointByGpsButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = NewIntervalPointByGpsButton_Click;
				if (_NewIntervalPointByGpsButton != null) {
					_NewIntervalPointByGpsButton.Click -= value1;
				}
				_NewIntervalPointByGpsButton = value;
				if (_NewIntervalPointByGpsButton != null) {
					_NewIntervalPointByGpsButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _NewIntervalPointByGpsButton;

		internal virtual System.Windows.Forms.Button NewSamplePointByGpsButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _NewSamplePointByGpsButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = NewSamplePointByGpsButton_Click;
				if (_NewSamplePointByGpsButton != null) {
					_NewSamplePointByGpsButton.Click -= value1;
				}
				_NewSamplePointByGpsButton = value;
				if (_NewSamplePointByGpsButton != null) {
					_NewSamplePointByGpsButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _NewSamplePointByGpsButton;

		internal virtual System.Windows.Forms.Button NewPhotoPointByGpsButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _NewPhotoPointByGpsButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = NewPhotoPointByGpsButton_Click;
				if (_NewPhotoPointByGpsButton != null) {
					_NewPhotoPointByGpsButton.Click -= value1;
				}
				_NewPhotoPointByGpsButton = value;
				if (_NewPhotoPointByGpsButton != null) {
					_NewPhotoPointByGpsButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _NewPhotoPointByGpsButton;

		internal virtual System.Windows.Forms.Panel GpsPanel {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _GpsPanel; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GpsPanel = value; }
		}
		private System.Windows.Forms.Panel _GpsPanel;

		internal virtual System.Windows.Forms.Button GpsStatusButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _GpsStatusButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = GpsStatusButton_Click;
				if (_GpsStatusButton != null) {
					_GpsStatusButton.Click -= value1;
				}
				_GpsStatusButton = value;
				if (_GpsStatusButton != null) {
					_GpsStatusButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _GpsStatusButton;

		internal virtual System.Windows.Forms.Button PositionMoveButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _PositionMoveButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = PositionMoveButton_Click;
				if (_PositionMoveButton != null) {
					_PositionMoveButton.Click -= value1;
				}
				_PositionMoveButton = value;
				if (_PositionMoveButton != null) {
					_PositionMoveButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _PositionMoveButton;

		internal virtual System.Windows.Forms.Button RulerButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _RulerButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = RulerButton_Click;
				if (_RulerButton != null) {
					_RulerButton.Click -= value1;
				}
				_RulerButton = value;
				if (_RulerButton != null) {
					_RulerButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _RulerButton;

		internal virtual System.Windows.Forms.ComboBox InfoComboBox {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _InfoComboBox; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _InfoComboBox = value; }
		}
		private System.Windows.Forms.ComboBox _InfoComboBox;

		internal virtual System.Windows.Forms.Panel Panel1 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _Panel1; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Panel1 = value; }
		}
		private System.Windows.Forms.Panel _Panel1;

		internal virtual System.Windows.Forms.ComboBox RoutComboBox {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _RoutComboBox; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = RoutComboBox_SelectedIndexChanged;
				if (_RoutComboBox != null) {
					_RoutComboBox.SelectedIndexChanged -= value1;
				}
				_RoutComboBox = value;
				if (_RoutComboBox != null) {
					_RoutComboBox.SelectedIndexChanged += value1;
				}
			}
		}
		private System.Windows.Forms.ComboBox _RoutComboBox;

		internal virtual System.Windows.Forms.Button TaskButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _TaskButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = TaskButton_Click;
				if (_TaskButton != null) {
					_TaskButton.Click -= value1;
				}
				_TaskButton = value;
				if (_TaskButton != null) {
					_TaskButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _TaskButton;

		internal virtual System.Windows.Forms.Button VectorStyleButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _VectorStyleButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = VectorStyleButton_Click;
				if (_VectorStyleButton != null) {
					_VectorStyleButton.Click -= value1;
				}
				_VectorStyleButton = value;
				if (_VectorStyleButton != null) {
					_VectorStyleButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _VectorStyleButton;

		internal virtual System.Windows.Forms.Button StyleButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _StyleButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = StyleButton_Click;
				if (_StyleButton != null) {
					_StyleButton.Click -= value1;
				}
				_StyleButton = value;
				if (_StyleButton != null) {
					_StyleButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _StyleButton;

		internal virtual System.Windows.Forms.Panel Panel2 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _Panel2; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Panel2 = value; }
		}
		private System.Windows.Forms.Panel _Panel2;

		internal virtual System.Windows.Forms.Button AllViewButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _AllViewButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = AllViewButton_Click;
				if (_AllViewButton != null) {
					_AllViewButton.Click -= value1;
				}
				_AllViewButton = value;
				if (_AllViewButton != null) {
					_AllViewButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _AllViewButton;

		internal virtual System.Windows.Forms.Button MinusButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _MinusButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = MinusButton_Click;
				if (_MinusButton != null) {
					_MinusButton.Click -= value1;
				}
				_MinusButton = value;
				if (_MinusButton != null) {
					_MinusButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _MinusButton;

		internal virtual System.Windows.Forms.Button PlusScaleButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _PlusScaleButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = PlusScaleButton_Click;
				if (_PlusScaleButton != null) {
					_PlusScaleButton.Click -= value1;
				}
				_PlusScaleButton = value;
				if (_PlusScaleButton != null) {
					_PlusScaleButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _PlusScaleButton;

		internal virtual System.Windows.Forms.Button NewVertexPointByGpsButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _NewVertexPointByGpsButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = NewVertexPointByGpsButton_Click;
				if (_NewVertexPointByGpsButton != null) {
					_NewVertexPointByGpsButton.Click -= value1;
				}
				_NewVertexPointByGpsButton = value;
				if (_NewVertexPointByGpsButton != null) {
					_NewVertexPointByGpsButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _NewVertexPointByGpsButton;

		internal virtual System.Windows.Forms.Panel ServPanel {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _ServPanel; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ServPanel = value; }
		}
		private System.Windows.Forms.Panel _ServPanel;

		internal virtual System.Windows.Forms.Button DrawPolygonButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _DrawPolygonButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = DrawPolygonButton_Click;
				if (_DrawPolygonButton != null) {
					_DrawPolygonButton.Click -= value1;
				}
				_DrawPolygonButton = value;
				if (_DrawPolygonButton != null) {
					_DrawPolygonButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _DrawPolygonButton;

		internal virtual System.Windows.Forms.Button DrawPointButton {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _DrawPointButton; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value1 = DrawPointButton_Click;
				if (_DrawPointButton != null) {
					_DrawPointButton.Click -= value1;
				}
				_DrawPointButton = value;
				if (_DrawPointButton != null) {
					_DrawPointButton.Click += value1;
				}
			}
		}
		private System.Windows.Forms.Button _DrawPointButton;

		internal virtual System.Windows.Forms.ImageList RasterLayersButton_ImageList {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _RasterLayersButton_ImageList; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _RasterLayersButton_ImageList = value; }
		}
		private System.Windows.Forms.ImageList _RasterLayersButton_ImageList;

		internal virtual System.Windows.Forms.Panel LayersTreePanel {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _LayersTreePanel; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LayersTreePanel = value; }
		}
		private System.Windows.Forms.Panel _LayersTreePanel;

		internal virtual System.Windows.Forms.SplitContainer LayersTreePanel_SplitContainer {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _LayersTreePanel_SplitContainer; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LayersTreePanel_SplitContainer = value; }
		}
		private System.Windows.Forms.SplitContainer _LayersTreePanel_SplitContainer;

		internal virtual System.Windows.Forms.Panel baseRastersTreeView_Panel {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _baseRastersTreeView_Panel; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _baseRastersTreeView_Panel = value; }
		}
		private System.Windows.Forms.Panel _baseRastersTreeView_Panel;

		internal virtual System.Windows.Forms.TreeView baseRastersTreeView {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _baseRastersTreeView; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _baseRastersTreeView = value; }
		}
		private System.Windows.Forms.TreeView _baseRastersTreeView;

		internal virtual System.Windows.Forms.Panel baseRasterCommentTextBox_Panel {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _baseRasterCommentTextBox_Panel; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _baseRasterCommentTextBox_Panel = value; }
		}
		private System.Windows.Forms.Panel _baseRasterCommentTextBox_Panel;

		internal virtual System.Windows.Forms.TextBox baseRasterCommentTextBox {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _baseRasterCommentTextBox; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _baseRasterCommentTextBox = value; }
		}
		private System.Windows.Forms.TextBox _baseRasterCommentTextBox;

		internal virtual System.Windows.Forms.Panel workRastersCentral_Panel {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _workRastersCentral_Panel; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _workRastersCentral_Panel = value; }
		}
		private System.Windows.Forms.Panel _workRastersCentral_Panel;

		internal virtual System.Windows.Forms.Panel workRasters_Panel {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _workRasters_Panel; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _workRasters_Panel = value; }
		}
		private System.Windows.Forms.Panel _workRasters_Panel;

		internal virtual System.Windows.Forms.Panel workRastersCentral_Panel2 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _workRastersCentral_Panel2; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _workRastersCentral_Panel2 = value; }
		}
		private System.Windows.Forms.Panel _workRastersCentral_Panel2;

		internal virtual System.Windows.Forms.Panel workRastersCentral_Panel1 {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _workRastersCentral_Panel1; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _workRastersCentral_Panel1 = value; }
		}
		private System.Windows.Forms.Panel _workRastersCentral_Panel1;

		internal virtual System.Windows.Forms.Panel workRastersBottom_Panel {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _workRastersBottom_Panel; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _workRastersBottom_Panel = value; }
		}
		private System.Windows.Forms.Panel _workRastersBottom_Panel;

		internal virtual System.Windows.Forms.Button workRastersDelete_Button {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _workRastersDelete_Button; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _workRastersDelete_Button = value; }
		}
		private System.Windows.Forms.Button _workRastersDelete_Button;

		internal virtual System.Windows.Forms.Button baseRastersTreeOpenCloseMode_Button {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _baseRastersTreeOpenCloseMode_Button; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _baseRastersTreeOpenCloseMode_Button = value; }
		}
		private System.Windows.Forms.Button _baseRastersTreeOpenCloseMode_Button;

		internal virtual System.Windows.Forms.Panel workRastersTop_Panel {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _workRastersTop_Panel; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _workRastersTop_Panel = value; }
		}
		private System.Windows.Forms.Panel _workRastersTop_Panel;

		internal virtual System.Windows.Forms.Button workRastersResetAll_Button {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _workRastersResetAll_Button; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _workRastersResetAll_Button = value; }
		}
		private System.Windows.Forms.Button _workRastersResetAll_Button;

		internal virtual System.Windows.Forms.Button workRastersClearAll_Button {
			[System.Diagnostics.DebuggerNonUserCode()]
			get { return _workRastersClearAll_Button; }
			[System.Diagnostics.DebuggerNonUserCode()]
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _workRastersClearAll_Button = value; }
		}
		private System.Windows.Forms.Button _workRastersClearAll_Button;
	}
}
