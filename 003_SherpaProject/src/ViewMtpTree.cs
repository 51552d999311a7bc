using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using PortableDevices;
using System.Windows.Forms;

namespace SherpaProject
{
	
	internal partial class ViewMtpTree : Form
	{
		MtpDevicesList Devices;
		
		bool FlagNewProject;
		
		string DefaultProjectName;
		
		internal MtpSherpaFolder MyProject {
			get { return Project; }
		}
		
		PortableDevice Tablet;
		List<PortableDeviceFolder> Cards;
		List<PortableDeviceFolder> TargetFolders;
		MtpSherpaFolder Project;
		
		/// <summary>
		/// Окно выбора MTP-устройства и места для нового Sherpa-проекта либо поиска существующего Sherpa-проекта на устройстве
		/// </summary>
		public ViewMtpTree(bool _FlagNewProject = false, string _DefaultProjectName = "")
		{
			InitializeComponent();
			
			FlagNewProject = _FlagNewProject;
			DefaultProjectName = Strings.Trim(_DefaultProjectName);
			Devices = new MtpDevicesList();
			Project = new MtpSherpaFolder();
			Tablet = null;
			Cards = new List<PortableDeviceFolder>();
			TargetFolders = new List<PortableDeviceFolder>();
			NewProjectTextBox.Text = "";
			
			if (FlagNewProject) {
				Text = "Задать имя и положение нового Sherpa-проекта";
				NewProjectLabel.Text = "Имя создаваемого проекта";
				NewProjectTextBox.Enabled = true;
			} else {
				Text = "Найти существующий Sherpa-проект";
				NewProjectLabel.Text = "Имя проекта";
				NewProjectTextBox.Enabled = false;
			}
			
			RootLabel.Visible = false;
			RootComboBox.Visible = false;
			
			ProjectGroupBox.Visible = false;
			
			OK_Button.Visible = true;
			
			if (Devices.FindDevices() < 1) { //нет подключенных устройств
				
				TabletLabel.Text = "Нет ни одного подключенного MTP-устройства";
				TabletComboBox.Visible = false;
				
			} else { //есть подключенные устройства
				
				TabletLabel.Text = "Выберите MTP-устройство";
				TabletComboBox.Visible = true;
				
				Devices.ConnectAll();
				for (int i = 0; i <= Devices.nmbDevices - 1; i++) {
					TabletComboBox.Items.Add(Devices[i]);
				}
				TabletComboBox.SelectedIndex = 0;
			}
			
		}
		
		private void CancelButton_Click(System.Object sender, EventArgs e)
		{
			Devices.DisconnectAll();
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}
		
		private void OKButton_Click(System.Object sender, EventArgs e)
		{
			string NewProjectTextBoxText = Strings.Trim(NewProjectTextBox.Text);
			if (Operators.CompareString(NewProjectTextBoxText, "", false) == 0) {
				Interaction.MsgBox("Не задано имя Sherpa-проекта", MsgBoxStyle.Exclamation, null);
				return;
			}
			
			if (RootComboBox.SelectedIndex < 0) { //нет устройства или на нем нет места для проектов
				Interaction.MsgBox(Tablet == null ? TabletLabel.Text : RootLabel.Text, MsgBoxStyle.Exclamation, null);
				return;
			}
			PortableDeviceFolder CardFolder = Cards[RootComboBox.SelectedIndex];
			PortableDeviceFolder TargetFolder = TargetFolders[RootComboBox.SelectedIndex];
			
			PortableDeviceFolder ProjectFolder = null;
			if (FlagNewProject) { //создаем новый проект
				//проверяем, может проект с таким именем уже есть
				for (int i = 0; i <= TargetFolder.Files.Count - 1; i++) {
					if (TargetFolder.Files[i] is PortableDeviceFolder && Operators.CompareString(TargetFolder.Files[i].Name.ToUpperInvariant(), NewProjectTextBoxText.ToUpperInvariant(), false) == 0) {
						Interaction.MsgBox("Папка с таким именем уже существует\r\nзадайте другое имя для нового Sherpa-проекта", MsgBoxStyle.Exclamation, null);
						return;
					}
				}
				//создаем новый проект
				ProjectFolder = MtpSherpaFolder.mtpCreateFolder(NewProjectTextBoxText, TargetFolder, Tablet);
				
				//формируем данные по проекту
				Project.Tablet = Tablet;
				Project.CardFolder = CardFolder;
				Project.TargetFolder = TargetFolder;
				Project.ProjectFolder = ProjectFolder;
				Project.CreateFolders("", "", "");
				
			} else { //нужно найти существующий проект
				//ищем папку с таким именем
				for (int i = 0; i <= TargetFolder.Files.Count - 1; i++) {
					if (TargetFolder.Files[i] is PortableDeviceFolder && Operators.CompareString(TargetFolder.Files[i].Name, NewProjectTextBoxText, false) == 0) {
						ProjectFolder = TargetFolder.Files[i] as PortableDeviceFolder;
						break;
					}
				}
				
				//формируем данные по проекту
				Project.Tablet = Tablet;
				Project.CardFolder = CardFolder;
				Project.TargetFolder = TargetFolder;
				Project.ProjectFolder = ProjectFolder;
				
				//информируем пользователя
				Wait_TextBox.Visible = true;
				this.Refresh();
				
				//предварительная обработка проекта на устройстве
				bool FlagExtDef = Project.CreateExtDef();
				
				//информируем пользователя
				Wait_TextBox.Visible = false;
				
				if (! FlagExtDef) {
					Interaction.MsgBox("Выбранная папка не содержит Sherpa-проект", MsgBoxStyle.Exclamation, null);
					Project = new MtpSherpaFolder();
					return;
				}
			}
			
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}
		
		//первая подпапка с заданным именем (с загрузкой ее содержимого) или null
		private PortableDeviceFolder FindSubFolder(PortableDeviceFolder ParentFolder, string FolderName)
		{
			foreach (PortableDeviceObject obj in ParentFolder.Files) {
				if (obj is PortableDeviceFolder && Operators.CompareString(obj.Name, FolderName, false) == 0) {
					Tablet.GetFolderContents0(obj as PortableDeviceFolder);
					return obj as PortableDeviceFolder;
				}
			}
			return null;
		}
		
		private void TabletComboBox_SelectedIndexChanged(System.Object sender, EventArgs e)
		{
			//активируем выбранное устройство
			Tablet = Devices.SetActiveDevice(TabletComboBox.SelectedIndex);
			
			//формируем и выводим список всех карт памяти на устройстве
			RootComboBox.Items.Clear();
			Cards.Clear();
			TargetFolders = new List<PortableDeviceFolder>();
			
			PortableDeviceFolder MyDevice = Tablet.GetContents0(); //MTP-устройство, корневая папка
			
			foreach (PortableDeviceObject obj in MyDevice.Files) { //карты памяти
				if (obj is PortableDeviceFolder) {
					
					Tablet.GetFolderContents0(obj as PortableDeviceFolder);
					
					//подкаталог с зарезервированным именем
					PortableDeviceFolder CardTarget = FindSubFolder(obj as PortableDeviceFolder, "Android");
					if (CardTarget != null) {
						CardTarget = FindSubFolder(CardTarget, "data");
					}
					if (CardTarget != null) {
						CardTarget = FindSubFolder(CardTarget, "com.daldalix.sherpa");
					}
					if (CardTarget != null) {
						CardTarget = FindSubFolder(CardTarget, "files");
					}
					
					if (CardTarget != null) { //можно использовать эту карту памяти
						Cards.Add(obj as PortableDeviceFolder);
						//заносим карту в выпадающий список
						RootComboBox.Items.Add(obj.Name);
						//для карты заносим в список подкаталог с зарезервированным именем
						TargetFolders.Add(CardTarget);
					}
				}
			}
			
			if (RootComboBox.Items.Count == 0) { //карт нет
				RootLabel.Text = "На устройстве нет законного места для проектов Sherpa";
				RootLabel.Visible = true;
				RootComboBox.Visible = false;
				
				ProjectGroupBox.Visible = false;
			} else { //есть карты
				RootLabel.Text = "Выберите SD карту для проектов Sherpa";
				RootLabel.Visible = true;
				RootComboBox.Visible = true;
				int t = 0;
				for (int i = 0; i <= RootComboBox.Items.Count - 1; i++) {
					string RootComboBoxS1 = Conversions.ToString(RootComboBox.Items[i]);
					if (RootComboBoxS1.ToUpper().IndexOf("CARD") >= 0) {
						t = i;
						break;
					}
				}
				RootComboBox.SelectedIndex = t;
			}
			return;
		}
		
		private void RootComboBox_SelectedIndexChanged(System.Object sender, EventArgs e)
		{
			Wait_TextBox.Visible = true;
			this.Refresh();
			
			//выводим существующие подкаталоги с зарезервированным именем
			ProjectListBox.Items.Clear();
			
			PortableDeviceFolder TargetFolder = TargetFolders[RootComboBox.SelectedIndex];
			TargetFolder.Files.Clear();
			Tablet.GetFolderContents0(TargetFolder);
			
			foreach (PortableDeviceObject obj in TargetFolder.Files) {
				if (obj is PortableDeviceFolder) {
					ProjectListBox.Items.Add(obj.Name);
				}
			}
			
			ProjectsLabel.Text = "Папки (возможно проекты Sherpa)";
			
			//смотрим, может задано имя подкаталога
			int Ind_name = -1;
			for (int i = 0; i <= ProjectListBox.Items.Count - 1; i++) {
				string ProjectListBoxS1 = Conversions.ToString(ProjectListBox.Items[i]);
				if (Operators.CompareString(ProjectListBoxS1.ToUpperInvariant(), DefaultProjectName.ToUpperInvariant(), false) == 0) {
					Ind_name = i;
					break;
				}
			}
			
			if (Ind_name < 0) {
				if (FlagNewProject) {
					NewProjectTextBox.Text = DefaultProjectName;
				} else {
					NewProjectTextBox.Text = "";
				}
			} else {
				if (FlagNewProject) {
					NewProjectTextBox.Text = "";
				} else {
					NewProjectTextBox.Text = Conversions.ToString(ProjectListBox.Items[Ind_name]);
				}
			}
			
			Wait_TextBox.Visible = false;
			ProjectGroupBox.Visible = true;
		}
		
		private void ProjectListBox_SelectedIndexChanged(System.Object sender, EventArgs e)
		{
			if (!FlagNewProject) {
				NewProjectTextBox.Text = Conversions.ToString(ProjectListBox.SelectedItem);
			}
		}
		
	}
}
