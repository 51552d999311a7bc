using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Sherpa.Data.Models;
using System.Runtime.CompilerServices;
using System.Device.Location;

using RouteLib.UI;
using SherpaProject;
using Route = SherpaProject.Route;
using System.Xml.Linq;

namespace Sherpa
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		TransparencyPanel _tPanel;
		private TransparencyPanel tPanel {
			get { return _tPanel; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_tPanel != null) {
					_tPanel.MouseUp -= MyMouseUp;
					_tPanel.MouseMove -= MyMouseMove;
					_tPanel.MouseDown -= MyMouseDown;
					_tPanel.Paint -= tPanel_Paint;
				}
				_tPanel = value;
				if (_tPanel != null) {
					_tPanel.MouseUp += MyMouseUp;
					_tPanel.MouseMove += MyMouseMove;
					_tPanel.MouseDown += MyMouseDown;
					_tPanel.Paint += tPanel_Paint;
				}
			}
		}

		SherpaClass MyProject;

		PanelDef Screen;
		System.Drawing.Graphics Graphics;
		int X0, Y0;
		List<PointD> xyPoints;
		List<System.Drawing.Point> ijPoints;
		bool FlagBegCross;
		bool FlagDrawServLine;
		bool VisibleReversibleLine;
		double dist;

		System.Drawing.Pen fPen;

		bool Spl;

		StyleCntrl ActiveStyleCntrl;
		VectorStyleCntrl ActiveVectorStyleCntrl;
		LayersCntrl ActiveLayersControl;

		RasterOperation fRasterOperation = RasterOperation.None;
		RasterTreeViewTag selectedRasterDef = null;
		RasterTreeViewTag checkedRasterDef = null;
		List<RasterGroup> expandedGroups;

		public enum AddTool
		{
			None = 0,
			OpenButton,
			LayersButton,
			VectorStyleButton,
			StyleButton,
			PathButton
		}

		public enum MainTool
		{
			None = 0,
			HandButton,
			RulerButton,
			SelectButton,
			EditDescriptionButton,
			DrawLineButton,
			DrawPolygonButton,
			DrawPointButton,
			NewPointByHandButton,
			PositionMoveButton,
			GPSStatusButton
		}

		private enum RasterOperation
		{
			None = 0,
			Preview,
			Edit,
			Delete,
			Move,
			CreateGroup,
			Ungroup,
			Import,
			Copy
		}

		private bool CommandPanelStatus;

		private AddTool ActiveAddTool;

		private MainTool ActiveMainTool;

		private int ActiveCommandPanel2Width;

		public Form1()
			: base()
		{
			this.SizeChanged += new EventHandler(Form1_Load);
			X0 = -999;
			Y0 = -999;
			InitializeComponent();

			GpsStatusButton.BackgroundImage = Sherpa.My.Resources.Resources.GPS_Red;
			MyInfo = new Info(InfoComboBox, this);
			DistToolShow = new DistTool();

			Spl = true;
			ResetRoutComboBox();

			tPanel = new TransparencyPanel();
			tPanel.Location = new System.Drawing.Point(0, 0);
			tPanel.Name = "tPanel";
			tPanel.Size = new System.Drawing.Size(10, 10);
			tPanel.Dock = DockStyle.Fill;
			MainSplitContainer.Panel2.Controls.AddRange(new Control[] { tPanel });

			CommandPanelStatus = false;

			ActiveAddTool = AddTool.None;
			ActiveMainTool = MainTool.None;
			ActiveMainTool = MainTool.HandButton;
			HandToolButton.BackColor = Color.Red;
			this.ActiveControl = ScaleTrackBar;

			Reset();

			MyProject = new SherpaClass(tPanel, ScaleTrackBar);
			ResetRoutComboBox();
			if (!string.IsNullOrEmpty(MyProject.Err)) { Interaction.MsgBox("Ошибка инициализации текущего проекта: " + MyProject.Err, MsgBoxStyle.Critical, null); }
			Text = "Sherpa v.00 : " + MyProject.ProjectFolder;
			if (!string.IsNullOrEmpty(MyProject.ProjectFolder)) { MyInfo.ResetScale(MyProject.Scale); }

			GPS_WGS84position = null;
			GPS_XYposition = null;
			GPS_GCSposition = null;
			f_positionByGPS = false;
			f_XYposition = null;
			f_GCSposition = null;
			GpsLocator = new Locator(1);

			Dirty_tPanel = false;
			VisibleReversibleLine = false;

		}

		private void Reset()
		{
			if (CommandPanelStatus) {
				MainSplitContainer.Panel1Collapsed = false; // до SplitterDistance: у скрытой панели ширина не задаётся
				switch (ActiveAddTool) {
					case AddTool.LayersButton:
					case AddTool.VectorStyleButton:
					case AddTool.StyleButton:
						ToolsSplitContainer.Panel2Collapsed = false;
						MainSplitContainer.SplitterDistance = (80 + ActiveCommandPanel2Width);
						break;
					default:
						ToolsSplitContainer.Panel2Collapsed = true;
						MainSplitContainer.SplitterDistance = 80;
						break;
				}
				ToolsSplitContainer.SplitterDistance = 80; // после показа панелей, иначе под Mono ширина сбивается
			} else {
				MainSplitContainer.Panel1Collapsed = true;
			}
			if (MyProject == null || string.IsNullOrEmpty(MyProject.ProjectFolder)) {
				ScaleTrackBar.Value = 1;
			}
		}

		//========================================
		internal void ResetButtons()
		//========================================
		{
			bool flPoint = false;
			int ToolType;
			if (MyProject == null || string.IsNullOrEmpty(MyProject.ProjectFolder)) {
				ToolType = 0;
			} else if (MyProject.ActiveRouteIndx < 0) {
				ToolType = 10;
			} else {
				ToolType = 20;
				if ((MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.Sample2RouteLine) != 0) { ToolType += 1; }
				if ((MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.Photo2RouteLine) != 0) { ToolType += 2; }

				var MyActiveRoute = MyProject.Routes[MyProject.ActiveRouteIndx];
				foreach (ObsPoint MyObsPoint in MyActiveRoute.ObsPointRef) {
					if (MyObsPoint.Type == ObsPoint.ObsPointType.ObsPoint) { flPoint = true; }
				}

			}

			ViewMyLocationByGpsButton.Visible = ToolType > 0;
			AllViewButton.Visible = ToolType > 0;
			MinusButton.Visible = ToolType > 0;
			PlusScaleButton.Visible = ToolType > 0;
			TaskButton.Visible = ToolType > 0;
			NewVertexPointByGpsButton.Visible = (ToolType >= 20) && flPoint;
			NewIntervalPointByGpsButton.Visible = (ToolType >= 20) && flPoint;

			switch (ToolType) {
				case 0:
					NewPhotoPointByGpsButton.Visible = false;
					NewSamplePointByGpsButton.Visible = false;
					NewObsPointByGpsButton.Visible = false;
					break;
				case 10:
					NewSamplePointByGpsButton.BackgroundImage = Sherpa.My.Resources.Resources.sample_Gray;
					NewPhotoPointByGpsButton.BackgroundImage = Sherpa.My.Resources.Resources.photography_camera_1_Gray;
					NewPhotoPointByGpsButton.Visible = true;
					NewSamplePointByGpsButton.Visible = true;
					NewObsPointByGpsButton.BackgroundImage = Sherpa.My.Resources.Resources.ObservationPoint_Gray;
					NewObsPointByGpsButton.Visible = true;
					break;
				case 20:
					NewSamplePointByGpsButton.BackgroundImage = Sherpa.My.Resources.Resources.sample_Gray;
					NewPhotoPointByGpsButton.BackgroundImage = Sherpa.My.Resources.Resources.photography_camera_1_Gray;
					NewPhotoPointByGpsButton.Visible = flPoint;
					NewSamplePointByGpsButton.Visible = flPoint;
					NewObsPointByGpsButton.BackgroundImage = Sherpa.My.Resources.Resources.ObservationPoint;
					NewObsPointByGpsButton.Visible = true;
					break;
				case 21:
					NewSamplePointByGpsButton.BackgroundImage = Sherpa.My.Resources.Resources.sample;
					NewPhotoPointByGpsButton.BackgroundImage = Sherpa.My.Resources.Resources.photography_camera_1_Gray;
					NewPhotoPointByGpsButton.Visible = flPoint;
					NewSamplePointByGpsButton.Visible = flPoint;
					NewObsPointByGpsButton.BackgroundImage = Sherpa.My.Resources.Resources.ObservationPoint;
					NewObsPointByGpsButton.Visible = true;
					break;
				case 22:
					NewSamplePointByGpsButton.BackgroundImage = Sherpa.My.Resources.Resources.sample_Gray;
					NewPhotoPointByGpsButton.BackgroundImage = Sherpa.My.Resources.Resources.photography_camera_1;
					NewPhotoPointByGpsButton.Visible = flPoint;
					NewSamplePointByGpsButton.Visible = flPoint;
					NewObsPointByGpsButton.BackgroundImage = Sherpa.My.Resources.Resources.ObservationPoint;
					NewObsPointByGpsButton.Visible = true;
					NewObsPointByGpsButton.BackgroundImage = Sherpa.My.Resources.Resources.ObservationPoint;
					NewObsPointByGpsButton.Visible = true;
					break;
				case 23:
					NewSamplePointByGpsButton.BackgroundImage = Sherpa.My.Resources.Resources.sample;
					NewPhotoPointByGpsButton.BackgroundImage = Sherpa.My.Resources.Resources.photography_camera_1;
					NewPhotoPointByGpsButton.Visible = flPoint;
					NewSamplePointByGpsButton.Visible = flPoint;
					NewObsPointByGpsButton.BackgroundImage = Sherpa.My.Resources.Resources.ObservationPoint;
					NewObsPointByGpsButton.Visible = true;
					break;
			}

			HandToolButton.Visible = ToolType > 0;
			RulerButton.Visible = ToolType > 0;
			SelectButton.Visible = ToolType > 0;
			EditDescriptionButton.Visible = ToolType > 0;

			DrawLineButton.Visible = ToolType > 0;
			DrawPointButton.Visible = ToolType > 0;
			DrawPolygonButton.Visible = ToolType > 0;
			NewPointByHandButton.Visible = ToolType > 0;
			PositionMoveButton.Visible = ToolType > 0;

			SaveButton.Visible = ToolType > 0;
			LayersButton.Visible = ToolType > 0;
			VectorStyleButton.Visible = ToolType > 0;
			StyleButton.Visible = ToolType > 0;

		}

		void CloseActiveMainTool()
		{
			Color DefaultColor = new Color();
			switch (ActiveMainTool) {
				case MainTool.HandButton:
					HandToolButton.BackColor = DefaultColor;
					break;
				case MainTool.RulerButton:
					RulerButton.BackColor = DefaultColor;
					break;
				case MainTool.SelectButton:
					SelectButton.BackColor = DefaultColor;
					break;
				case MainTool.EditDescriptionButton:
					EditDescriptionButton.BackColor = DefaultColor;
					break;
				case MainTool.DrawLineButton:
					DrawLineButton.BackColor = DefaultColor;
					break;
				case MainTool.DrawPolygonButton:
					DrawPolygonButton.BackColor = DefaultColor;
					break;
				case MainTool.DrawPointButton:
					DrawPointButton.BackColor = DefaultColor;
					break;
				case MainTool.NewPointByHandButton:
					NewPointByHandButton.BackColor = DefaultColor;
					break;
				case MainTool.PositionMoveButton:
					PositionMoveButton.BackColor = DefaultColor;
					break;
				case MainTool.GPSStatusButton:
					GpsStatusButton.BackColor = DefaultColor;
					break;
			}

			ActiveMainTool = MainTool.None;
		}

		private void CmdsButton_Click(object sender, EventArgs e)
		{
			CommandPanelStatus = !CommandPanelStatus;
			DistToolShow.Hide();
			tPanel_Invalidate(true);
			this.ActiveControl = ScaleTrackBar;
			Reset();
		}

		private void StopButton_Click(object sender, EventArgs e)
		{
			MyProject.Save();
			MyProject.Close();
			Dispose();
		}

		private void SaveButton_Click(object sender, EventArgs e)
		{
			DistToolShow.Hide();
			tPanel_Invalidate(true);
			MyProject.Save();
			this.ActiveControl = ScaleTrackBar;
		}

		private void HandToolButton_Click(object sender, EventArgs e)
		{
			switch (ActiveMainTool) {
				case MainTool.HandButton:
					break;
				default:
					DistToolShow.Hide();
					tPanel_Invalidate(true);
					this.ActiveControl = ScaleTrackBar;
					if (string.IsNullOrEmpty(MyProject.ProjectFolder)) { return; }
					CloseActiveMainTool();
					ActiveMainTool = MainTool.HandButton;
					HandToolButton.BackColor = Color.Red;
					break;
			}
			this.ActiveControl = ScaleTrackBar;
		}

		private void RulerButton_Click(object sender, EventArgs e)
		{
			tPanel_Invalidate(false);
			DistToolShow.NewValues(FlagMustShow: true);
			DistToolShow.NewLocation(MainSplitContainer.Panel2);

			switch (ActiveMainTool) {
				case MainTool.RulerButton:
					break;
				default:
					CloseActiveMainTool();
					ActiveMainTool = MainTool.RulerButton;
					RulerButton.BackColor = Color.Red;
					break;
			}
			this.ActiveControl = ScaleTrackBar;
		}

		private void SelectButton_Click(object sender, EventArgs e)
		{
			DistToolShow.Hide();
			tPanel_Invalidate(true);

			switch (ActiveMainTool) {
				case MainTool.SelectButton:
					break;
				default:
					DistToolShow.Hide();
					tPanel_Invalidate(true);
					CloseActiveMainTool();
					ActiveMainTool = MainTool.SelectButton;
					SelectButton.BackColor = Color.Red;
					break;
			}
			this.ActiveControl = ScaleTrackBar;
		}

		private void EditDescriptionButton_Click(object sender, EventArgs e)
		{
			switch (ActiveMainTool) {
				case MainTool.EditDescriptionButton:
					break;
				default:
					DistToolShow.Hide();
					tPanel_Invalidate(true);
					CloseActiveMainTool();
					ActiveMainTool = MainTool.EditDescriptionButton;
					EditDescriptionButton.BackColor = Color.Red;
					break;
			}
			this.ActiveControl = ScaleTrackBar;
		}

		private void DrawLineButton_Click(object sender, EventArgs e)
		{
			switch (ActiveMainTool) {
				case MainTool.DrawLineButton:
					break;
				default:
					DistToolShow.Hide();
					tPanel_Invalidate(true);
					CloseActiveMainTool();
					ActiveMainTool = MainTool.DrawLineButton;
					DrawLineButton.BackColor = Color.Red;
					break;
			}
			this.ActiveControl = ScaleTrackBar;
		}

		private void DrawPolygonButton_Click(object sender, EventArgs e)
		{
			switch (ActiveMainTool) {
				case MainTool.DrawPolygonButton:
					break;
				default:
					DistToolShow.Hide();
					tPanel_Invalidate(true);
					CloseActiveMainTool();
					ActiveMainTool = MainTool.DrawPolygonButton;
					DrawPolygonButton.BackColor = Color.Red;
					break;
			}
			this.ActiveControl = ScaleTrackBar;
		}

		private void DrawPointButton_Click(object sender, EventArgs e)
		{
			switch (ActiveMainTool) {
				case MainTool.DrawPointButton:
					break;
				default:
					DistToolShow.Hide();
					tPanel_Invalidate(true);
					CloseActiveMainTool();
					ActiveMainTool = MainTool.DrawPointButton;
					DrawPointButton.BackColor = Color.Red;
					break;
			}
			this.ActiveControl = ScaleTrackBar;
		}

		private void NewPointByHandButton_Click(object sender, EventArgs e)
		{
			switch (ActiveMainTool) {
				case MainTool.NewPointByHandButton:
					break;
				default:
					DistToolShow.Hide();
					tPanel_Invalidate(true);
					CloseActiveMainTool();
					ActiveMainTool = MainTool.NewPointByHandButton;
					NewPointByHandButton.BackColor = Color.Red;
					break;
			}
			this.ActiveControl = ScaleTrackBar;
		}

		private void PositionMoveButton_Click(object sender, EventArgs e)
		{
			switch (ActiveMainTool) {
				case MainTool.PositionMoveButton:
					break;
				default:
					DistToolShow.Hide();
					tPanel_Invalidate(true);
					CloseActiveMainTool();
					ActiveMainTool = MainTool.PositionMoveButton;
					PositionMoveButton.BackColor = Color.Red;
					break;
			}
			this.ActiveControl = ScaleTrackBar;
		}

		private void NewObsPointByGpsButton_Click(object sender, EventArgs e)
		{
			DistToolShow.Hide();
			tPanel_Invalidate(true);
			this.ActiveControl = ScaleTrackBar;

			if (string.IsNullOrEmpty(MyProject.ProjectFolder)) { return; }

			NewObsPoint(ObsPoint.ObsPointType.ObsPoint);
		}

		private void NewIntervalPointByGpsButton_Click(object sender, EventArgs e)
		{
			DistToolShow.Hide();
			tPanel_Invalidate(true);
			this.ActiveControl = ScaleTrackBar;

			if (string.IsNullOrEmpty(MyProject.ProjectFolder)) { return; }
			if (MyProject.ActiveRouteIndx < 0) { return; }

			NewObsPoint(ObsPoint.ObsPointType.IntervalPoint);
		}

		private void NewVertexPointByGpsButton_Click(object sender, EventArgs e)
		{
			DistToolShow.Hide();
			tPanel_Invalidate(true);
			this.ActiveControl = ScaleTrackBar;

			if (string.IsNullOrEmpty(MyProject.ProjectFolder)) { return; }
			if (MyProject.ActiveRouteIndx < 0) { return; }

			NewObsPoint(ObsPoint.ObsPointType.VertexPoint);
		}

		private void NewSamplePointByGpsButton_Click(object sender, EventArgs e)
		{
			DistToolShow.Hide();
			tPanel_Invalidate(true);
			this.ActiveControl = ScaleTrackBar;

			if (string.IsNullOrEmpty(MyProject.ProjectFolder)) { return; }

			NewObsPoint(ObsPoint.ObsPointType.SamplePoint);
		}

		private void NewPhotoPointByGpsButton_Click(object sender, EventArgs e)
		{
			DistToolShow.Hide();
			tPanel_Invalidate(true);
			this.ActiveControl = ScaleTrackBar;

			if (string.IsNullOrEmpty(MyProject.ProjectFolder)) { return; }

			NewObsPoint(ObsPoint.ObsPointType.PhotoPoint);
		}

		private void TaskButton_Click(object sender, EventArgs e)
		{
			DistToolShow.Hide();
			tPanel_Invalidate(true);
			this.ActiveControl = ScaleTrackBar;

			if (string.IsNullOrEmpty(MyProject.ProjectFolder)) { return; }

			NewObsPoint(ObsPoint.ObsPointType.TaskPoint);
		}


		void NewObsPoint(ObsPoint.ObsPointType newPointType)
		{
			this.ActiveControl = ScaleTrackBar;
			if (string.IsNullOrEmpty(MyProject.ProjectFolder)) { return; }

			DefinePointLocation();

			if (f_XYposition == null) {
				Interaction.MsgBox("Не определена текущая позиция", MsgBoxStyle.OkOnly, null);
				return;
			}

			bool flUpdateRoute;
			Sherpa.Data.Models.Point MyPoint;
			string NumberText = "";
			flUpdateRoute = false;
			ObsPoint MyObsPoint;
			int PointNmb = 0;

			Sherpa.Data.Models.PointTypeEnum sherpaPointType = new PointTypeEnum();
			switch (newPointType) {
				case ObsPoint.ObsPointType.ObsPoint:
					sherpaPointType = PointTypeEnum.Observation;
					break;
				case ObsPoint.ObsPointType.IntervalPoint:
					sherpaPointType = PointTypeEnum.Interval;
					break;
				case ObsPoint.ObsPointType.VertexPoint:
					sherpaPointType = PointTypeEnum.Vertex;
					break;
				case ObsPoint.ObsPointType.SamplePoint:
					sherpaPointType = PointTypeEnum.Sample;
					break;
				case ObsPoint.ObsPointType.PhotoPoint:
					sherpaPointType = PointTypeEnum.Photo;
					break;
				case ObsPoint.ObsPointType.TaskPoint:
					sherpaPointType = PointTypeEnum.Task;
					break;
			}

			Route ActiveRoute = null;
			if (MyProject.ActiveRouteIndx >= 0) {
				ActiveRoute = MyProject.Routes[MyProject.ActiveRouteIndx];
			}

			MyPoint = null;
			if (ActiveRoute != null) {
				// This point refer to Route object
				flUpdateRoute = false;
				switch (newPointType) {
					case ObsPoint.ObsPointType.ObsPoint:
					case ObsPoint.ObsPointType.IntervalPoint:
					case ObsPoint.ObsPointType.VertexPoint:
						flUpdateRoute = true;
						break;
					case ObsPoint.ObsPointType.SamplePoint:
						flUpdateRoute = !((MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.Sample2RouteLine) == 0);
						break;
					case ObsPoint.ObsPointType.PhotoPoint:
						flUpdateRoute = !((MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.Photo2RouteLine) == 0);
						break;
				}

				PointPositionOnRoute pointPositionOnRoute = null;

				switch (newPointType) {
					case ObsPoint.ObsPointType.ObsPoint:
					case ObsPoint.ObsPointType.IntervalPoint:
						pointPositionOnRoute = new PointPositionOnRoute(MyProject.CoordDef, ActiveRoute, new PointD(f_XYposition.x, f_XYposition.y));
						if (pointPositionOnRoute.FlagErr) { pointPositionOnRoute = null; }
						break;
				}

				RouteLib.UI.PointPositionContext ctx = null;

				if (pointPositionOnRoute != null) {
					ctx = new RouteLib.UI.PointPositionContext();
					ctx.TrackLen_Obs2IntBeg = pointPositionOnRoute.TrackLen_Obs2IntBeg;
					ctx.TrackLen_Obs2IntEnd = pointPositionOnRoute.TrackLen_Obs2IntEnd;
					ctx.Azmt_IntBeg2IntEnd = pointPositionOnRoute.Azmt_IntBeg2IntEnd;
					ctx.Dist_IntBeg2IntEnd = pointPositionOnRoute.Dist_IntBeg2IntEnd;
				}

				MyPoint = MyProject.MyDbDUI.AddPoint(ActiveRoute.Id, f_GCSposition.x, f_GCSposition.y, sherpaPointType, ctx, flUpdateRoute);
				if (MyPoint != null) {
					PointNmb = ActiveRoute.ObsPointRef.Count + 1;
				}

			} else {
				// This point doesn't refer to Route object
				MyPoint = MyProject.MyDbDUI.AddPoint(f_GCSposition.x, f_GCSposition.y, sherpaPointType);
			}
			if (MyPoint == null) { return; }
			switch (newPointType) {
				case ObsPoint.ObsPointType.ObsPoint:
					NumberText = MyProject.MyDbLib.Context.GetObservationPoint(MyPoint).PointNum;
					break;
				case ObsPoint.ObsPointType.IntervalPoint:
				case ObsPoint.ObsPointType.VertexPoint:
				case ObsPoint.ObsPointType.SamplePoint:
				case ObsPoint.ObsPointType.PhotoPoint:
					NumberText = "";
					break;
				case ObsPoint.ObsPointType.TaskPoint:
					NumberText = MyProject.MyDbLib.Context.GetTaskPoint(MyPoint).PointTag;
					break;
			}

			if (newPointType == ObsPoint.ObsPointType.IntervalPoint) {
				// Interval point gets the next interval number of the active route
				MyObsPoint = new ObsIntervalPoint(MyPoint.Created.DateTime, MyPoint.Id,
												f_XYposition.x, f_XYposition.y, ActiveRoute, ActiveRoute.LastObsNmb,
												(ActiveRoute.LastIntNmb + 1),
												PointNmb);
			} else {
				// Other points take the number text read from the database
				MyObsPoint = new ObsPoint(MyPoint.Created.DateTime, MyPoint.Id,
												f_XYposition.x, f_XYposition.y, newPointType, ActiveRoute,
												NumberText, flUpdateRoute, PointNmb);
			}
			switch (newPointType) {
				case ObsPoint.ObsPointType.NoData:
				case ObsPoint.ObsPointType.VertexPoint:
					// This points are not to add to general points' list
					break;
				default:
					MyProject.ObsPoints.Add(MyObsPoint);
					break;
			}

			if (MyProject.ActiveRouteIndx >= 0) {
				MyProject.Routes[MyProject.ActiveRouteIndx].AddNewPoint(MyObsPoint);
				switch (MyObsPoint.Type) {
					case ObsPoint.ObsPointType.ObsPoint:
						MyProject.RoutesSelectedCodes = (MyProject.RoutesSelectedCodes | (int)SherpaClass.SelectObjCode.ObsPoint);
						break;
					case ObsPoint.ObsPointType.IntervalPoint:
						MyProject.RoutesSelectedCodes = (MyProject.RoutesSelectedCodes | (int)SherpaClass.SelectObjCode.IntervalPoint);
						break;
					case ObsPoint.ObsPointType.SamplePoint:
						MyProject.RoutesSelectedCodes = (MyProject.RoutesSelectedCodes | (int)SherpaClass.SelectObjCode.SamplePoint);
						break;
					case ObsPoint.ObsPointType.PhotoPoint:
						MyProject.RoutesSelectedCodes = (MyProject.RoutesSelectedCodes | (int)SherpaClass.SelectObjCode.PhotoPoint);
						break;
					case ObsPoint.ObsPointType.TaskPoint:
						MyProject.RoutesSelectedCodes = (MyProject.RoutesSelectedCodes | (int)SherpaClass.SelectObjCode.TaskPoint);
						break;
					default:
						break;
				}
			} else {
				switch (MyObsPoint.Type) {
					case ObsPoint.ObsPointType.ObsPoint:
						MyProject.ObsPointsSelectedCodes = (MyProject.ObsPointsSelectedCodes | (int)SherpaClass.SelectObjCode.ObsPoint);
						break;
					case ObsPoint.ObsPointType.IntervalPoint:
						MyProject.ObsPointsSelectedCodes = (MyProject.ObsPointsSelectedCodes | (int)SherpaClass.SelectObjCode.IntervalPoint);
						break;
					case ObsPoint.ObsPointType.SamplePoint:
						MyProject.ObsPointsSelectedCodes = (MyProject.ObsPointsSelectedCodes | (int)SherpaClass.SelectObjCode.SamplePoint);
						break;
					case ObsPoint.ObsPointType.PhotoPoint:
						MyProject.ObsPointsSelectedCodes = (MyProject.ObsPointsSelectedCodes | (int)SherpaClass.SelectObjCode.PhotoPoint);
						break;
					case ObsPoint.ObsPointType.TaskPoint:
						MyProject.ObsPointsSelectedCodes = (MyProject.ObsPointsSelectedCodes | (int)SherpaClass.SelectObjCode.TaskPoint);
						break;
					default:
						break;
				}

			}
			ResetButtons();
			tPanel_Invalidate();
		}

		private void DefinePointLocation()
		{

			if (!f_positionByGPS && (!(f_XYposition == null)))
				return;

			GPS_WGS84position = GpsLocator.GetWGS84Coordinate;
			if (GPS_WGS84position == null) {
				GPS_XYposition = null;
				GPS_GCSposition = null;
				if (!(f_XYposition == null)) {
					f_positionByGPS = true;
					f_XYposition = null;
					f_GCSposition = null;
					MyInfo.ResetPosition(f_GCSposition);
					tPanel_Invalidate();
				}
			} else {
				GPS_XYposition = MyProject.CoordDef.wgs84_myXY(GPS_WGS84position);
				GPS_GCSposition = MyProject.CoordDef.wgs84_myLatLon(GPS_WGS84position);
				f_positionByGPS = true;
				f_XYposition = GPS_XYposition.Clone();
				f_GCSposition = GPS_GCSposition.Clone();
			}

		}

		void CloseActiveAddTool()
		{
			Color DefaultColor = new Color();
			switch (ActiveAddTool) {
				case AddTool.None:
				case AddTool.PathButton:
					break;
				case AddTool.LayersButton:
					if (!(ActiveLayersControl == null)) {
						ActiveLayersControl.Finish();
					}
					LayersTreePanel.Visible = false;
					ActiveAddTool = AddTool.None;
					LayersButton.BackColor = DefaultColor;
					break;
				case AddTool.VectorStyleButton:
					ActiveVectorStyleCntrl.Finish();
					ActiveAddTool = AddTool.None;
					VectorStyleButton.BackColor = DefaultColor;
					break;
				case AddTool.StyleButton:
					ActiveStyleCntrl.Finish();
					ActiveAddTool = AddTool.None;
					StyleButton.BackColor = DefaultColor;
					break;
			}

		}

		private void OpenProjectButton_Click(object sender, EventArgs e)
		{
			DistToolShow.Hide();
			tPanel_Invalidate(true);
            CloseActiveAddTool();
			Reset();
			this.ActiveControl = ScaleTrackBar;

			string ret;
			string NewPath;

			NewPath = SherpaClass.FindSherpaProjectFolder();
			if (string.IsNullOrEmpty(NewPath)) { return; }

			ret = MyProject.Open(NewPath, true);
			if (!string.IsNullOrEmpty(ret)) {
				Interaction.MsgBox("Ошибка при открытии проекта: " + ret, MsgBoxStyle.Critical, null);
			}
			ResetRoutComboBox();
			this.ActiveControl = ScaleTrackBar;
			Text = "Sherpa v.00 : " + MyProject.ProjectFolder;
			if (!string.IsNullOrEmpty(MyProject.ProjectFolder)) {
				MyInfo.ResetScale(MyProject.Scale);
			} else {
				MyInfo.Reset(Info.ElType.None);
			}

			Reset();
			tPanel_Invalidate();
		}

		private void LayersButton_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(MyProject.ProjectFolder)) { return; }

			DistToolShow.Hide();
			tPanel_Invalidate(true);
			this.ActiveControl = ScaleTrackBar;
			switch (ActiveAddTool) {
				case AddTool.LayersButton:
					CloseActiveAddTool();
					break;
				default:
					CloseActiveAddTool();
					ActiveCommandPanel2Width = 467;
					LayersTreePanel.Visible = true;
					ActiveAddTool = AddTool.LayersButton;
					LayersButton.BackColor = Color.Red;
					bool flCompact = false;
					float oldXToYRatio = 1.5f;
					ActiveLayersControl = new LayersCntrl(MyProject.workLayers, MyProject, tPanel, LayersTreePanel_SplitContainer,
														baseRastersTreeView, baseRasterCommentTextBox,
														workRasters_Panel, workRastersClearAll_Button, workRastersResetAll_Button,
														workRastersDelete_Button, baseRastersTreeOpenCloseMode_Button,
														flCompact, oldXToYRatio, 100, false);
					break;
			}
			Reset();
		}

		private void VectorStyleButton_Click(object sender, EventArgs e)
		{
			this.ActiveControl = ScaleTrackBar;

			if (string.IsNullOrEmpty(MyProject.ProjectFolder)) { return; }

			DistToolShow.Hide();
			tPanel_Invalidate(true);

			switch (ActiveAddTool) {
				case AddTool.VectorStyleButton:
					CloseActiveAddTool();
					break;
				default:
					CloseActiveAddTool();
					ActiveVectorStyleCntrl = new VectorStyleCntrl(tPanel, ToolsSplitContainer.Panel2, MyProject, this);
					ActiveCommandPanel2Width = ActiveVectorStyleCntrl.Width;
					ActiveAddTool = AddTool.VectorStyleButton;
					VectorStyleButton.BackColor = Color.Red;
					break;
			}

			Reset();
			ResetButtons();

		}

		private void StyleButton_Click(object sender, EventArgs e)
		{
			this.ActiveControl = ScaleTrackBar;

			if (string.IsNullOrEmpty(MyProject.ProjectFolder)) { return; }

			DistToolShow.Hide();
			tPanel_Invalidate(true);
			switch (ActiveAddTool) {
				case AddTool.StyleButton:
					CloseActiveAddTool();
					break;
				default:
					CloseActiveAddTool();
					ActiveStyleCntrl = new StyleCntrl(tPanel, ToolsSplitContainer.Panel2, MyProject);
					ActiveCommandPanel2Width = ActiveStyleCntrl.Width;
					ActiveAddTool = AddTool.StyleButton;
					StyleButton.BackColor = Color.Red;
					break;
			}
			Reset();
		}

		private void PlusScaleButton_Click(object sender, EventArgs e)
		{
			this.ActiveControl = ScaleTrackBar;
			ScaleTrackBar_Scroll(null, null, SherpaClass.ScaleTrackBarSender.Plus);
		}

		private void MinusButton_Click(object sender, EventArgs e)
		{
			this.ActiveControl = ScaleTrackBar;
			ScaleTrackBar_Scroll(null, null, SherpaClass.ScaleTrackBarSender.Minus);
		}

		private void AllViewButton_Click(object sender, EventArgs e)
		{
			this.ActiveControl = ScaleTrackBar;

			if (string.IsNullOrEmpty(MyProject.ProjectFolder)) { return; }

			double newScale;
			double MyXYscale;
			PointD MyCenter;

			rRectangleD Extent;
			Extent = MyProject.ProjectDataRect();

			double sWidth, sHeight;
			Graphics MyGraphics = tPanel.CreateGraphics();
			sWidth = MyGraphics.DpiX;
			sHeight = MyGraphics.DpiY;
			MyGraphics.Dispose();
			double pWidth;
			double pHeight;
			pWidth = (tPanel.Width - 10) * 0.0254 / sWidth;
			pHeight = (tPanel.Height - 10) * 0.0254 / sHeight;

			int MyScaleTrackBarValue;

			if (Extent == null) {
				MyScaleTrackBarValue = 1;
				newScale = MyProject.get_ScaleTrackBarValue2Scale(MyScaleTrackBarValue);
				MyCenter = new PointD(0, 0);
			} else {
				MyCenter = new PointD(Extent.xCenter, Extent.yCenter);

				double MyXScale;
				double MyYScale;
				MyXScale = pWidth / (Extent.width * MyProject.CoordDef.x2m);
				MyYScale = pHeight / (Extent.height * MyProject.CoordDef.x2m);
				MyXYscale = Math.Min(MyXScale, MyYScale);
				MyScaleTrackBarValue = MyProject[MyXYscale, false];
				newScale = MyProject.get_ScaleTrackBarValue2Scale(MyScaleTrackBarValue);

			}

			MyInfo.ResetScale(newScale);
			MyProject.oldScaleTrackBarValue = MyScaleTrackBarValue;
			ScaleTrackBar.Value = MyScaleTrackBarValue;
			Graphics = tPanel.CreateGraphics();
			Screen = new PanelDef(new System.Drawing.Size(tPanel.Width, tPanel.Height),
								MyProject.PanelPos, MyProject.Scale,
								Graphics.DpiX, Graphics.DpiY,
								MyProject.CoordDef);
			Graphics.Dispose();
			Screen.newScale(newScale);
			Screen.xyCenter = MyCenter;

			MyProject.Scale = newScale;
			MyProject.PanelPos.x = Screen.PanelPosUp.x;
			MyProject.PanelPos.y = Screen.PanelPosUp.y;

			tPanel_Invalidate();
		}

		private void ScaleTrackBar_ScrollBySystem(object sender, EventArgs e)
		{
			ScaleTrackBar_Scroll(sender, e, SherpaClass.ScaleTrackBarSender.System);
		}

		private void ScaleTrackBar_Scroll(object sender, EventArgs e, SherpaClass.ScaleTrackBarSender MySender = SherpaClass.ScaleTrackBarSender.System)
		{
			if (string.IsNullOrEmpty(MyProject.ProjectFolder)) { return; }

			int NewScaleTrackBarValue = MyProject.ChangeScaleTrackBarValue(MySender);
			if (NewScaleTrackBarValue == MyProject.oldScaleTrackBarValue) { return; }

			MyProject.oldScaleTrackBarValue = NewScaleTrackBarValue;
			double newScale = MyProject.get_ScaleTrackBarValue2Scale(NewScaleTrackBarValue);
			MyInfo.ResetScale(newScale);
			Graphics = tPanel.CreateGraphics();
			Screen = new PanelDef(new Size(tPanel.Width, tPanel.Height),
								MyProject.PanelPos, MyProject.Scale,
								Graphics.DpiX, Graphics.DpiY,
								MyProject.CoordDef);
			Graphics.Dispose();
			PointD OldCenter = Screen.xyCenter;
			Screen.newScale(newScale);
			Screen.xyCenter = OldCenter;
			MyProject.Scale = newScale;

			MyProject.PanelPos.x = Screen.PanelPosUp.x;
			MyProject.PanelPos.y = Screen.PanelPosUp.y;

			tPanel_Invalidate();
		}


		void RoutComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!Spl) {
				if (MyProject == null) { return; }
				if (string.IsNullOrEmpty(MyProject.ProjectFolder)) { return; }
				if (RoutComboBox.SelectedIndex == 0) {
					MyProject.ActiveRouteIndx = -1;
				} else if (RoutComboBox.SelectedIndex == 1) {
					Sherpa.Data.Models.Route MyDbSelRoute;
					MyDbSelRoute = MyProject.MyDbDUI.SelectRoute();
					if (MyDbSelRoute != null) {
						MyProject.ActiveRouteIndx = -1;
						int j;
						Route MyRoute;
						var loopTo = MyProject.Routes.Count - 1;
						for (j = 0; j <= loopTo; j++) {
							if (MyProject.Routes[j].Id.Equals(MyDbSelRoute.Id)) {
								MyProject.ActiveRouteIndx = j;
								break;
							}
						}
						if (MyProject.ActiveRouteIndx < 0) {
							MyRoute = new Route(MyDbSelRoute.Id, MyDbSelRoute.RouteNum, MyDbSelRoute.Author.Name);
							MyProject.Routes.Add(MyRoute);
							MyProject.ActiveRouteIndx = MyProject.Routes.Count - 1;
						}
					}
				}
				ResetRoutComboBox();
			}

		}



		private void ResetRoutComboBox()
		{
			Spl = true;
			int CurSelIndx = RoutComboBox.SelectedIndex;
			RoutComboBox.Items.Clear();
			RoutComboBox.Items.Add("Вне маршрута");
			RoutComboBox.Items.Add("Сменить маршрут");
			RoutComboBox.SelectedIndex = 0;

			if (MyProject == null || string.IsNullOrEmpty(MyProject.ProjectFolder)) {
				RoutComboBox.Enabled = false;
			} else {
				if (MyProject.ActiveRouteIndx >= 0) {
					int MyActiveRouteIndx = MyProject.ActiveRouteIndx;
					RoutComboBox.Items.Add(Conversion.Str(MyProject.Routes[MyActiveRouteIndx].Nmb).Trim() + ": " + MyProject.Routes[MyActiveRouteIndx].Author.Trim());
					RoutComboBox.SelectedIndex = 2;
				}
				RoutComboBox.Enabled = true;
			}
			Spl = false;
			ResetButtons();
		}

		private void GpsStatusButton_Click(object sender, EventArgs e)
		{

			switch (ActiveMainTool) {
				case MainTool.GPSStatusButton:
					CloseActiveMainTool();
					ActiveMainTool = MainTool.HandButton;
					HandToolButton.BackColor = Color.Red;
					break;
				default:
					if (GpsLocator.IsReady) {
						CloseActiveMainTool();
						ActiveMainTool = MainTool.GPSStatusButton;
						GpsStatusButton.BackColor = Color.Red;
					}
					break;
			}
			this.ActiveControl = ScaleTrackBar;

		}

		private void ViewMyLocationByGpsButton_Click(object sender, EventArgs e)
		{
			this.ActiveControl = ScaleTrackBar;

			if (string.IsNullOrEmpty(MyProject.ProjectFolder)) { return; }

			DistToolShow.Hide();
			tPanel_Invalidate(true);

			GPS_WGS84position = GpsLocator.GetWGS84Coordinate;
			if (GPS_WGS84position == null) {
				GPS_XYposition = null;
				GPS_GCSposition = null;
				if (!(f_XYposition == null)) {
					f_positionByGPS = true;
					f_XYposition = null;
					f_GCSposition = null;
					MyInfo.ResetPosition(f_GCSposition);
					tPanel_Invalidate();
				}
			} else {
				GPS_XYposition = MyProject.CoordDef.wgs84_myXY(GPS_WGS84position);
				GPS_GCSposition = MyProject.CoordDef.wgs84_myLatLon(GPS_WGS84position);
				f_positionByGPS = true;
				f_XYposition = GPS_XYposition.Clone();
				f_GCSposition = GPS_GCSposition.Clone();
				Graphics = tPanel.CreateGraphics();
				Screen = new PanelDef(new Size(tPanel.Width, tPanel.Height),
									MyProject.PanelPos, MyProject.Scale,
									Graphics.DpiX, Graphics.DpiY,
									MyProject.CoordDef);
				Graphics.Dispose();
				Screen.xyCenter = GPS_XYposition;
				MyProject.PanelPos.x = Screen.PanelPosUp.x;
				MyProject.PanelPos.y = Screen.PanelPosUp.y;

				MyInfo.ResetPosition(f_GCSposition);
				tPanel_Invalidate();
			}
		}

		//============================
		public void MyMouseDown(object sender, MouseEventArgs e)
		//============================
		{
			this.ActiveControl = ScaleTrackBar;
			ijPoints = null;
			if (fPen != null) {
				try {
					fPen.Dispose();
				} catch (Exception) {
				}
				fPen = null;
			}
			tPanel_Invalidate(true);
			if (string.IsNullOrEmpty(MyProject.ProjectFolder)) { return; }

			switch (ActiveMainTool) {

				case MainTool.HandButton:
				case MainTool.SelectButton:
				case MainTool.EditDescriptionButton:
				case MainTool.NewPointByHandButton:
					break;

				case MainTool.DrawLineButton:
				case MainTool.DrawPolygonButton:
					FlagBegCross = false;
					FlagDrawServLine = true;
					break;

				case MainTool.PositionMoveButton:
					if (f_XYposition == null) { return; }
					break;

				case MainTool.RulerButton:
					DistToolShow.NewValues(FlagMustShow: true);
					switch (DistToolShow.RulerType) {
						case DistTool.DistToolTypeCode.Straight:
							FlagBegCross = true;
							FlagDrawServLine = false;
							VisibleReversibleLine = false;
							break;
						case DistTool.DistToolTypeCode.PathLen:
							FlagBegCross = false;
							FlagDrawServLine = true;
							break;
					}
					break;
				case MainTool.DrawPointButton:
					FlagBegCross = true;
					FlagDrawServLine = false;

					break;
				default:
					return;
			}

			X0 = e.X;
			Y0 = e.Y;
			Graphics = tPanel.CreateGraphics();
			Screen = new PanelDef(new System.Drawing.Size(tPanel.Width, tPanel.Height),
								MyProject.PanelPos, MyProject.Scale,
								Graphics.DpiX, Graphics.DpiY,
								MyProject.CoordDef);

			switch (ActiveMainTool) {
				case MainTool.HandButton:
				case MainTool.SelectButton:
				case MainTool.EditDescriptionButton:
				case MainTool.PositionMoveButton:
					Graphics.Dispose();
					break;
				case MainTool.NewPointByHandButton:
					Graphics.Dispose();
					f_positionByGPS = false;
                    f_XYposition = Screen[new System.Drawing.Point(X0, Y0)];
					tPanel_Invalidate();
					break;
				default:
					ijPoints = new List<System.Drawing.Point>();
					ijPoints.Add(new System.Drawing.Point(e.X, e.Y));
					xyPoints = new List<PointD>();
					xyPoints.Add(Screen[new System.Drawing.Point(e.X, e.Y)]);
					if (ActiveMainTool == MainTool.DrawLineButton || ActiveMainTool == MainTool.DrawPolygonButton) {
						fPen = new System.Drawing.Pen(System.Drawing.Color.LightPink, 3);
					} else if (ActiveMainTool == MainTool.RulerButton || ActiveMainTool == MainTool.DrawPointButton) {
						fPen = new System.Drawing.Pen(System.Drawing.Color.Red, 5);
					}
					fPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
					if (ActiveMainTool == MainTool.RulerButton) {
						dist = 0d;
						MyInfo.ResetLen(dist);
						DistToolShow.NewValues(dist, FlagMustShow: true);
						DrawServLine(Graphics);
					}
					if (ActiveMainTool == MainTool.DrawPointButton) {
						DrawServLine(Graphics);
					}
					break;
			}

		}

		//============================
		public void MyMouseMove(object sender, MouseEventArgs e)
		//============================
		{
			this.ActiveControl = ScaleTrackBar;

			if (string.IsNullOrEmpty(MyProject.ProjectFolder)) { return; }
			if (X0 < 0) { return; }

			switch (ActiveMainTool) {

				case MainTool.HandButton:
				case MainTool.RulerButton:
				case MainTool.DrawLineButton:
				case MainTool.DrawPolygonButton:
				case MainTool.DrawPointButton:
				case MainTool.NewPointByHandButton:
				case MainTool.PositionMoveButton:
					break;
				case MainTool.SelectButton:
				case MainTool.EditDescriptionButton:
					return;
				default:
					return;
			}

			int X1 = Math.Max(0, Math.Min(tPanel.Width - 1, e.X));
			int Y1 = Math.Max(0, Math.Min(tPanel.Height - 1, e.Y));
			int DX = X1 - X0;
			int DY = Y1 - Y0;
			X0 = X1;
			Y0 = Y1;
			if (DX == 0 && DY == 0) { return; }

			double dX, dY;
			switch (ActiveMainTool) {

				case MainTool.HandButton:
					if (Math.Abs(DX) < 1 && Math.Abs(DY) < 1) return;

					MyProject.PanelPos.x -= DX * Screen.pxlSize.Width;
					MyProject.PanelPos.y += DY * Screen.pxlSize.Height;
					tPanel_Invalidate();
					break;

                case MainTool.NewPointByHandButton:
                case MainTool.PositionMoveButton:
                    f_positionByGPS = false;
                    f_XYposition.x += DX * Screen.pxlSize.Width;
                    f_XYposition.y -= DY * Screen.pxlSize.Height;
					tPanel_Invalidate();
					break;

				case MainTool.DrawLineButton:
				case MainTool.DrawPolygonButton:
					ijPoints.Add(new System.Drawing.Point(X1, Y1));
					xyPoints.Add(Screen[new System.Drawing.Point(X1, Y1)]);
					DrawServLine(Graphics);
					break;

				case MainTool.RulerButton:
					switch (DistToolShow.RulerType) {
						case DistTool.DistToolTypeCode.Straight:
							if (ijPoints.Count == 1) {
								ijPoints.Add(new System.Drawing.Point(X1, Y1));
								xyPoints.Add(Screen[new System.Drawing.Point(X1, Y1)]);
							} else {
								if (VisibleReversibleLine) {
									DrawReversibleLine(tPanel, ijPoints[0], ijPoints[1]);
									VisibleReversibleLine = false;
								}
								ijPoints[1] = new System.Drawing.Point(X1, Y1);
								xyPoints[1] = Screen[new System.Drawing.Point(X1, Y1)];
							}

							dX = xyPoints[1].x - xyPoints[0].x;
							dY = xyPoints[1].y - xyPoints[0].y;
							dist = Math.Sqrt(dX * dX + dY * dY);

							MyInfo.ResetLen(dist);
							DistToolShow.NewValues(dist, MyProject.CoordDef.xyAzimuth(xyPoints[0], xyPoints[1]));
							DrawReversibleLine(tPanel, ijPoints[0], ijPoints[1]);
							VisibleReversibleLine = true;

							break;
						case DistTool.DistToolTypeCode.PathLen:
							ijPoints.Add(new System.Drawing.Point(X1, Y1));
							xyPoints.Add(Screen[new System.Drawing.Point(X1, Y1)]);
							dist += Math.Sqrt(DX * Screen.pxlSize.Width * (DX * Screen.pxlSize.Width) + DY * Screen.pxlSize.Height * (DY * Screen.pxlSize.Height));
							MyInfo.ResetLen(dist);
							DistToolShow.NewValues(dist);
							DrawServLine(Graphics);
							break;
					}
					break;

				case MainTool.DrawPointButton:
					ijPoints[0] = new System.Drawing.Point(X1, Y1);
					xyPoints[0] = Screen[new System.Drawing.Point(X1, Y1)];
					tPanel_Invalidate(false, false);
					DrawServLine(Graphics);
					break;
			}

		}

		//============================
		public void MyMouseUp(object sender, MouseEventArgs e)
		//============================
		{

			this.ActiveControl = ScaleTrackBar;

			if (string.IsNullOrEmpty(MyProject.ProjectFolder)) { return; }
			if (X0 < 0) { return; }

			switch (ActiveMainTool) {

				case MainTool.HandButton:
				case MainTool.RulerButton:
				case MainTool.SelectButton:
				case MainTool.EditDescriptionButton:
				case MainTool.DrawLineButton:
				case MainTool.DrawPolygonButton:
				case MainTool.DrawPointButton:
				case MainTool.NewPointByHandButton:
				case MainTool.PositionMoveButton:
					int X1 = Math.Max(0, Math.Min(tPanel.Width - 1, e.X));
					int Y1 = Math.Max(0, Math.Min(tPanel.Height - 1, e.Y));
					int DX = X1 - X0;
					int DY = Y1 - Y0;
					X0 = X1;
					Y0 = Y1;


					int d, L, T, R, B, nObj, nSel;
					PointD SelPt1, SelPt2;
					int i;
					bool flOnRoute;
					bool flSelectable;
					double dX, dY;

					switch (ActiveMainTool) {
						case MainTool.SelectButton:
						case MainTool.EditDescriptionButton:
							d = 0;
							switch (MyProject.SelRectSize) {
								case SherpaClass.SelRectSizeType.Small:
									d = 10;
									break;
								case SherpaClass.SelRectSizeType.Middle:
									d = 20;
									break;
								case SherpaClass.SelRectSizeType.Large:
									d = 30;
									break;
							}

							L = X0 - d;
							R = X0 + d;
							T = Y0 + d;
							B = Y0 - d;
							SelPt1 = Screen[new System.Drawing.Point(L, T)];

							SelPt2 = Screen[new System.Drawing.Point(R, B)];
							rRectangleD SelRect = new rRectangleD(SelPt1.x, SelPt1.y, SelPt2.x - SelPt1.x, SelPt2.y - SelPt1.y);

							List<ObsPoint> ObsPointSel = new List<ObsPoint>();
							List<Route> RoutesSel = new List<Route>();
							List<ObsPoint> FreePointsSel = new List<ObsPoint>();
							List<UserLine> LinesSel = new List<UserLine>();
							List<UserPolygon> PolygonesSel = new List<UserPolygon>();

							int loopTo = MyProject.ObsPoints.Count - 1;
							for (i = 0; i <= loopTo; i++) {
								if (SelRect.IsPointInsideMe(MyProject.ObsPoints[i])) {
									flOnRoute = MyProject.ObsPoints[i].RouteRef != null;
									flSelectable = false;
									switch (MyProject.ObsPoints[i].Type) {
										case ObsPoint.ObsPointType.ObsPoint:
											if (flOnRoute) {
												flSelectable = !((MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.ObsPoint) == 0);
											} else {
												flSelectable = !((MyProject.ObsPointsSelectedCodes & (int)SherpaClass.SelectObjCode.ObsPoint) == 0);
											}
											break;
										case ObsPoint.ObsPointType.IntervalPoint:
											flSelectable = !((MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.IntervalPoint) == 0);
											break;
										case ObsPoint.ObsPointType.SamplePoint:
											if (flOnRoute) {
												flSelectable = !((MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.SamplePoint) == 0);
											} else {
												flSelectable = !((MyProject.ObsPointsSelectedCodes & (int)SherpaClass.SelectObjCode.SamplePoint) == 0);
											}
											break;
										case ObsPoint.ObsPointType.PhotoPoint:
											if (flOnRoute) {
												flSelectable = !((MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.PhotoPoint) == 0);
											} else {
												flSelectable = !((MyProject.ObsPointsSelectedCodes & (int)SherpaClass.SelectObjCode.PhotoPoint) == 0);
											}
											break;
										case ObsPoint.ObsPointType.TaskPoint:
											if (flOnRoute) {
												flSelectable = !((MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.TaskPoint) == 0);
											} else {
												flSelectable = !((MyProject.ObsPointsSelectedCodes & (int)SherpaClass.SelectObjCode.TaskPoint) == 0);
											}
											break;
									}
									if (flSelectable) {
										ObsPointSel.Add(MyProject.ObsPoints[i]);
									}
								}
							}
							if ((MyProject.RoutesSelectedCodes & (int)SherpaClass.SelectObjCode.Line) != 0) {
								int loopTo1 = MyProject.Routes.Count - 1;
								for (i = 0; i <= loopTo1; i++) {
                                    if (MyProject.Routes[i][SelRect])
                                    {
										RoutesSel.Add(MyProject.Routes[i]);
									}
								}
							}

							if ((MyProject.UserObjectsSelectedCodes & (int)SherpaClass.SelectObjCode.Point) != 0) {

								int loopTo2 = MyProject.FreePoints.Count - 1;
								for (i = 0; i <= loopTo2; i++) {
									if (SelRect.IsPointInsideMe(MyProject.FreePoints[i])) {
										FreePointsSel.Add(MyProject.FreePoints[i]);
									}
								}
							}

							if ((MyProject.UserObjectsSelectedCodes & (int)SherpaClass.SelectObjCode.Line) != 0) {
								int loopTo3 = MyProject.FreeLines.Count - 1;
								for (i = 0; i <= loopTo3; i++) {
									if (MyProject.FreeLines[i][SelRect]) {
										LinesSel.Add(MyProject.FreeLines[i]);
									}
								}
							}

							if ((MyProject.UserObjectsSelectedCodes & (int)SherpaClass.SelectObjCode.Polygon) != 0) {
								int loopTo4 = MyProject.FreePolygones.Count - 1;
								for (i = 0; i <= loopTo4; i++) {
									if (MyProject.FreePolygones[i][SelRect]) {
										PolygonesSel.Add(MyProject.FreePolygones[i]);
									}
								}
							}

							nObj = ObsPointSel.Count + RoutesSel.Count + FreePointsSel.Count + LinesSel.Count + PolygonesSel.Count;
							if (nObj > 0) {

								if (ObsPointSel.Count > 0) {
									int loopTo5 = ObsPointSel.Count - 1;
									for (nSel = 0; nSel <= loopTo5; nSel++) {
										if (nSel > 0) {
											string MyMsgText;
											MsgBoxStyle MyBoxStyle;
											string MyMsgTitle;
											MsgBoxResult RetXYNm;
											MyMsgText = "Число отобранных точек: " + Conversion.Str(ObsPointSel.Count).Trim();
											MyMsgText += "\r\nИз них обработано: " + Conversion.Str(nSel).Trim();
											MyMsgText += "\r\n   продолжить обработку точек?";
											MyMsgTitle = "Выбрано более одной точки наблюдения";
                                            MyBoxStyle = MsgBoxStyle.YesNo | MsgBoxStyle.Information;
                                            RetXYNm = Interaction.MsgBox(MyMsgText, MyBoxStyle, MyMsgTitle);

											if (RetXYNm == MsgBoxResult.No) { break; }
										}

										PointPositionOnRoute MyPp = null;
										RouteLib.UI.PointPositionContext ctx = null;
										if (ObsPointSel[nSel].RouteRef != null) {
											switch (ObsPointSel[nSel].Type) {
												case ObsPoint.ObsPointType.ObsPoint:
												case ObsPoint.ObsPointType.IntervalPoint:
													Route MyRouteRef = ObsPointSel[nSel].RouteRef;
													int PointListIndx = -1;
													int j;
													var loopTo6 = MyRouteRef.ObsPointRef.Count - 1;
													for (j = 0; j <= loopTo6; j++) {
														if (MyRouteRef.ObsPointRef[j] == ObsPointSel[nSel]) {
															PointListIndx = j;
															break;
														}
													}
													MyPp = new PointPositionOnRoute(MyProject.CoordDef, MyRouteRef, PointListIndx);
													if (MyPp.FlagErr) { MyPp = null; }
													break;
											}
											if (MyPp != null) {
												ctx = new RouteLib.UI.PointPositionContext();
												ctx.TrackLen_Obs2IntBeg = MyPp.TrackLen_Obs2IntBeg;
												ctx.TrackLen_Obs2IntEnd = MyPp.TrackLen_Obs2IntEnd;
												ctx.Azmt_IntBeg2IntEnd = MyPp.Azmt_IntBeg2IntEnd;
												ctx.Dist_IntBeg2IntEnd = MyPp.Dist_IntBeg2IntEnd;
											}
										}
										if (ActiveMainTool == MainTool.SelectButton) {
											MyProject.MyDbDUI.ShowPoint(ObsPointSel[nSel].Id, ctx);
										} else if (ActiveMainTool == MainTool.EditDescriptionButton) {
											MyProject.MyDbDUI.EditPoint(ObsPointSel[nSel].Id, ctx);
											if (ObsPointSel[nSel].Type == ObsPoint.ObsPointType.TaskPoint) {
												Sherpa.Data.Models.Point CurrentPoint = MyProject.MyDbLib.Context.Points.Find(ObsPointSel[nSel].Id);
												ObsPointSel[nSel].sNmb = MyProject.MyDbLib.Context.GetTaskPoint(CurrentPoint).PointTag;
												tPanel_Invalidate();
											}
										}
									}
								}
								ObsPointSel = null;

								if (RoutesSel.Count > 0) {
									int loopTo7 = RoutesSel.Count - 1;
									for (nSel = 0; nSel <= loopTo7; nSel++) {
										if (nSel > 0) {
											string MyMsgText;
											MsgBoxStyle MyBoxStyle;
											string MyMsgTitle;
											MsgBoxResult RetXYNm;
											MyMsgText = "Число отобранных маршрутов: " + Conversion.Str(RoutesSel.Count).Trim();
											MyMsgText += "\r\nИз них обработано: " + Conversion.Str(nSel).Trim();
											MyMsgText += "\r\n   продолжить обработку маршрутов?";
											MyMsgTitle = "Выбрано более одного маршрута";
                                            MyBoxStyle = MsgBoxStyle.YesNo | MsgBoxStyle.Information;
                                            RetXYNm = Interaction.MsgBox(MyMsgText, MyBoxStyle, MyMsgTitle);

											if (RetXYNm == MsgBoxResult.No) { break; }
										}
										if (ActiveMainTool == MainTool.SelectButton) {
											MyProject.MyDbDUI.ShowRoute(RoutesSel[nSel].Id);
										} else if (ActiveMainTool == MainTool.EditDescriptionButton) {
											MyProject.MyDbDUI.EditRoute(RoutesSel[nSel].Id);
										}

									}
								}
								RoutesSel = null;

								nObj = FreePointsSel.Count + LinesSel.Count + PolygonesSel.Count;
								if (nObj > 0) {
									int loopTo8 = nObj - 1;
									for (nSel = 0; nSel <= loopTo8; nSel++) {
										if (nSel > 0) {
											string MyMsgText;
											MsgBoxStyle MyBoxStyle;
											string MyMsgTitle;
											MsgBoxResult RetXYNm;
											MyMsgText = "Число отобранных объектов: " + Conversion.Str(nObj).Trim();
											MyMsgText += "\r\nИз них обработано: " + Conversion.Str(nSel).Trim();
											MyMsgText += "\r\n   продолжить обработку?";
											MyMsgTitle = "Выбрано более одного объекта пользователя";
                                            MyBoxStyle = MsgBoxStyle.YesNo | MsgBoxStyle.Information;
                                            RetXYNm = Interaction.MsgBox(MyMsgText, MyBoxStyle, MyMsgTitle);

											if (RetXYNm == MsgBoxResult.No) { break; }
										}
										Guid ObjGuid;
										if (nSel < (FreePointsSel.Count)) {
											ObjGuid = FreePointsSel[nSel].Id;
										} else if (nSel < (FreePointsSel.Count + LinesSel.Count)) {
											ObjGuid = LinesSel[nSel - FreePointsSel.Count].Id;
										} else {
											ObjGuid = PolygonesSel[nSel - FreePointsSel.Count - LinesSel.Count].Id;
										}
										if (ActiveMainTool == MainTool.SelectButton) {
											MyProject.MyDbDUI.ShowPoint(ObjGuid);
										} else if (ActiveMainTool == MainTool.EditDescriptionButton) {
											MyProject.MyDbDUI.EditPoint(ObjGuid);
										}
									}
								}
								FreePointsSel = null;
								LinesSel = null;
								PolygonesSel = null;

							} else {
								Interaction.MsgBox("Ничего не отобрано!", MsgBoxStyle.Exclamation, null);
								ObsPointSel = null;
								RoutesSel = null;
								FreePointsSel = null;
								LinesSel = null;
								PolygonesSel = null;
							}
							SelRect = null;
							break;

						case MainTool.HandButton:
							if (Math.Abs(DX) < 1 && Math.Abs(DY) < 1) break;
							MyProject.PanelPos.x -= DX * Screen.pxlSize.Width;
							MyProject.PanelPos.y += DY * Screen.pxlSize.Height;
							tPanel_Invalidate();
							break;

                        case MainTool.NewPointByHandButton:
                        case MainTool.PositionMoveButton:
                            f_positionByGPS = false;
                            f_XYposition.x += DX * Screen.pxlSize.Width;
                            f_XYposition.y -= DY * Screen.pxlSize.Height;
							f_GCSposition = MyProject.CoordDef.myXY_myLonLat(f_XYposition);
							MyInfo.ResetPosition(f_GCSposition);
							tPanel_Invalidate();
							break;

						case MainTool.DrawLineButton:
						case MainTool.DrawPolygonButton:
						case MainTool.DrawPointButton:
							if (DX != 0 && DY != 0) {
								switch (ActiveMainTool) {
									case MainTool.DrawPointButton:
										ijPoints[0] = new System.Drawing.Point(X1, Y1);
										xyPoints[0] = Screen[new System.Drawing.Point(X1, Y1)];
										break;
									default:
										ijPoints.Add(new System.Drawing.Point(X1, Y1));

										xyPoints.Add(Screen[new System.Drawing.Point(X1, Y1)]);
										break;
								}

							}

							DrawServLine(Graphics);
							Graphics.Dispose();
							fPen.Dispose();
							fPen = null;
							ijPoints = null;
							string geometryValidationError = "";
							switch (ActiveMainTool) {
								case MainTool.DrawLineButton:
									// Line Geometry Validation
									if (xyPoints.Count < 2) { geometryValidationError = "Не задана геометрия линии"; }
									break;
								case MainTool.DrawPolygonButton:
									// Polygon Geometry Validation
									geometryValidationError = UserPolygon.FinishTest(xyPoints);
									if (!string.IsNullOrEmpty(geometryValidationError)) {
										Interaction.MsgBox("Ошибка в задании геометрии полигона: " + geometryValidationError, MsgBoxStyle.OkOnly, null);
									}
									break;
							}


							if (string.IsNullOrEmpty(geometryValidationError)) {

								List<Sherpa.Data.Coord> coordsList = new List<Sherpa.Data.Coord>();
								for (int j = 0; j <= (xyPoints.Count - 1); j++) {
									PointD curLonLat = MyProject.CoordDef.myXY_myLonLat(xyPoints[j]);
									coordsList.Add(new Sherpa.Data.Coord(curLonLat.x, curLonLat.y));
								}


								double lon = coordsList[0].Lon;
								double lat = coordsList[0].Lat;
								Route MyActiveRoute = null;
								if (MyProject.ActiveRouteIndx >= 0) {
									MyActiveRoute = MyProject.Routes[MyProject.ActiveRouteIndx];
								}

								if (ActiveMainTool == MainTool.DrawLineButton) {
									UserObject MyDbLine;
									if (MyActiveRoute != null) {
										MyDbLine = MyProject.MyDbDUI.AddUserObject(lon, lat, coordsList, DotSpatial.Topology.FeatureType.Line);
									} else {
										MyDbLine = MyProject.MyDbDUI.AddUserObject(lon, lat, coordsList, DotSpatial.Topology.FeatureType.Line);
									}

									if (MyDbLine != null) {
										MyProject.FreeLines.Add(new UserLine(MyDbLine.Id, MyActiveRoute, xyPoints));
										MyProject.UserObjectsSelectedCodes = MyProject.UserObjectsSelectedCodes | (int)SherpaClass.SelectObjCode.Line;
									}
								} else if (ActiveMainTool == MainTool.DrawPolygonButton) {
									UserObject MyDbPolygon;
									if (MyActiveRoute != null) {
										MyDbPolygon = MyProject.MyDbDUI.AddUserObject(lon, lat, coordsList, DotSpatial.Topology.FeatureType.Polygon);
									} else {
										MyDbPolygon = MyProject.MyDbDUI.AddUserObject(lon, lat, coordsList, DotSpatial.Topology.FeatureType.Polygon);
									}

									if (MyDbPolygon != null) {
										MyProject.FreePolygones.Add(new UserPolygon(MyDbPolygon.Id, MyActiveRoute, xyPoints));
										MyProject.UserObjectsSelectedCodes = MyProject.UserObjectsSelectedCodes | (int)SherpaClass.SelectObjCode.Polygon;
									}
								} else if (ActiveMainTool == MainTool.DrawPointButton) {
									UserObject MyDbPoint;
									if (MyActiveRoute != null) {
										MyDbPoint = MyProject.MyDbDUI.AddUserObject(lon, lat, coordsList, DotSpatial.Topology.FeatureType.Point);
									} else {
										MyDbPoint = MyProject.MyDbDUI.AddUserObject(lon, lat, coordsList, DotSpatial.Topology.FeatureType.Point);
									}

									if (MyDbPoint != null) {
										DateTime MyDate = new DateTime(1999, 12, 31);
										MyProject.FreePoints.Add(new ObsPoint(MyDate, MyDbPoint.Id,
																		xyPoints[0].x, xyPoints[0].y, ObsPoint.ObsPointType.UserPoint,
																		MyActiveRoute, Conversions.ToString(0), true, 0));
										MyProject.UserObjectsSelectedCodes = MyProject.UserObjectsSelectedCodes | (int)SherpaClass.SelectObjCode.Point;
									}
								}
							}

							xyPoints = null;
							tPanel_Invalidate();

							break;

						case MainTool.RulerButton:
							switch (DistToolShow.RulerType) {
								case DistTool.DistToolTypeCode.Straight:
									if (ijPoints.Count == 1) {
										ijPoints.Add(new System.Drawing.Point(X1, Y1));
										xyPoints.Add(Screen[new System.Drawing.Point(X1, Y1)]);
									} else {
										if (VisibleReversibleLine) {
											DrawReversibleLine(tPanel, ijPoints[0], ijPoints[1]);
											VisibleReversibleLine = false;
										}
										ijPoints[1] = new System.Drawing.Point(X1, Y1);
										xyPoints[1] = Screen[new System.Drawing.Point(X1, Y1)];
									}
									dX = xyPoints[1].x - xyPoints[0].x;
									dY = xyPoints[1].y - xyPoints[0].y;
									dist = Math.Sqrt(dX * dX + dY * dY);
									MyInfo.ResetLen(dist);
									DistToolShow.NewValues(dist, MyProject.CoordDef.xyAzimuth(xyPoints[0], xyPoints[1]));
									if (dist != 0d) {
										FlagDrawServLine = true;
										DrawServLine(Graphics);
									} else {
										tPanel_Invalidate();
									}

									break;
								case DistTool.DistToolTypeCode.PathLen:
									ijPoints.Add(new System.Drawing.Point(X1, Y1));
									xyPoints.Add(Screen[new System.Drawing.Point(X1, Y1)]);
									dist += Math.Sqrt(DX * Screen.pxlSize.Width * (DX * Screen.pxlSize.Width) + DY * Screen.pxlSize.Height * (DY * Screen.pxlSize.Height));
									MyInfo.ResetLen(dist);
									DistToolShow.NewValues(dist);
									DrawServLine(Graphics);
									break;
							}
							Graphics.Dispose();
							Dirty_tPanel = true;
							tPanel_Invalidate(false, false);
							break;
					}
					X0 = -999;
					Y0 = -999;
					break;
			}

		}

		//==================================
		private void DrawServLine(System.Drawing.Graphics MyGraphics)
		//==================================
		{
			if (fPen == null) { return; }
			if (ijPoints == null) { return; }
			if (ijPoints.Count == 0) { return; }

			int i;
			if (FlagBegCross) { // ---Draw start mark---
				MyGraphics.DrawLine(fPen, new System.Drawing.Point(ijPoints[0].X - 10, ijPoints[0].Y),
									  new System.Drawing.Point(ijPoints[0].X + 10, ijPoints[0].Y));
				MyGraphics.DrawLine(fPen, new System.Drawing.Point(ijPoints[0].X, ijPoints[0].Y - 10),
									  new System.Drawing.Point(ijPoints[0].X, ijPoints[0].Y + 10));
				Dirty_tPanel = true;
			}

			if (FlagDrawServLine && ijPoints.Count > 1) { // ---Draw service line---
				var loopTo = ijPoints.Count - 1;
				for (i = 1; i <= loopTo; i++) {
					MyGraphics.DrawLine(fPen, ijPoints[i - 1], ijPoints[i]);
				}
				Dirty_tPanel = true;
			}

		}

		//=================================
		void tPanel_Paint(Object sender, PaintEventArgs e)
		//=================================
		{
			if (string.IsNullOrEmpty(MyProject.ProjectFolder)) { return; }
			Graphics myGraph = e.Graphics;
			Screen = new PanelDef(new Size(tPanel.Width, tPanel.Height), MyProject.PanelPos,
								MyProject.Scale, myGraph.DpiX, myGraph.DpiY, MyProject.CoordDef);
			System.Drawing.Rectangle myRect = new System.Drawing.Rectangle(0, 0, tPanel.Width, tPanel.Height);
			MyProject.Draw(myGraph, Screen, myRect);

			if (!(f_XYposition == null)) {
				System.Drawing.Pen PartPen;
				if (f_positionByGPS) {
					PartPen = new System.Drawing.Pen(System.Drawing.Color.Red, 2);
				} else {
					PartPen = new System.Drawing.Pen(System.Drawing.Color.Blue, 2);
				}
				PartPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

                System.Drawing.Point LocationIj = Screen.get_ij_PanelPxls(f_XYposition);

				if (LocationIj.Y >= 0) {
					int i1 = 0;
					int i2 = tPanel.Width;
					int j1 = LocationIj.Y;
					int j2 = j1;
					myGraph.DrawLine(PartPen, i1, j1, i2, j2);
				}
				if (LocationIj.X >= 0) {
					int i1 = 0;
					int i2 = tPanel.Height;
					int j1 = LocationIj.X;
					int j2 = j1;
					myGraph.DrawLine(PartPen, j1, i1, j2, i2);
				}
				PartPen.Dispose();
			}

			DrawServLine(myGraph);
			VisibleReversibleLine = false;

		}

		private void GPSlocator_NewPosition()
		{
			if (string.IsNullOrEmpty(MyProject.ProjectFolder)) { return; }
			if (ActiveMainTool != MainTool.GPSStatusButton) { return; }
			GPS_WGS84position = GpsLocator.GetWGS84Coordinate;
			if (GPS_WGS84position == null) {
				GPS_XYposition = null;
				GPS_GCSposition = null;
				if (!(f_XYposition == null)) {
					f_positionByGPS = true;
					f_XYposition = null;
					f_GCSposition = null;
					MyInfo.ResetPosition(f_GCSposition);
					tPanel_Invalidate();
				}
				return;
			}

			GPS_XYposition = MyProject.CoordDef.wgs84_myXY(GPS_WGS84position);
			GPS_GCSposition = MyProject.CoordDef.wgs84_myLatLon(GPS_WGS84position);
			int Flg;
			if ((f_XYposition == null) || !f_positionByGPS) {
				Flg = 2;
			} else {
				Flg = 2;
			}
			if (Flg > 0) {
				f_positionByGPS = true;
				f_XYposition = GPS_XYposition.Clone();
				f_GCSposition = GPS_GCSposition.Clone();
				if (Flg == 2) {
					Graphics = tPanel.CreateGraphics();
					Screen = new PanelDef(new Size(tPanel.Width, tPanel.Height),
										MyProject.PanelPos, MyProject.Scale,
										Graphics.DpiX, Graphics.DpiY,
										MyProject.CoordDef);
					Graphics.Dispose();
					Screen.xyCenter = GPS_XYposition;
					MyProject.PanelPos.x = Screen.PanelPosUp.x;
					MyProject.PanelPos.y = Screen.PanelPosUp.y;
				}
				MyInfo.ResetPosition(f_GCSposition);
				tPanel_Invalidate();
			}

		}

		private void GPSlocator_NowReady()
		{
			GpsStatusButton.BackgroundImage = Sherpa.My.Resources.Resources.GPS_Green;
		}

		private void GPSlocator_NowEyeless()
		{
			GpsStatusButton.BackgroundImage = Sherpa.My.Resources.Resources.GPS_Red;
			if (ActiveMainTool == MainTool.GPSStatusButton) {
				CloseActiveMainTool();
				ActiveMainTool = MainTool.HandButton;
				HandToolButton.BackColor = Color.Red;
			}
			GPS_WGS84position = null;
			GPS_XYposition = null;
			GPS_GCSposition = null;
			if (f_positionByGPS) {
				f_XYposition = null;
				f_GCSposition = null;
				tPanel_Invalidate();
			}
		}

		private void DrawReversibleLine(System.Windows.Forms.Panel Pnl, System.Drawing.Point LineBeg, System.Drawing.Point LineEnd)
		{
			System.Drawing.Point MyLineBeg = Pnl.PointToScreen(LineBeg);
			System.Drawing.Point MyLineEnd = Pnl.PointToScreen(LineEnd);

			double offs = 0;
			MyLineBeg.X = (int)Math.Round(MyLineBeg.X - offs);
			MyLineEnd.X = (int)Math.Round(MyLineEnd.X - offs);
			MyLineBeg.Y = (int)Math.Round(MyLineBeg.Y - offs);
			MyLineEnd.Y = (int)Math.Round(MyLineEnd.Y - offs);

			System.Drawing.Color MyCol = System.Drawing.Color.LightGray;

			for (int i = 0, loopTo = 0; i <= loopTo; i++) {
				ControlPaint.DrawReversibleLine(MyLineBeg, MyLineEnd, MyCol);
				MyLineBeg.X += 2;
				MyLineEnd.X += 2;
				MyLineBeg.Y += 2;
				MyLineEnd.Y += 2;
			}

		}

		private void tPanel_Invalidate(bool OnlyDirtyPanel = false, bool ClearServLines = true)
		{
			if (ClearServLines) {
				ijPoints = null;
				if (fPen != null) {
					try {
						fPen.Dispose();
					} catch (Exception) {
					}
					fPen = null;
				}
			}
			bool flInvalidate = false;
			if (OnlyDirtyPanel) {
				flInvalidate = Dirty_tPanel;
			} else {
				flInvalidate = true;
			}
			if (flInvalidate) {
				tPanel.Invalidate();
				Dirty_tPanel = false;
			}

		}

		bool Dirty_tPanel;

		private void Form1_Load(object sender, EventArgs e)
		{
			Reset();
		}

		private Locator _GpsLocator;
		private Locator GpsLocator {
			get { return _GpsLocator; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_GpsLocator != null) {
					_GpsLocator.NowEyeless -= GPSlocator_NowEyeless;
					_GpsLocator.NowReady -= GPSlocator_NowReady;
					_GpsLocator.NewPosition -= GPSlocator_NewPosition;
				}
				_GpsLocator = value;
				if (_GpsLocator != null) {
					_GpsLocator.NowEyeless += GPSlocator_NowEyeless;
					_GpsLocator.NowReady += GPSlocator_NowReady;
					_GpsLocator.NewPosition += GPSlocator_NewPosition;
				}
			}
		}
		private PointD GPS_WGS84position;
		private PointD GPS_XYposition;
		private PointD GPS_GCSposition;
		private bool f_positionByGPS;
		private PointD f_XYposition;
		private PointD f_GCSposition;

		class Info
		{
			public enum ElType
			{
				None = 0,
				Scale_El,
				XY_El,
				LonLat_El,
				Len_El
			}

			System.Windows.Forms.ComboBox InfoComboBox;
			Form1 OwnerForm;
			double Scale;
			PointD XY;
			PointD LonLat;
			double Len;

			public Info(System.Windows.Forms.ComboBox FormInfoComboBox, Form1 FormOwner)
			{
				InfoComboBox = FormInfoComboBox;
				OwnerForm = FormOwner;
				Clear();
			}
			[IndexerName("indxItem")]
			public int this[ElType ItemType]
			{
				get
				{
					int Res = -1;
					switch (ItemType) {
						case ElType.None:
							return -1;
						case ElType.Scale_El:
							if (Scale == 0d) { return -1; }
							return Res += 1;
						case ElType.XY_El:
							if (Scale != 0d) { Res += 1; }
							if (XY == null) { return -1; }
							return Res += 1;
						case ElType.LonLat_El:
							if (Scale != 0d) { Res += 1; }
							if (XY != null) { Res += 1; }
							if (LonLat == null) { return -1; }
							return Res += 1;
						case ElType.Len_El:
							if (Scale != 0d) { Res += 1; }
							if (XY != null) { Res += 1; }
							if (LonLat != null) { Res += 1; }
							if (Len < 0d) { return -1; }
							return Res += 1;
					}
					return default(int);
				}
			}
			public string get_txtItem(ElType ItemType)
			{
				string Res = "";
				switch (ItemType) {
					case ElType.None:
						Res = "";
						break;
					case ElType.Scale_El:
						Res = "Scale: ";
						if (Scale > 0d) {
							double S = Math.Round(1 / Scale, 1);
							Res = Res + "  1: " + Conversion.Str(S).Trim();
						}
						break;
					case ElType.XY_El:
						Res = "X,Y: ";
						if (XY != null) {
							Res = Res + CoordPar.XCoordToPrint_km(XY.x) + " , " + CoordPar.YCoordToPrint_km(XY.y);
						}
						break;
					case ElType.LonLat_El:
						Res = "Lon,Lat: ";
						if (LonLat != null) {
							double Ln = Math.Round(LonLat.x, 4);
							double Lt = Math.Round(LonLat.y, 4);
							Res = Res + Conversion.Str(Ln).Trim() + ", " + Conversion.Str(Lt).Trim();
						}
						break;
					case ElType.Len_El:
						Res = "Dist: ";
						if (Len >= 0d) {
							double Ln = Math.Round(Len / 1000d, 3);
							Res = Res + Conversion.Str(Ln).Trim() + " km";
						}
						break;
				}
				return Res;
			}

			public void Clear()
			{
				Scale = 0d;
				XY = null;
				LonLat = null;
				Len = -1d;
				Reset(ElType.None);
			}

			public void Reset(ElType ActiveEl, bool FlagResetAll = true)
			{
				if (ActiveEl == ElType.None) {
					InfoComboBox.Enabled = false;
					return;
				}
				int nInfoEl;
				if (FlagResetAll) {
					InfoComboBox.Items.Clear();
					nInfoEl = this[ElType.Scale_El];
					if (nInfoEl >= 0) {
						InfoComboBox.Items.Add(get_txtItem(ElType.Scale_El));
					}
					nInfoEl = this[ElType.XY_El];
					if (nInfoEl >= 0) {
						InfoComboBox.Items.Add(get_txtItem(ElType.XY_El));
					}
					nInfoEl = this[ElType.LonLat_El];
					if (nInfoEl >= 0) {
						InfoComboBox.Items.Add(get_txtItem(ElType.LonLat_El));
					}
					nInfoEl = this[ElType.Len_El];
					if (nInfoEl >= 0) {
						InfoComboBox.Items.Add(get_txtItem(ElType.Len_El));
					}
				}
				nInfoEl = this[ActiveEl];
				if (nInfoEl < 0) {
					InfoComboBox.Enabled = false;
				} else {
					InfoComboBox.Enabled = true;
					InfoComboBox.SelectedIndex = nInfoEl;
				}
			}
			public void ResetScale(double Sc)
			{
				Scale = Sc;
				Reset(ElType.Scale_El);
			}

			public void ResetLen(double newLen)
			{
				Len = newLen;
				Reset(ElType.Len_El);
			}

			public void ResetPosition(PointD lonlatPos)
			{
				if (!(lonlatPos == null)) {
					LonLat = lonlatPos.Clone();
					XY = OwnerForm.MyProject.CoordDef.myLonLat_zoneXY(lonlatPos);
					Reset(ElType.XY_El);
				} else {
					XY = null;
					LonLat = null;
					Reset(ElType.Scale_El);
				}
			}

		}

		Info MyInfo;

		internal class DistTool
		{
			private DistAzForm DistForm;

			public enum DistToolTypeCode
			{
				Straight,
				PathLen
			}
			public DistTool(DistToolTypeCode ToolType = DistToolTypeCode.Straight)
			{
				DistForm = new DistAzForm(ToolType);
			}
			public DistToolTypeCode RulerType
			{
				get { return DistForm.RulerType; }
			}
			public bool IsHided
			{
				get { return !DistForm.Visible; }
			}

			public void NewLocation(System.Windows.Forms.Panel MainPanel)
			{
				Rectangle PanelScreenRectangle = MainPanel.RectangleToScreen(new Rectangle(0, 0, MainPanel.Width, MainPanel.Width));
				System.Drawing.Point MyPoint = new System.Drawing.Point(PanelScreenRectangle.Right - DistForm.Width, PanelScreenRectangle.Top);
				DistForm.Location = MyPoint;
			}

			public void ChangeToolType(DistToolTypeCode ToolType)
			{
				DistForm.ChangeToolType(ToolType);
				DistForm.Show();
			}

			public void NewValues(double _Dist = -999, double _Azimuth = -9999, double _PathBeg = -999, double _PathEnd = -999, bool FlagMustShow = false)
			{
				DistForm.NewValues(_Dist, _Azimuth, _PathBeg, _PathEnd);
				if (FlagMustShow) {
					DistForm.Show();
				}
			}

			public void Hide()
			{
				DistForm.HideMe();
			}
		}

		DistTool DistToolShow;

	}
}
