/*
 * Backs the form that edits one route point and its attached strike/dip measurements, samples and
 * photo sets. Each child kind is held as a list of child view models with a current item, plus
 * new, delete, previous and next commands that act on it. One constructor loads an existing point
 * from the RoutesContext; the other builds a new point from coordinates, with empty lists, and
 * takes the route's last observation point as its predecessor. Saving inserts the point if the
 * context does not track it yet and updates it if it is unchanged. A successful save raises
 * OnSelectObject; a failed one undoes the context's changes and reloads the route's points from
 * the store.
 */
using FirstFloor.ModernUI.Presentation;
using FirstFloor.ModernUI.Windows.Controls;
using Sherpa.Data;
using Sherpa.Data.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Point = Sherpa.Data.Models.Point;

namespace RouteLib.UI.ViewModels
{
	/// <summary>
	/// Members such as Context, Route, Author, IsReadOnly, IsFormValid, Error, errMessage and
	/// OnPropertyChanged are not declared in this class and come through BaseViewModel.
	/// </summary>
	public class EditPointViewModel : BaseViewModel
	{
		private ICommand saveCommand;
		private ICommand prevSampleCommand;
		private ICommand nextSampleCommand;
		private ICommand newSampleCommand;
		private ICommand deleteSampleCommand;
		/// <summary>
		/// The navigation and delete commands find the current item by IndexOf, so currentSample
		/// must be null or an element of samples; the strike/dip and photo set pairs below follow
		/// the same rule.
		/// </summary>
		private ObservableCollection<SampleViewModel> samples;
		private SampleViewModel currentSample;
		private ICommand prevStrikeDipCommand;
		private ICommand nextStrikeDipCommand;
		private ICommand newStrikeDipCommand;
		private ICommand deleteStrikeDipCommand;
		private ObservableCollection<StrikeDipViewModel> strikeDips;
		private StrikeDipViewModel currentStrikeDip;
		private ICommand prevPhotoSetCommand;
		private ICommand nextPhotoSetCommand;
		private ICommand newPhotoSetCommand;
		private ICommand deletePhotoSetCommand;
		private ObservableCollection<PhotoSetViewModel> photoSets;
		private PhotoSetViewModel currentPhotoSet;

		/// <summary>
		/// OnRequestClose is raised by CancelEdit, and OnSelectObject with the saved point after a
		/// successful insert or update.
		/// </summary>
		public event EventHandler OnRequestClose;
		public event EventHandler<SelectObservationEventArgs> OnSelectObject;

		public ICommand CancelCommand { get; private set; }
		public ObservableCollection<ObservationPointType> ObsPointTypes { get; set; }
		public ObservableCollection<SampleType> SampleTypes { get; set; }
		public PointViewModel PointView { get; set; }
		public PointViewModel PrevPointView { get; set; }
		public String ImagesPath { get; set; }
		public String CameraRollPath { get; set; }
		/// <summary>
		/// For a point made by the coordinate constructor this is detached from the context until
		/// insertObject attaches it.
		/// </summary>
		public Point CurrentObject { get; private set; }
		/// <summary>
		/// The observation point before this one on the route. It gives interval and sample
		/// numbers, and an interval description is stored only when it is set.
		/// </summary>
		public ObservationPoint PrevPoint { get; private set; }
		public PointPositionContext PointInformation { get; set; }
		public bool OnRouteLine { get; private set; }
		/// <summary>
		/// When no PointInformation is assigned, the panel is collapsed and the three text
		/// properties below return empty strings.
		/// </summary>
		public Visibility PointInfVisibility { get { return PointInformation == null ? Visibility.Collapsed : Visibility.Visible; } }
		public string PointInfRouteDistance
		{
			get 
			{
				// N0 rounds to whole metres with culture-dependent group separators, e.g. 1234.6
				// and 2500 give "1,235м - 2,500м" in an English culture.
				return PointInformation != null ?
					string.Format("{0}м - {1}м", PointInformation.TrackLen_Obs2IntBeg.ToString("N0"), PointInformation.TrackLen_Obs2IntEnd.ToString("N0")) :
					string.Empty; 
			}
		}
		public string PointInfFromPointMeters
		{
			get
			{
				return PointInformation != null ?
					string.Format("{0}м", PointInformation.Dist_IntBeg2IntEnd.ToString("N0")) :
					string.Empty;
			}
		}
		public string PointInfFromPointAz
		{
			get
			{
				// N1 keeps one decimal, so an azimuth of 45.26 shows as "45.3°".
				return PointInformation != null ?
					string.Format("{0}°", PointInformation.Azmt_IntBeg2IntEnd.ToString("N1")) :
					string.Empty;
			}
		}
		/// <summary>
		/// True only for a point the context does not track yet, i.e. one made by the coordinate
		/// constructor, and only while the form is enabled.
		/// </summary>
		public bool IsAddDeleteEnabled { get { return Context.Entry(CurrentObject).State == System.Data.Entity.EntityState.Detached && IsEnabled; } }

        public bool ActivateCameraByUri { get; set; }

        /// <summary>
        /// Route and Author are resolved from the point through the context before this body runs.
        /// With editable false the form becomes read-only, the close button gets its own text and
        /// the save button is hidden.
        /// </summary>
        public EditPointViewModel(RoutesContext dataContext, Point point, bool editable, string imagesPath) : base(dataContext, dataContext.GetRouteFromPoint(point), dataContext.GetAuthorFromPoint(point))
		{
			IsReadOnly = !editable;
			CurrentObject = point;
			ImagesPath = imagesPath;
            ActivateCameraByUri = true;

			if (!editable)
			{
				CloseButtonText = "Закрыть";
				SaveButtonVisibility = Visibility.Hidden;
			}

            // These are the context's Local collections, so the pickers list only the entities the
            // context already tracks.
            SampleTypes = dataContext.SampleTypes.Local;
            ObsPointTypes = dataContext.ObservationPointTypes.Local;
            StrikeDipTypes = dataContext.StrikeDipTypes.Local;


			// An off-route point has no Route, so PrevPoint and PrevPointView stay null and later
			// code checks them before use.
			if (Route != null)
			{
				PrevPoint = dataContext.GetPrevObservationPoint(Route, point);
				if (PrevPoint != null)
				{
					PrevPointView = new PointViewModel(dataContext, PrevPoint, false);
				}
			}

			// Each branch fills only the child lists its type uses. The Photo branch still creates
			// empty strike/dip and sample collections because the Enabled getters read their
			// Count.
			if (point.PointType == PointTypeEnum.Observation)
			{
				PointView = new PointViewModel(dataContext, Context.GetObservationPoint(point), editable);
				Interval intPoint = Context.GetIntervalPoint(point);
				if (intPoint != null)
				{
					IntervalDescription = intPoint.Description;
				}

				fillStrikeAndDips(point, editable);
				fillSamples(point, editable);
				fillPhotoSets(point, editable);
			}
			else if (point.PointType == PointTypeEnum.Interval)
			{
				Interval intPoint = Context.GetIntervalPoint(point);
				IntervalDescription = intPoint.Description;
				fillStrikeAndDips(point, editable);
				fillSamples(point, editable);
				fillPhotoSets(point, editable);

				// An interval point may have no observation record yet. It then gets a blank
				// PointViewModel and a number built from the previous point.
				var obsPoint = Context.GetObservationPoint(point); 
				if (obsPoint != null)
				{
					PointView = new PointViewModel(dataContext, obsPoint, editable);
				}
				else
				{
					PointView = new PointViewModel(dataContext, Route, Author, point.PointType);
					PointView.IsReadOnly = !editable;
					// i is the 1-based position of this point among the interval points of
					// PrevPoint's march. If PrevPoint is number 12 and this is the third interval,
					// the number becomes "12-3".
					var i = 1;
					foreach (var pntMarch
						in dataContext.GetMarch(PrevPoint, false).Where(p => p.PointType == PointTypeEnum.Interval))
					{
						if (pntMarch.Equals(CurrentObject)) break;
						i++;
					}
					PointView.PointNum = PrevPoint.PointNum + "-" + i;
				}
			}
			else if (point.PointType == PointTypeEnum.Sample)
			{
				fillStrikeAndDips(point, editable);
				fillSamples(point, editable);
				fillPhotoSets(point, editable);
			}
			else if (point.PointType == PointTypeEnum.Photo)
			{
				strikeDips = new ObservableCollection<StrikeDipViewModel>();
				samples = new ObservableCollection<SampleViewModel>();
				fillPhotoSets(point, editable);
			}
			else
			{
				// Any other point type is rejected before any command is created.
				throw new ArgumentException("Недопустимый тип объекта наблюдения Type=" + point.GetType().FullName, "obj");
			}

			CancelCommand = new RelayCommand(CancelEdit);
		}

        /// <summary>
        /// Creates a new, unsaved point at lon/lat. onRouteLine is kept so insertObject can mark
        /// the route point as lying on the route line.
        /// </summary>
        public EditPointViewModel(RoutesContext dataContext, Route route, Author author, double lon, double lat, PointTypeEnum pointType, string imagesPath, bool onRouteLine)
            : base(dataContext, route, author)
		{
			CurrentObject = createCurrentObject(pointType, lon, lat);
			ImagesPath = imagesPath;
			PointView = new PointViewModel(dataContext, route, author, pointType);
			OnRouteLine = onRouteLine;

			CancelCommand = new RelayCommand(CancelEdit);


			strikeDips = new ObservableCollection<StrikeDipViewModel>();
			samples = new ObservableCollection<SampleViewModel>();
			photoSets = new ObservableCollection<PhotoSetViewModel>();

            SampleTypes = dataContext.SampleTypes.Local;
            ObsPointTypes = dataContext.ObservationPointTypes.Local;
            StrikeDipTypes = dataContext.StrikeDipTypes.Local;

			if (route != null)
			{
				// The last observation point of the route becomes the predecessor used for
				// numbering.
				PrevPoint = dataContext.GetObservationPoints(route).LastOrDefault();
				if (PrevPoint != null)
				{
					PrevPointView = new PointViewModel(dataContext, PrevPoint, false);
				}
			}

			// A new sample point opens with one blank sample already in the list, numbered from
			// PrevPointView when there is one.
			if (CurrentObject.PointType == PointTypeEnum.Sample)
			{
				NewSampleCommand.Execute(null);
			}
		}

		/// <summary>
		/// The point gets a fresh Guid from NewId. For Observation and Interval a companion object
		/// is constructed from p; its reference is not kept here. Sample and Photo return p with no
		/// companion, and any other type throws.
		/// </summary>
		private Point createCurrentObject(PointTypeEnum pointType, double lon, double lat)
		{
			Point p = new Point() { Id = this.NewId() };
			p.Lon = lon;
			p.Lat = lat;
			p.PointType = pointType;
			switch (pointType)
			{
				case PointTypeEnum.Observation:
					new ObservationPoint(p);
					break;
				case PointTypeEnum.Interval:
					new Interval(p);
					break;
				case PointTypeEnum.Sample:
				case PointTypeEnum.Photo:
					return p;
				default:
					throw new ArgumentOutOfRangeException("objectType", "Недопустимый тип создаваемого объекта наблюдения.");
			}
			return p;
		}

		/// <summary>
		/// Replaces the collection and selects its first item, or null when the point has none. No
		/// change notification is raised, and in this class it is only called from the constructor.
		/// </summary>
		private void fillStrikeAndDips(Point p, bool editable)
		{
			strikeDips = new ObservableCollection<StrikeDipViewModel>();
			foreach (var strike in Context.GetPointStrikes(p))
			{
				strikeDips.Add(new StrikeDipViewModel(strike, editable));
			}
			currentStrikeDip = strikeDips.FirstOrDefault();
		}

		private void fillSamples(Point p, bool editable)
		{
			samples = new ObservableCollection<SampleViewModel>();
			foreach (var sample in Context.GetPointSamples(p))
			{
				samples.Add(new SampleViewModel(Context, sample, editable));
			}
			currentSample = samples.FirstOrDefault();
		}


		/// <summary>
		/// make photoViewModels, select the first one
		/// </summary>
		private void fillPhotoSets(Point p, bool editable)
		{
			// Only the first photo set loads its image list here; other sets load theirs when
			// NextPhotoSetCommand selects them.
			photoSets = new ObservableCollection<PhotoSetViewModel>();
			foreach (var photoset in Context.GetPointPhotos(p))
			{
				photoSets.Add(new PhotoSetViewModel(Context, photoset, editable));
			}
			currentPhotoSet = photoSets.FirstOrDefault();
			if (currentPhotoSet != null)
			{
				currentPhotoSet.LoadImageList(ImagesPath);
			}
		}

		/// <summary>
		/// Pending changes in the context are discarded through Context.UndoChanges before the view
		/// is asked to close.
		/// </summary>
		private void CancelEdit(object param)
		{
			Context.UndoChanges();

			//callback
			OnRequestClose(this, new EventArgs());
		}

		public ICommand SaveCommand
		{
			// The command is created on first access. CanSave always returns true, so the button
			// stays enabled and saveEdits does the validation itself.
			get { return saveCommand ?? (saveCommand = new RelayCommand(param => saveEdits(), param => CanSave())); }
		}

		private bool CanSave()
		{
			return true;
		}

		public override bool IsValid
		{
			get
			{
				// For sample points every sample must also be valid; e.g. with two samples where
				// the second is invalid, the result is false. Other types use only the base rules.
				var result = base.IsValid;
				if (CurrentObject.PointType == PointTypeEnum.Sample)
				{
					foreach (var sample in samples)
					{
						result = result && sample.IsValid;
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Save edits in dataContext and raise event 
		/// </summary>
		private void saveEdits()
		{
			if (IsValid && IsFormValid)
			{
				// The entity state chooses the path: Detached means a new point to insert,
				// Unchanged means an existing one to update. Any other state takes neither branch.
				switch (Context.Entry(CurrentObject).State)
				{
					case System.Data.Entity.EntityState.Detached:
						insertObject();
						break;
					case System.Data.Entity.EntityState.Unchanged:
						updateObject(); break;
				}
			}
			else
			{
				// Invalid input writes nothing and shows the base Error text after a prompt to
				// correct it.
				ShowAutoClosingMessage("Внесите исправления и повторите действие.\n" + Error, "Проверка введенных данных", 2000);
			}
		}

		/// <summary>
		/// Copies the form back onto the tracked entities. Strike/dip and sample rows are deleted
		/// and re-added from the view models with new Guids, while photo sets are matched to stored
		/// rows by Id and only their Description is copied.
		/// </summary>
		private void updateObject()
		{
			ObservationPoint obsPoint;
			Interval intPoint;
			if (CurrentObject.PointType == PointTypeEnum.Observation ||
				CurrentObject.PointType == PointTypeEnum.Interval)
			{
				// An existing point may have no observation record; one is created and added here
				// on its first update.
				obsPoint = Context.GetObservationPoint(CurrentObject);
				if (obsPoint == null)
				{
					obsPoint = new ObservationPoint(CurrentObject);
					Context.ObservationPoints.Add(obsPoint);
				}
				obsPoint.ObservationPointType = PointView.PointType;
				obsPoint.Reference = PointView.Reference;
				obsPoint.Description = PointView.Description;
				obsPoint.PointNum = PointView.PointNum;
				// An existing Interval takes the description even if it is blank, while a new
				// Interval is created only for a non-blank description.
				if (PrevPoint != null)
				{
					intPoint = Context.GetIntervalPoint(CurrentObject);
					if (intPoint != null)
					{
						intPoint.Description = intervalDescription;
					}
					else if (!string.IsNullOrWhiteSpace(intervalDescription))
					{
						intPoint = new Interval(CurrentObject);
						intPoint.Description = intervalDescription;
						Context.Intervals.Add(intPoint);
					}
				}
			}
			if (CurrentObject.PointType.CanHaveStrikeAndDips())
			{
				Context.StrikeDips.RemoveRange(Context.GetPointStrikes(CurrentObject));
				putStrikeAndDips(CurrentObject); //put new values
			}
			if (CurrentObject.PointType.CanHaveSamples())
			{
				Context.Samples.RemoveRange(Context.GetPointSamples(CurrentObject));
				putSamples(CurrentObject); //put new values
			}
			if (CurrentObject.PointType.CanHavePhotos())
			{
				var photoSetsInDB = Context.GetPointPhotos(CurrentObject);
				foreach (var item in photoSets)
				{
					var photoSetInDB = photoSetsInDB.FirstOrDefault(x => x.Id.Equals(item.Id));
					if (photoSetInDB != null)
					{
						photoSetInDB.Description = item.Description;
					}
				}
			}

			// OnSelectObject follows SaveChanges inside the try, so it fires only when the save
			// succeeds.
			try
			{
				Context.SaveChanges();
				OnSelectObject(this, new SelectObservationEventArgs(CurrentObject));
			}
			catch (DbUpdateException dbEx)
			{
				// After undoing, the route's points are refreshed with StoreWins so the in-memory
				// route matches the database again before the error and stack trace are shown.
				Context.UndoChanges();
                if (Route != null)
                {
                    ((IObjectContextAdapter)Context).ObjectContext.Refresh(RefreshMode.StoreWins, Route.RoutePoints);
                }
                ModernDialog.ShowMessage(dbEx.Message + "\n" + dbEx.StackTrace, "Ошибка", MessageBoxButton.OK, null);
			}
		}

		/// <summary>
		/// Attaches the new point either to the route through Route.AddPoint, with its on-line
		/// flag, or as an OffRoutePoint owned by Author. It then adds the observation record, an
		/// optional interval and all child rows in one SaveChanges.
		/// </summary>
		private void insertObject()
		{
			RoutePoint routePoint;
			OffRoutePoint offRoutePoint;
			if (Route != null)
			{
				routePoint = Route.AddPoint(CurrentObject, true);
				routePoint.InLineString = OnRouteLine;
			}
			else
			{
				offRoutePoint = new OffRoutePoint(CurrentObject, Author);
				Context.OffRoutePoints.Add(offRoutePoint);
			}

            ObservationPoint obsPoint;
			Interval intPoint;
			if (CurrentObject.PointType == PointTypeEnum.Observation ||
				CurrentObject.PointType == PointTypeEnum.Interval)
			{
				obsPoint = new ObservationPoint(CurrentObject);
				obsPoint.PointNum = PointView.PointNum;
				obsPoint.ObservationPointType = PointView.PointType;
				obsPoint.Reference = PointView.Reference;
				obsPoint.Description = PointView.Description;
				Context.ObservationPoints.Add(obsPoint);
				if (PrevPoint != null)
				{
				    // An Interval row is created only when there is a predecessor and the
				    // description is not blank.
				    if (!string.IsNullOrWhiteSpace(intervalDescription))
				    {
				        intPoint = new Interval(CurrentObject);
				        intPoint.Description = intervalDescription;
				        Context.Intervals.Add(intPoint);
				    }
				}
			}
			if (CurrentObject.PointType.CanHaveStrikeAndDips())
			{
				putStrikeAndDips(CurrentObject);
			}
			if (CurrentObject.PointType.CanHaveSamples())
			{
				putSamples(CurrentObject);
			}
			if (CurrentObject.PointType.CanHavePhotos())
			{
				putPhotoSets(CurrentObject);
			}

			try
			{
				Context.SaveChanges();
			}
			catch (DbUpdateException ex)
			{
				Context.UndoChanges();
                if (Route != null)
                {
                    ((IObjectContextAdapter)Context).ObjectContext.Refresh(RefreshMode.StoreWins, Route.RoutePoints);
                }
                // Returning here keeps OnSelectObject from being raised for an insert that failed.
                ShowMessage(ex.Message, "Ошибка", MessageBoxButton.OK, null);
                return;
			}
			OnSelectObject(this, new SelectObservationEventArgs(CurrentObject));
		}

		/// <summary>
		/// Each row keeps the view model's Id, the same Id NewPhotoSetCommand passed to
		/// CollectImages when it gathered the files.
		/// </summary>
		private void putPhotoSets(Point point)
		{
			foreach (var photoset in photoSets)
			{
				var ph = new PhotoSet();
				ph.Id = photoset.Id;
				ph.Point = point;
				ph.Description = photoset.Description;
				Context.PhotoSets.Add(ph);
			}
		}

		/// <summary>
		/// Each measurement is written as a new row with a fresh Guid, whether or not it existed
		/// before.
		/// </summary>
		private void putStrikeAndDips(Point point)
		{
			foreach (var strike in strikeDips)
			{
				var sd = new StrikeDip();
				sd.Id = System.Guid.NewGuid();
				sd.Direction = strike.Direction;
				sd.Angle = strike.Angle;
				sd.Reference =  strike.Reference;
				sd.Type = strike.Type;
				sd.Point = point;
				Context.StrikeDips.Add(sd);
			}
		}

		private void putSamples(Point point)
		{
			foreach (var smpl in samples)
			{
				Sample sample = new Sample();
				sample.Id = System.Guid.NewGuid();
				sample.Point = point;
				sample.SampleNum = smpl.SampleNum;
				sample.FieldDesc = smpl.FieldDesc;
				sample.PetrogDesc = smpl.PetrogDesc;
				sample.Privyzka = smpl.Privyzka;
				// Only the sample types ticked in the SelectionList are linked to the stored
				// sample.
				foreach (var item in smpl.SampleTypes.Where(x => x.IsSelected))
				{
					sample.SampleTypes.Add(item.Element);
				}
				Context.Samples.Add(sample);
			}
		}


		public SampleViewModel CurrentSample
		{
			get { return currentSample; }
		}

		public bool SamplesEnabled
		{
			get { return samples.Count > 0; }
		}

		public Visibility SamplesVisibility
		{
			get
			{
				return SamplesEnabled ? Visibility.Visible : Visibility.Hidden;
			}
		}

		public ICommand NewSampleCommand
		{
			get
			{
				return newSampleCommand
					?? (newSampleCommand = new RelayCommand(param =>
						{
							// A new sample is added only when none is selected, or the current one
							// and the form are valid. Otherwise the command does nothing and shows
							// no message.
							if ((CurrentSample == null) || ((CurrentSample!= null) && CurrentSample.IsValid && IsFormValid))
							{
								currentSample = new SampleViewModel();
								currentSample.SampleTypes = new SelectionList<SampleType>(SampleTypes);
								// The number is "<point number>/<counter>", with the counter
								// incremented first. E.g. PointNum "15" and LastSampleNum 2 give
								// "15/3" and leave the counter at 3. Interval and Sample points
								// use the previous point's number and counter, and only off-route
								// samples allow the number to be edited.
								switch (CurrentObject.PointType)
								{
									case PointTypeEnum.Observation:
										currentSample.IsSampleNumEnabled = false;
										currentSample.SampleNum =
											string.Format("{0}/{1}", PointView.PointNum, ++PointView.LastSampleNum);
										break;
									case PointTypeEnum.Interval:
										currentSample.IsSampleNumEnabled = false;
										currentSample.SampleNum =
											string.Format("{0}/{1}", PrevPointView.PointNum,
														  ++PrevPointView.LastSampleNum);
										break;
									case PointTypeEnum.Sample:
										currentSample.IsSampleNumEnabled = Route == null;
										if (PrevPointView != null)
										{
											currentSample.SampleNum =
												string.Format("{0}/{1}", PrevPointView.PointNum,
															  ++PrevPointView.LastSampleNum);
										}
										break;
								}

								samples.Add(currentSample);

								OnPropertyChanged("CurrentSample");
								OnPropertyChanged("SamplesEnabled");
								OnPropertyChanged("SamplesVisibility");
							}
						}));
			}
		}

		public ICommand DeleteSampleCommand
		{
			get
			{
				return deleteSampleCommand
					?? (deleteSampleCommand = new RelayCommand(param =>
						{
							// The command is enabled only for the last sample, so i equals the new
							// Count and the selection moves to the new last item, or to null if
							// the list is now empty.
							var i = samples.IndexOf(currentSample);
							samples.RemoveAt(i);
							if (i < samples.Count - 1)
							{
								currentSample = samples[i];
							}
							else
							{
								currentSample = samples.LastOrDefault();
							}

							// This decrements the same counter that NewSampleCommand incremented
							// for this point type, so deleting "15/3" lets the next new sample be
							// "15/3" again.
							if (CurrentObject.PointType == PointTypeEnum.Observation)
							{
								PointView.LastSampleNum--;
							}
							else if (PrevPointView != null)
							{
								PrevPointView.LastSampleNum--;
							}

							OnPropertyChanged("CurrentSample");
							OnPropertyChanged("SamplesEnabled");
							OnPropertyChanged("SamplesVisibility");
						},
						param => (currentSample != null) && (samples.IndexOf(currentSample) == samples.Count - 1)));
			}
		}

		public ICommand DeleteStrikeDipCommand
		{
			get
			{
				return deleteStrikeDipCommand
					?? (deleteStrikeDipCommand = new RelayCommand(param =>
						{
							// Any strike/dip can be deleted. E.g. deleting index 1 of 4 leaves
							// Count 3, and since 1 < 2 the item that moved into index 1 is
							// selected; deleting index 2 of 4 selects the last item instead.
							var i = strikeDips.IndexOf(currentStrikeDip);
							strikeDips.RemoveAt(i);
							if (i < strikeDips.Count - 1)
							{
								currentStrikeDip = strikeDips[i];
							}
							else
							{
								currentStrikeDip = strikeDips.LastOrDefault();
							}
							OnPropertyChanged("CurrentStrikeDip");
							OnPropertyChanged("StrikeDipsEnabled");
							OnPropertyChanged("StrikeDipsVisibility");
						},
						param => currentStrikeDip != null));
			}
		}

		public ICommand NextSampleCommand
		{
			get
			{
				return nextSampleCommand
					?? (nextSampleCommand = new RelayCommand(param =>
						{
							// The move happens only when the current sample and the form are
							// valid. The command is disabled on the last item, and also on an
							// empty list, where IndexOf gives -1, which equals Count - 1.
							if ((CurrentSample == null) || ((CurrentSample != null) && CurrentSample.IsValid && IsFormValid))
							{
								var i = samples.IndexOf(currentSample);
								currentSample = samples[i + 1];
								OnPropertyChanged("CurrentSample");
							}
						},
						param => !(samples.IndexOf(currentSample) == samples.Count - 1)));
			}
		}

		public ICommand PrevSampleCommand
		{
			get
			{
				return prevSampleCommand
					?? (prevSampleCommand = new RelayCommand(param =>
						{
							if ((CurrentSample == null) || ((CurrentSample != null) && CurrentSample.IsValid && IsFormValid))
							{
								// Enabled only when the current item's index is above 0, so i - 1
								// is never negative.
								var i = samples.IndexOf(currentSample);
								currentSample = samples[i - 1];
								OnPropertyChanged("CurrentSample");
							}
						},
						param => samples.IndexOf(currentSample) > 0));
			}
		}

		public ObservableCollection<StrikeDipType> StrikeDipTypes { get; set; }

		public StrikeDipViewModel CurrentStrikeDip
		{
			get { return currentStrikeDip; }
		}

		public bool StrikeDipsEnabled
		{
			get { return strikeDips.Count > 0; }
		}

		public Visibility StrikeDipsVisibility
		{
			get
			{
				return StrikeDipsEnabled ? Visibility.Visible : Visibility.Hidden;
			}
		}

		public ICommand NewStrikeDipCommand
		{
			get
			{
				return newStrikeDipCommand
					?? (newStrikeDipCommand = new RelayCommand(param =>
						{
							// && binds tighter than ||, so a new item is allowed when none is
							// selected, or when the current one is valid and the form is valid;
							// otherwise errMessage is shown.
							if ((CurrentStrikeDip == null) || (CurrentStrikeDip.IsValid) && IsFormValid)
							{
								currentStrikeDip = new StrikeDipViewModel();
								strikeDips.Add(currentStrikeDip);
								OnPropertyChanged("CurrentStrikeDip");
								OnPropertyChanged("StrikeDipsEnabled");
								OnPropertyChanged("StrikeDipsVisibility");
							}
							else
							{
								ShowAutoClosingMessage(errMessage, "Проверка введенных данных", 2000);
							}
						}));
			}
		}

		public ICommand NextStrikeDipCommand
		{
			get
			{
				return nextStrikeDipCommand
					?? (nextStrikeDipCommand = new RelayCommand(param =>
						{
							if ((CurrentStrikeDip == null) || ((CurrentStrikeDip != null) && CurrentStrikeDip.IsValid && IsFormValid))
							{
								var i = strikeDips.IndexOf(currentStrikeDip);
								currentStrikeDip = strikeDips[i + 1];
								OnPropertyChanged("CurrentStrikeDip");
							}
							else
							{
								ShowAutoClosingMessage(errMessage, "Проверка введенных данных", 2000);
							}
						},
						param => !(strikeDips.IndexOf(currentStrikeDip) == strikeDips.Count - 1)));
			}
		}

		public ICommand PrevStrikeDipCommand
		{
			get
			{
				return prevStrikeDipCommand
					?? (prevStrikeDipCommand = new RelayCommand(param =>
						{
							if ((CurrentStrikeDip == null) || ((CurrentStrikeDip != null) && CurrentStrikeDip.IsValid && IsFormValid))
							{
								var i = strikeDips.IndexOf(currentStrikeDip);
								currentStrikeDip = strikeDips[i - 1];
								OnPropertyChanged("CurrentStrikeDip");
							}
							else
							{
								ShowAutoClosingMessage(errMessage, "Проверка введенных данных", 2000);
							}
						},
						param => (strikeDips != null) && (strikeDips.IndexOf(currentStrikeDip) > 0)));
			}
		}

		/// <summary>
		/// The save paths read this backing field. The setter raises a change notification only
		/// when the value actually changes.
		/// </summary>
		private string intervalDescription;
		public string IntervalDescription
		{
			get { return intervalDescription; }
			set
			{
				if (intervalDescription != value)
				{
					intervalDescription = value;
					OnPropertyChanged("IntervalDescription");
				}
			}
		}

		public PhotoSetViewModel CurrentPhotoSet
		{
			get { return currentPhotoSet; }
		}

		public bool PhotoSetsEnabled
		{
			get { return photoSets.Count > 0; }
		}

		public Visibility PhotoSetsVisibility
		{
			get
			{
				return PhotoSetsEnabled ? Visibility.Visible : Visibility.Hidden;
			}
		}

		/// <summary>
		/// The launch method is chosen by OS major version: 6 opens a shell AppsFolder entry
		/// through explorer, and 10 uses either the camera URI scheme through shell execute or a
		/// different AppsFolder entry, depending on ActivateCameraByUri. Any other version only
		/// shows a message.
		/// </summary>
		private void LaunchCameraApp()
		{
			var version = Environment.OSVersion.Version;
			switch (version.Major) {
				case 6:
					Process.Start("explorer", @"shell:AppsFolder\Microsoft.MoCamera_cw5n1h2txyewy!Microsoft.Camera");
					break;
				case 10:
					if (ActivateCameraByUri)
					{
						string uri = "microsoft.windows.camera://";
						System.Diagnostics.Process.Start(new ProcessStartInfo { UseShellExecute = true, FileName = uri });
					}
					else
					{
						Process.Start("explorer", @"shell:AppsFolder\Microsoft.WindowsCamera_8wekyb3d8bbwe!App");
					}
					break;
				default:
					ShowMessage("Не знаю как запустить камеру в этой версии ОС.", "Фотокамера", MessageBoxButton.OK, null);
					break;
			}
		}

		public ICommand NewPhotoSetCommand
		{
			get
			{
				return newPhotoSetCommand
					?? (newPhotoSetCommand = new RelayCommand(param =>
						{
							// The camera roll folder must exist before the camera starts. The
							// modal message holds the flow until the user confirms, and the set is
							// added and shown only when CollectImages returns true.
							if ((CurrentPhotoSet == null) || (CurrentPhotoSet.IsValid) && IsFormValid)
							{
								//запуск приложения камеры
								if (!Directory.Exists(CameraRollPath))
								{
									ShowMessage(String.Format("Невозможно получить снимки с камеры. Отсутствует папка '{0}'.", CameraRollPath), "Фотокамера", MessageBoxButton.OK, null);
									return;
								}
								LaunchCameraApp();
								// The time is taken after the camera is launched and before the
								// prompt, and it is passed to CollectImages together with the new
								// set's Id.
								var oldDate = DateTime.Now;
								ShowMessage("Нажмите OK для сохранения снимков.", "Фотокамера", MessageBoxButton.OK, null);
								PhotoSetViewModel photoset = new PhotoSetViewModel();
								if (PhotoSetViewModel.CollectImages(CameraRollPath, ImagesPath, oldDate, photoset.Id))
								{
									currentPhotoSet = photoset;
									photoSets.Add(currentPhotoSet);
									OnPropertyChanged("CurrentPhotoSet");
									OnPropertyChanged("PhotoSetsEnabled");
									OnPropertyChanged("PhotoSetsVisibility");
									currentPhotoSet.LoadImageList(ImagesPath);
								}
							}
						}));
			}
		}

		public ICommand DeletePhotoSetCommand
		{
			get
			{
				return deletePhotoSetCommand
					?? (deletePhotoSetCommand = new RelayCommand(param =>
						{
							// As with samples, only the last photo set can be deleted, so the
							// selection falls back to the new last set or to null.
							var i = photoSets.IndexOf(currentPhotoSet);
							photoSets.RemoveAt(i);
							if (i < photoSets.Count - 1)
							{
								currentPhotoSet = photoSets[i];
							}
							else
							{
								currentPhotoSet = photoSets.LastOrDefault();
							}

							OnPropertyChanged("CurrentPhotoSet");
							OnPropertyChanged("PhotoSetsEnabled");
							OnPropertyChanged("PhotoSetsVisibility");
						},
						param => (currentPhotoSet != null) && (photoSets.IndexOf(currentPhotoSet) == photoSets.Count - 1)));
			}
		}

		public ICommand NextPhotoSetCommand
		{
			get
			{
				return nextPhotoSetCommand
					?? (nextPhotoSetCommand = new RelayCommand(param =>
						{
							if ((CurrentPhotoSet == null) || ((CurrentPhotoSet != null) && CurrentPhotoSet.IsValid && IsFormValid))
							{
								var i = photoSets.IndexOf(currentPhotoSet);
								currentPhotoSet = photoSets[i + 1];
								// Only the newly selected set loads its image list here.
								currentPhotoSet.LoadImageList(ImagesPath);
								OnPropertyChanged("CurrentPhotoSet");
							}
						},
						param => !(photoSets.IndexOf(currentPhotoSet) == photoSets.Count - 1)));
			}
		}

		public ICommand PrevPhotoSetCommand
		{
			get
			{
				return prevPhotoSetCommand
					?? (prevPhotoSetCommand = new RelayCommand(param =>
						{
							if ((CurrentPhotoSet == null) || ((CurrentPhotoSet != null) && CurrentPhotoSet.IsValid && IsFormValid))
							{
								var i = photoSets.IndexOf(currentPhotoSet);
								currentPhotoSet = photoSets[i - 1];
								OnPropertyChanged("CurrentPhotoSet");
							}
						},
						param => photoSets.IndexOf(currentPhotoSet) > 0));
			}
		}

		public override bool HasErrors
		{
			// The current strike/dip's errors count as errors of the whole form; && binds before
			// ||.
			get { return base.HasErrors || this.CurrentStrikeDip != null && this.CurrentStrikeDip.HasErrors; }
			set { base.HasErrors = value; }
		}

		/// <summary>
		/// Only the Author column, or the whole object when the name is empty, is checked. A
		/// trailing newline is removed, and null means no error.
		/// </summary>
		public override string this[string columnName]
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				if ((string.IsNullOrEmpty(columnName)) || (columnName == "Author"))
				{
					if (Author == null)
					{
						sb.Append("Выберите геолога\n");
					}
				}
				if (sb.Length > 0)
				{
					return sb.Remove(sb.Length - 1, 1).ToString();
				}
				return null;
			}
		}

		#region ColumnAccess
		/// <summary>
		/// Interval points never show the route/author fields. Sample and photo points show them
		/// only for their own point type.
		/// </summary>
		public Visibility RouteAuthorVisibilityInterval
		{
			get { return Visibility.Collapsed; }
		}

		public Visibility RouteAuthorVisibilitySample
		{
			get { return CurrentObject.PointType == PointTypeEnum.Sample ? Visibility.Visible : Visibility.Collapsed; }
		}

		public Visibility RouteAuthorVisibilityPhotoSet
		{
			get { return CurrentObject.PointType == PointTypeEnum.Photo ? Visibility.Visible : Visibility.Collapsed; }
		}
		#endregion

		/// <summary>
		/// Gives the fresh Guid used as the Id of a new point in createCurrentObject.
		/// </summary>
		public Guid NewId()
		{
			return System.Guid.NewGuid();
		}
	}
}
