namespace SherpaProject
{
	public partial class Form1 : global::System.Windows.Forms.Form
	{
		private global::System.Windows.Forms.Panel _CntrlPanel;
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
		private global::System.Windows.Forms.Panel _RasterDefEditPanel;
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
		private global::System.Windows.Forms.TextBox _RasterDefEditFileTextBox;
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
		private global::System.Windows.Forms.Label _RasterDefEditFileLabel;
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
		private global::System.Windows.Forms.Label _Label15;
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
		private global::System.Windows.Forms.TextBox _RasterDefEditTrasparentTextBox;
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
		private global::System.Windows.Forms.Label _RasterDefEditTrasparentLabel;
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
		private global::System.Windows.Forms.CheckBox _RasterDefEditShowCheckBox;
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
		private global::System.Windows.Forms.TextBox _RasterDefEditNameTextBox;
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
		private global::System.Windows.Forms.Label _RasterDefEditNameLabel;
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
		private global::System.Windows.Forms.Label _RasterDefEditHeaderLabel;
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
		private global::System.Windows.Forms.Panel _ImportRasterPanel;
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
		private global::System.Windows.Forms.CheckBox _ExternalPriorityCheckBox;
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
		private global::System.Windows.Forms.TextBox _NewRasterImportPathTextBox;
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
		private global::System.Windows.Forms.Button _NewRasterImportPathButton;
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
		private global::System.Windows.Forms.Label _NewRasterImportPathLabel;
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
		private global::System.Windows.Forms.Panel _CopyRasterPanel;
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
		private global::System.Windows.Forms.Label _Project2RasterLayersLabel;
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
		private global::System.Windows.Forms.TextBox _Project2RasterLayersPathTextBox;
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
		private global::System.Windows.Forms.Button _Project2RasterLayersFindButton;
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
		private global::System.Windows.Forms.Label _Label29;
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
		private global::System.Windows.Forms.ComboBox _Project2RasterLayersComboBox;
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
		private global::System.Windows.Forms.Panel _RasterDefPanel;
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
		private global::System.Windows.Forms.TextBox _RasterDefFileTextBox;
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
		private global::System.Windows.Forms.Label _RasterDefFileLabel;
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
		private global::System.Windows.Forms.Label _RasterDefHeader0Label;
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
		private global::System.Windows.Forms.TextBox _RasterDefTrasparentTextBox;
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
		private global::System.Windows.Forms.Label _RasterDefTrasparentLabel;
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
		private global::System.Windows.Forms.CheckBox _RasterDefShowCheckBox;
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
		private global::System.Windows.Forms.TextBox _RasterDefNameTextBox;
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
		private global::System.Windows.Forms.Label _RasterDefNameLabel;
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
		private global::System.Windows.Forms.Label _RasterDefHeaderLabel;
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
		private global::System.Windows.Forms.Label _ProjectRastersLabel;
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
		private global::System.Windows.Forms.Button _RasterOperationDoButton;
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
		private global::System.Windows.Forms.Label _RasterOperationLabel;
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
		private global::System.Windows.Forms.ComboBox _RasterOperationComboBox;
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
		private global::System.Windows.Forms.TreeView _RastersTreeView;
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
		private global::System.Windows.Forms.ImageList _RastersTreeImageList;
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
		private global::System.Windows.Forms.Panel _PreViewPanel;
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
		private global::System.Windows.Forms.Panel _PreViewCoordPanel;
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
		private global::System.Windows.Forms.TextBox _RasterOperationWait_TextBox;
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
		private global::System.Windows.Forms.Panel _PreViewButtonsPanel;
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
		private global::System.Windows.Forms.Button _RasterPointButton;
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
		private global::System.Windows.Forms.Button _RasterMoveButton;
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
		private global::System.Windows.Forms.Button _RasterAllViewButton;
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
		private global::System.Windows.Forms.Button _RasterMinusButton;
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
		private global::System.Windows.Forms.Button _RasterPlusButton;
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
		private global::System.Windows.Forms.Button _StrongRasterViewButton;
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
		private global::System.Windows.Forms.ImageList _StrongRasterViewButton_ImageList;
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
		private global::System.Windows.Forms.ImageList _RasterMoveButton_ImageList;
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
		private global::System.Windows.Forms.ImageList _RasterPointButton_ImageList;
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
		private global::System.Windows.Forms.Panel _PreViewXYPanel;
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
		private global::System.Windows.Forms.Label _PreViewXYPanel_LatLon_Label;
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
		private global::System.Windows.Forms.Label _PreViewXYPanel_XY_Label;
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
		private global::System.Windows.Forms.Label _XY_HDR_Label;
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
		private global::System.Windows.Forms.Button _SelectRasterButton;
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
		private global::System.Windows.Forms.ImageList _SelectRasterButton_ImageList;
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
		private global::System.Windows.Forms.TextBox _RasterDefEditCommentTextBox;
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
		private global::System.Windows.Forms.Label _RasterDefEditCommLabel;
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
		private global::System.Windows.Forms.Label _RasterDefCommLabel;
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
		private global::System.Windows.Forms.TextBox _RasterDefCommentTextBox;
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
		private global::System.Windows.Forms.Panel _RasterBasePanel;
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
		private global::System.Windows.Forms.ComboBox _RasterEditTypeComboBox;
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
		private global::System.Windows.Forms.Panel _LayersTreePanel;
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
		private global::System.Windows.Forms.SplitContainer _LayersTreePanel_SplitContainer;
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
		private global::System.Windows.Forms.Panel _baseRastersTreeView_Panel;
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
		private global::System.Windows.Forms.TreeView _baseRastersTreeView;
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
		private global::System.Windows.Forms.Panel _baseRasterCommentTextBox_Panel;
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
		private global::System.Windows.Forms.TextBox _baseRasterCommentTextBox;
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
		private global::System.Windows.Forms.Panel _workRastersCentral_Panel;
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
		private global::System.Windows.Forms.Panel _workRasters_Panel;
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
		private global::System.Windows.Forms.Panel _workRastersCentral_Panel2;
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
		private global::System.Windows.Forms.Panel _workRastersCentral_Panel1;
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
		private global::System.Windows.Forms.Panel _workRastersBottom_Panel;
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
		private global::System.Windows.Forms.Button _workRastersDelete_Button;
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
		private global::System.Windows.Forms.Button _baseRastersTreeOpenCloseMode_Button;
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
		private global::System.Windows.Forms.Panel _workRastersTop_Panel;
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
		private global::System.Windows.Forms.Button _workRastersResetAll_Button;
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
		private global::System.Windows.Forms.Button _workRastersClearAll_Button;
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
		private global::System.Windows.Forms.Panel _RasterDefVariantsPanel;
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
