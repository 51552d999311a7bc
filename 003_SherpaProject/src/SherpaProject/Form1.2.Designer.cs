namespace SherpaProject
{
	public partial class Form1 : global::System.Windows.Forms.Form
	{
		internal virtual global::System.Windows.Forms.Panel CntrlPanel
		{
			get
			{
				return this._CntrlPanel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._CntrlPanel = value;
			}
		}
		internal virtual global::System.Windows.Forms.Panel RasterDefEditPanel
		{
			get
			{
				return this._RasterDefEditPanel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefEditPanel = value;
			}
		}
		internal virtual global::System.Windows.Forms.TextBox RasterDefEditFileTextBox
		{
			get
			{
				return this._RasterDefEditFileTextBox;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefEditFileTextBox = value;
			}
		}
		internal virtual global::System.Windows.Forms.Label RasterDefEditFileLabel
		{
			get
			{
				return this._RasterDefEditFileLabel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefEditFileLabel = value;
			}
		}
		internal virtual global::System.Windows.Forms.Label Label15
		{
			get
			{
				return this._Label15;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label15 = value;
			}
		}
		internal virtual global::System.Windows.Forms.TextBox RasterDefEditTrasparentTextBox
		{
			get
			{
				return this._RasterDefEditTrasparentTextBox;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefEditTrasparentTextBox = value;
			}
		}
		internal virtual global::System.Windows.Forms.Label RasterDefEditTrasparentLabel
		{
			get
			{
				return this._RasterDefEditTrasparentLabel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefEditTrasparentLabel = value;
			}
		}
		internal virtual global::System.Windows.Forms.CheckBox RasterDefEditShowCheckBox
		{
			get
			{
				return this._RasterDefEditShowCheckBox;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefEditShowCheckBox = value;
			}
		}
		internal virtual global::System.Windows.Forms.TextBox RasterDefEditNameTextBox
		{
			get
			{
				return this._RasterDefEditNameTextBox;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefEditNameTextBox = value;
			}
		}
		internal virtual global::System.Windows.Forms.Label RasterDefEditNameLabel
		{
			get
			{
				return this._RasterDefEditNameLabel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefEditNameLabel = value;
			}
		}
		internal virtual global::System.Windows.Forms.Label RasterDefEditHeaderLabel
		{
			get
			{
				return this._RasterDefEditHeaderLabel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefEditHeaderLabel = value;
			}
		}
		internal virtual global::System.Windows.Forms.Panel ImportRasterPanel
		{
			get
			{
				return this._ImportRasterPanel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._ImportRasterPanel = value;
			}
		}
		internal virtual global::System.Windows.Forms.CheckBox ExternalPriorityCheckBox
		{
			get
			{
				return this._ExternalPriorityCheckBox;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._ExternalPriorityCheckBox = value;
			}
		}
		internal virtual global::System.Windows.Forms.TextBox NewRasterImportPathTextBox
		{
			get
			{
				return this._NewRasterImportPathTextBox;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._NewRasterImportPathTextBox = value;
			}
		}
		internal virtual global::System.Windows.Forms.Button NewRasterImportPathButton
		{
			get
			{
				return this._NewRasterImportPathButton;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value2 = new global::System.EventHandler(this.NewRasterImportPathButton_Click);
				if (this._NewRasterImportPathButton != null)
				{
					this._NewRasterImportPathButton.Click -= value2;
				}
				this._NewRasterImportPathButton = value;
				if (this._NewRasterImportPathButton != null)
				{
					this._NewRasterImportPathButton.Click += value2;
				}
			}
		}
		internal virtual global::System.Windows.Forms.Label NewRasterImportPathLabel
		{
			get
			{
				return this._NewRasterImportPathLabel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._NewRasterImportPathLabel = value;
			}
		}
		internal virtual global::System.Windows.Forms.Panel CopyRasterPanel
		{
			get
			{
				return this._CopyRasterPanel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._CopyRasterPanel = value;
			}
		}
		internal virtual global::System.Windows.Forms.Label Project2RasterLayersLabel
		{
			get
			{
				return this._Project2RasterLayersLabel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Project2RasterLayersLabel = value;
			}
		}
		internal virtual global::System.Windows.Forms.TextBox Project2RasterLayersPathTextBox
		{
			get
			{
				return this._Project2RasterLayersPathTextBox;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Project2RasterLayersPathTextBox = value;
			}
		}
		internal virtual global::System.Windows.Forms.Button Project2RasterLayersFindButton
		{
			get
			{
				return this._Project2RasterLayersFindButton;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value2 = new global::System.EventHandler(this.Project2RasterLayersFindButton_Click);
				if (this._Project2RasterLayersFindButton != null)
				{
					this._Project2RasterLayersFindButton.Click -= value2;
				}
				this._Project2RasterLayersFindButton = value;
				if (this._Project2RasterLayersFindButton != null)
				{
					this._Project2RasterLayersFindButton.Click += value2;
				}
			}
		}
		internal virtual global::System.Windows.Forms.Label Label29
		{
			get
			{
				return this._Label29;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._Label29 = value;
			}
		}
		internal virtual global::System.Windows.Forms.ComboBox Project2RasterLayersComboBox
		{
			get
			{
				return this._Project2RasterLayersComboBox;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value2 = new global::System.EventHandler(this.Project2RasterLayersComboBox_SelectedIndexChanged);
				if (this._Project2RasterLayersComboBox != null)
				{
					this._Project2RasterLayersComboBox.SelectedIndexChanged -= value2;
				}
				this._Project2RasterLayersComboBox = value;
				if (this._Project2RasterLayersComboBox != null)
				{
					this._Project2RasterLayersComboBox.SelectedIndexChanged += value2;
				}
			}
		}
		internal virtual global::System.Windows.Forms.Panel RasterDefPanel
		{
			get
			{
				return this._RasterDefPanel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefPanel = value;
			}
		}
		internal virtual global::System.Windows.Forms.TextBox RasterDefFileTextBox
		{
			get
			{
				return this._RasterDefFileTextBox;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefFileTextBox = value;
			}
		}
		internal virtual global::System.Windows.Forms.Label RasterDefFileLabel
		{
			get
			{
				return this._RasterDefFileLabel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefFileLabel = value;
			}
		}
		internal virtual global::System.Windows.Forms.Label RasterDefHeader0Label
		{
			get
			{
				return this._RasterDefHeader0Label;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefHeader0Label = value;
			}
		}
		internal virtual global::System.Windows.Forms.TextBox RasterDefTrasparentTextBox
		{
			get
			{
				return this._RasterDefTrasparentTextBox;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefTrasparentTextBox = value;
			}
		}
		internal virtual global::System.Windows.Forms.Label RasterDefTrasparentLabel
		{
			get
			{
				return this._RasterDefTrasparentLabel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefTrasparentLabel = value;
			}
		}
		internal virtual global::System.Windows.Forms.CheckBox RasterDefShowCheckBox
		{
			get
			{
				return this._RasterDefShowCheckBox;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefShowCheckBox = value;
			}
		}
		internal virtual global::System.Windows.Forms.TextBox RasterDefNameTextBox
		{
			get
			{
				return this._RasterDefNameTextBox;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefNameTextBox = value;
			}
		}
		internal virtual global::System.Windows.Forms.Label RasterDefNameLabel
		{
			get
			{
				return this._RasterDefNameLabel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefNameLabel = value;
			}
		}
		internal virtual global::System.Windows.Forms.Label RasterDefHeaderLabel
		{
			get
			{
				return this._RasterDefHeaderLabel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefHeaderLabel = value;
			}
		}
		internal virtual global::System.Windows.Forms.Label ProjectRastersLabel
		{
			get
			{
				return this._ProjectRastersLabel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._ProjectRastersLabel = value;
			}
		}
		internal virtual global::System.Windows.Forms.Button RasterOperationDoButton
		{
			get
			{
				return this._RasterOperationDoButton;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value2 = new global::System.EventHandler(this.RasterOperationDoButton_Click);
				if (this._RasterOperationDoButton != null)
				{
					this._RasterOperationDoButton.Click -= value2;
				}
				this._RasterOperationDoButton = value;
				if (this._RasterOperationDoButton != null)
				{
					this._RasterOperationDoButton.Click += value2;
				}
			}
		}
		internal virtual global::System.Windows.Forms.Label RasterOperationLabel
		{
			get
			{
				return this._RasterOperationLabel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterOperationLabel = value;
			}
		}
		internal virtual global::System.Windows.Forms.ComboBox RasterOperationComboBox
		{
			get
			{
				return this._RasterOperationComboBox;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value2 = new global::System.EventHandler(this.RasterOperationComboBox_SelectedIndexChanged);
				if (this._RasterOperationComboBox != null)
				{
					this._RasterOperationComboBox.SelectedIndexChanged -= value2;
				}
				this._RasterOperationComboBox = value;
				if (this._RasterOperationComboBox != null)
				{
					this._RasterOperationComboBox.SelectedIndexChanged += value2;
				}
			}
		}
		internal virtual global::System.Windows.Forms.TreeView RastersTreeView
		{
			get
			{
				return this._RastersTreeView;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.Windows.Forms.TreeViewCancelEventHandler value2 = new global::System.Windows.Forms.TreeViewCancelEventHandler(this.RastersTreeView_BeforeSelect);
				global::System.Windows.Forms.TreeViewEventHandler value3 = new global::System.Windows.Forms.TreeViewEventHandler(this.RastersTreeView_AfterCollapse);
				global::System.Windows.Forms.TreeViewEventHandler value4 = new global::System.Windows.Forms.TreeViewEventHandler(this.RastersTreeView_AfterCheck);
				global::System.Windows.Forms.TreeViewEventHandler value5 = new global::System.Windows.Forms.TreeViewEventHandler(this.RastersTreeView_AfterExpand);
				global::System.Windows.Forms.TreeViewCancelEventHandler value6 = new global::System.Windows.Forms.TreeViewCancelEventHandler(this.RastersTreeView_BeforeCheck);
				global::System.Windows.Forms.TreeViewEventHandler value7 = new global::System.Windows.Forms.TreeViewEventHandler(this.RastersTreeView_AfterSelect);
				if (this._RastersTreeView != null)
				{
					this._RastersTreeView.BeforeSelect -= value2;
					this._RastersTreeView.AfterCollapse -= value3;
					this._RastersTreeView.AfterCheck -= value4;
					this._RastersTreeView.AfterExpand -= value5;
					this._RastersTreeView.BeforeCheck -= value6;
					this._RastersTreeView.AfterSelect -= value7;
				}
				this._RastersTreeView = value;
				if (this._RastersTreeView != null)
				{
					this._RastersTreeView.BeforeSelect += value2;
					this._RastersTreeView.AfterCollapse += value3;
					this._RastersTreeView.AfterCheck += value4;
					this._RastersTreeView.AfterExpand += value5;
					this._RastersTreeView.BeforeCheck += value6;
					this._RastersTreeView.AfterSelect += value7;
				}
			}
		}
		internal virtual global::System.Windows.Forms.ImageList RastersTreeImageList
		{
			get
			{
				return this._RastersTreeImageList;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RastersTreeImageList = value;
			}
		}
		internal virtual global::System.Windows.Forms.Panel PreViewPanel
		{
			get
			{
				return this._PreViewPanel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._PreViewPanel = value;
			}
		}
		internal virtual global::System.Windows.Forms.Panel PreViewCoordPanel
		{
			get
			{
				return this._PreViewCoordPanel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._PreViewCoordPanel = value;
			}
		}
		internal virtual global::System.Windows.Forms.TextBox RasterOperationWait_TextBox
		{
			get
			{
				return this._RasterOperationWait_TextBox;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterOperationWait_TextBox = value;
			}
		}
		internal virtual global::System.Windows.Forms.Panel PreViewButtonsPanel
		{
			get
			{
				return this._PreViewButtonsPanel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._PreViewButtonsPanel = value;
			}
		}
		internal virtual global::System.Windows.Forms.Button RasterPointButton
		{
			get
			{
				return this._RasterPointButton;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value2 = new global::System.EventHandler(this.RasterPointButton_Click);
				if (this._RasterPointButton != null)
				{
					this._RasterPointButton.Click -= value2;
				}
				this._RasterPointButton = value;
				if (this._RasterPointButton != null)
				{
					this._RasterPointButton.Click += value2;
				}
			}
		}
		internal virtual global::System.Windows.Forms.Button RasterMoveButton
		{
			get
			{
				return this._RasterMoveButton;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value2 = new global::System.EventHandler(this.RasterMoveButton_Click);
				if (this._RasterMoveButton != null)
				{
					this._RasterMoveButton.Click -= value2;
				}
				this._RasterMoveButton = value;
				if (this._RasterMoveButton != null)
				{
					this._RasterMoveButton.Click += value2;
				}
			}
		}
		internal virtual global::System.Windows.Forms.Button RasterAllViewButton
		{
			get
			{
				return this._RasterAllViewButton;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value2 = new global::System.EventHandler(this.RasterAllViewButton_Click);
				if (this._RasterAllViewButton != null)
				{
					this._RasterAllViewButton.Click -= value2;
				}
				this._RasterAllViewButton = value;
				if (this._RasterAllViewButton != null)
				{
					this._RasterAllViewButton.Click += value2;
				}
			}
		}
		internal virtual global::System.Windows.Forms.Button RasterMinusButton
		{
			get
			{
				return this._RasterMinusButton;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value2 = new global::System.EventHandler(this.RasterMinusButton_Click);
				if (this._RasterMinusButton != null)
				{
					this._RasterMinusButton.Click -= value2;
				}
				this._RasterMinusButton = value;
				if (this._RasterMinusButton != null)
				{
					this._RasterMinusButton.Click += value2;
				}
			}
		}
		internal virtual global::System.Windows.Forms.Button RasterPlusButton
		{
			get
			{
				return this._RasterPlusButton;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value2 = new global::System.EventHandler(this.RasterPlusButton_Click);
				if (this._RasterPlusButton != null)
				{
					this._RasterPlusButton.Click -= value2;
				}
				this._RasterPlusButton = value;
				if (this._RasterPlusButton != null)
				{
					this._RasterPlusButton.Click += value2;
				}
			}
		}
		internal virtual global::System.Windows.Forms.Button StrongRasterViewButton
		{
			get
			{
				return this._StrongRasterViewButton;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value2 = new global::System.EventHandler(this.StrongRasterViewButton_Click);
				if (this._StrongRasterViewButton != null)
				{
					this._StrongRasterViewButton.Click -= value2;
				}
				this._StrongRasterViewButton = value;
				if (this._StrongRasterViewButton != null)
				{
					this._StrongRasterViewButton.Click += value2;
				}
			}
		}
		internal virtual global::System.Windows.Forms.ImageList StrongRasterViewButton_ImageList
		{
			get
			{
				return this._StrongRasterViewButton_ImageList;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._StrongRasterViewButton_ImageList = value;
			}
		}
		internal virtual global::System.Windows.Forms.ImageList RasterMoveButton_ImageList
		{
			get
			{
				return this._RasterMoveButton_ImageList;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterMoveButton_ImageList = value;
			}
		}
		internal virtual global::System.Windows.Forms.ImageList RasterPointButton_ImageList
		{
			get
			{
				return this._RasterPointButton_ImageList;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterPointButton_ImageList = value;
			}
		}
		internal virtual global::System.Windows.Forms.Panel PreViewXYPanel
		{
			get
			{
				return this._PreViewXYPanel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._PreViewXYPanel = value;
			}
		}
		internal virtual global::System.Windows.Forms.Label PreViewXYPanel_LatLon_Label
		{
			get
			{
				return this._PreViewXYPanel_LatLon_Label;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._PreViewXYPanel_LatLon_Label = value;
			}
		}
		internal virtual global::System.Windows.Forms.Label PreViewXYPanel_XY_Label
		{
			get
			{
				return this._PreViewXYPanel_XY_Label;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._PreViewXYPanel_XY_Label = value;
			}
		}
		internal virtual global::System.Windows.Forms.Label XY_HDR_Label
		{
			get
			{
				return this._XY_HDR_Label;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._XY_HDR_Label = value;
			}
		}
		internal virtual global::System.Windows.Forms.Button SelectRasterButton
		{
			get
			{
				return this._SelectRasterButton;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value2 = new global::System.EventHandler(this.SelectRasterButton_Click);
				if (this._SelectRasterButton != null)
				{
					this._SelectRasterButton.Click -= value2;
				}
				this._SelectRasterButton = value;
				if (this._SelectRasterButton != null)
				{
					this._SelectRasterButton.Click += value2;
				}
			}
		}
		internal virtual global::System.Windows.Forms.ImageList SelectRasterButton_ImageList
		{
			get
			{
				return this._SelectRasterButton_ImageList;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._SelectRasterButton_ImageList = value;
			}
		}
		internal virtual global::System.Windows.Forms.TextBox RasterDefEditCommentTextBox
		{
			get
			{
				return this._RasterDefEditCommentTextBox;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefEditCommentTextBox = value;
			}
		}
		internal virtual global::System.Windows.Forms.Label RasterDefEditCommLabel
		{
			get
			{
				return this._RasterDefEditCommLabel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefEditCommLabel = value;
			}
		}
		internal virtual global::System.Windows.Forms.Label RasterDefCommLabel
		{
			get
			{
				return this._RasterDefCommLabel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefCommLabel = value;
			}
		}
		internal virtual global::System.Windows.Forms.TextBox RasterDefCommentTextBox
		{
			get
			{
				return this._RasterDefCommentTextBox;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefCommentTextBox = value;
			}
		}
		internal virtual global::System.Windows.Forms.Panel RasterBasePanel
		{
			get
			{
				return this._RasterBasePanel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterBasePanel = value;
			}
		}
		internal virtual global::System.Windows.Forms.ComboBox RasterEditTypeComboBox
		{
			get
			{
				return this._RasterEditTypeComboBox;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				global::System.EventHandler value2 = new global::System.EventHandler(this.RasterEditTypeComboBox_SelectedIndexChanged);
				if (this._RasterEditTypeComboBox != null)
				{
					this._RasterEditTypeComboBox.SelectedIndexChanged -= value2;
				}
				this._RasterEditTypeComboBox = value;
				if (this._RasterEditTypeComboBox != null)
				{
					this._RasterEditTypeComboBox.SelectedIndexChanged += value2;
				}
			}
		}
		internal virtual global::System.Windows.Forms.Panel LayersTreePanel
		{
			get
			{
				return this._LayersTreePanel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._LayersTreePanel = value;
			}
		}
		internal virtual global::System.Windows.Forms.SplitContainer LayersTreePanel_SplitContainer
		{
			get
			{
				return this._LayersTreePanel_SplitContainer;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._LayersTreePanel_SplitContainer = value;
			}
		}
		internal virtual global::System.Windows.Forms.Panel baseRastersTreeView_Panel
		{
			get
			{
				return this._baseRastersTreeView_Panel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._baseRastersTreeView_Panel = value;
			}
		}
		internal virtual global::System.Windows.Forms.TreeView baseRastersTreeView
		{
			get
			{
				return this._baseRastersTreeView;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._baseRastersTreeView = value;
			}
		}
		internal virtual global::System.Windows.Forms.Panel baseRasterCommentTextBox_Panel
		{
			get
			{
				return this._baseRasterCommentTextBox_Panel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._baseRasterCommentTextBox_Panel = value;
			}
		}
		internal virtual global::System.Windows.Forms.TextBox baseRasterCommentTextBox
		{
			get
			{
				return this._baseRasterCommentTextBox;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._baseRasterCommentTextBox = value;
			}
		}
		internal virtual global::System.Windows.Forms.Panel workRastersCentral_Panel
		{
			get
			{
				return this._workRastersCentral_Panel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._workRastersCentral_Panel = value;
			}
		}
		internal virtual global::System.Windows.Forms.Panel workRasters_Panel
		{
			get
			{
				return this._workRasters_Panel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._workRasters_Panel = value;
			}
		}
		internal virtual global::System.Windows.Forms.Panel workRastersCentral_Panel2
		{
			get
			{
				return this._workRastersCentral_Panel2;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._workRastersCentral_Panel2 = value;
			}
		}
		internal virtual global::System.Windows.Forms.Panel workRastersCentral_Panel1
		{
			get
			{
				return this._workRastersCentral_Panel1;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._workRastersCentral_Panel1 = value;
			}
		}
		internal virtual global::System.Windows.Forms.Panel workRastersBottom_Panel
		{
			get
			{
				return this._workRastersBottom_Panel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._workRastersBottom_Panel = value;
			}
		}
		internal virtual global::System.Windows.Forms.Button workRastersDelete_Button
		{
			get
			{
				return this._workRastersDelete_Button;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._workRastersDelete_Button = value;
			}
		}
		internal virtual global::System.Windows.Forms.Button baseRastersTreeOpenCloseMode_Button
		{
			get
			{
				return this._baseRastersTreeOpenCloseMode_Button;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._baseRastersTreeOpenCloseMode_Button = value;
			}
		}
		internal virtual global::System.Windows.Forms.Panel workRastersTop_Panel
		{
			get
			{
				return this._workRastersTop_Panel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._workRastersTop_Panel = value;
			}
		}
		internal virtual global::System.Windows.Forms.Button workRastersResetAll_Button
		{
			get
			{
				return this._workRastersResetAll_Button;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._workRastersResetAll_Button = value;
			}
		}
		internal virtual global::System.Windows.Forms.Button workRastersClearAll_Button
		{
			get
			{
				return this._workRastersClearAll_Button;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._workRastersClearAll_Button = value;
			}
		}
		internal virtual global::System.Windows.Forms.Panel RasterDefVariantsPanel
		{
			get
			{
				return this._RasterDefVariantsPanel;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				this._RasterDefVariantsPanel = value;
			}
		}
	}
}
