using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualBasic;

namespace ImportExt {
	namespace ImportClasses {

		/// <summary>
		/// Результат импорта базы данных BPM: прочитанные маршруты (ReadMDB.Fill)
		/// </summary>
		public class Im {

			public List<ImRoute> Routes;

			public Im() {
				Routes = new List<ImRoute>();
			}

			public void AddRoute(ImRoute Route) {
				Routes.Add(Route);
			}
		}

		public class ImRoute {

			// порядок - как в справочнике типов маршрутов (RoutesContextExtensions.routeTypeNames)
			public enum ImRouteType {
				ImRouteTypeUnknown = 0, ImRouteTypeGeolog = 1, ImRouteTypePoisk = 2, ImRouteTypeGeomorf = 3
			};

			public string RouteId;
			public string List;
			public string Uchastok;
			public string Author;
			public int Number;
			public DateTime RouteDate;
			public string Tsel;
			public string Vyvod;
			public ImRouteType Type;
			public List<ImRoutePoint> Points;

			public ImRoute(string _RouteId, string _List, string _Uchastok, string _Author, int _Number, DateTime _RouteDate, string _Tsel, string _Vyvod, ImRouteType _Type) {
				RouteId = _RouteId;
				List = _List;
				Uchastok = _Uchastok;
				Author = _Author;
				Number = _Number;
				RouteDate = _RouteDate;
				Tsel = _Tsel;
				Vyvod = _Vyvod;
				Type = _Type;
				Points = new List<ImRoutePoint>();
			}

			public void AddPoint(ImRoutePoint Point) {
				Points.Add(Point);
			}
		}

		/// <summary>
		/// Точка маршрута (широта, долгота - в системе координат импорта)
		/// </summary>
		public abstract class ImRoutePoint {

			public enum ImRoutePointType {
				ImRoutePointTypeVertex, ImRoutePointTypeObsPoint, ImRoutePointTypeEndInterval, ImRoutePointTypeSamplePoint, ImRoutePointTypePhotPoint
			};

			public readonly ImRoutePointType Type;
			public double Lat;
			public double Lon;
			public string Author;
			public DateTime DateCreated;
			public List<ImSample> Samples;
			public List<ImStrike> Strikes;
			public List<ImPhoto> Photos;

			protected ImRoutePoint(ImRoutePointType _Type, double _Lat, double _Lon, string _Author, DateTime _DateCreated) {
				Type = _Type;
				Lat = _Lat;
				Lon = _Lon;
				Author = _Author;
				DateCreated = _DateCreated;
				Samples = new List<ImSample>();
				Strikes = new List<ImStrike>();
				Photos = new List<ImPhoto>();
			}

			public void AddSample(ImSample Sample) {
				Samples.Add(Sample);
			}

			public void AddStrike(ImStrike Strike) {
				Strikes.Add(Strike);
			}

			/// <summary>
			/// Разбирает поле FotoN ("описание#путь к файлу#", путь - от папки базы данных) и добавляет файл
			/// в серию фото с тем же описанием. Возвращает текст ошибки или "".
			/// </summary>
			public string AddPhotoDesc2Photos(string PhotoDesc, List<ImPhoto> MyPhotos, string PathDB) {
				string[] parts = PhotoDesc.Split('#');
				string Description = Strings.Trim(parts[0]);
				string FilePath = Strings.Trim(parts.Length > 1 ? parts[1] : parts[0]);
				if (FilePath == "")
					return "не задан файл фотографии: " + PhotoDesc;
				FilePath = FilePath.Replace('\\', Path.DirectorySeparatorChar);
				if (!Path.IsPathRooted(FilePath))
					FilePath = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(PathDB), FilePath));
				if (!File.Exists(FilePath))
					return "файл фотографии " + FilePath + " не существует";
				ImPhoto Photo = MyPhotos.Find(p => p.Description == Description);
				if (Photo == null) {
					Photo = new ImPhoto(Description);
					MyPhotos.Add(Photo);
				}
				Photo.AddPhotoRef(FilePath);
				return "";
			}
		}

		public class ImObsPoint : ImRoutePoint {

			// порядок - как в справочнике типов точек наблюдения (RoutesContextExtensions.obsTypeNames)
			public enum ImObsType {
				ImObsTypeUndefined = 0, ImObsTypeDeluvi = 1, ImObsTypeKoren = 2, ImObsTypeEluvium = 3, ImObsTypeRihl = 4
			};

			public int PointNum;
			public string Description;
			public string Reference;
			public string PrevInterval;
			public ImObsType ObsType;

			public ImObsPoint(double _Lat, double _Lon, string _Author, DateTime _DateCreated)
				: base(ImRoutePointType.ImRoutePointTypeObsPoint, _Lat, _Lon, _Author, _DateCreated) {
				Description = "";
				Reference = "";
				PrevInterval = "";
			}

			/// <summary>
			/// Интервал, кончающийся в этой точке наблюдения: его описание, образцы, замеры и фото - в точку
			/// </summary>
			public void AddInfoFromLastInterval(ImEndIntervalPoint Interval) {
				PrevInterval = Interval.PrevInterval;
				Samples.AddRange(Interval.Samples);
				Strikes.AddRange(Interval.Strikes);
				Photos.AddRange(Interval.Photos);
			}
		}

		public class ImEndIntervalPoint : ImRoutePoint {

			public string PrevInterval;

			public ImEndIntervalPoint(double _Lat, double _Lon, string _Author, DateTime _DateCreated)
				: base(ImRoutePointType.ImRoutePointTypeEndInterval, _Lat, _Lon, _Author, _DateCreated) {
				PrevInterval = "";
			}
		}

		public class ImVertexPoint : ImRoutePoint {
			public ImVertexPoint(double _Lat, double _Lon, string _Author, DateTime _DateCreated)
				: base(ImRoutePointType.ImRoutePointTypeVertex, _Lat, _Lon, _Author, _DateCreated) { }
		}

		public class ImSamplePoint : ImRoutePoint {
			public ImSamplePoint(double _Lat, double _Lon, string _Author, DateTime _DateCreated)
				: base(ImRoutePointType.ImRoutePointTypeSamplePoint, _Lat, _Lon, _Author, _DateCreated) { }
		}

		public class ImPhotoPoint : ImRoutePoint {
			public ImPhotoPoint(double _Lat, double _Lon, string _Author, DateTime _DateCreated)
				: base(ImRoutePointType.ImRoutePointTypePhotPoint, _Lat, _Lon, _Author, _DateCreated) { }
		}

		public class ImSample {

			// номера - как в справочнике типов образцов (RoutesContextExtensions.sampleTypeNames, с 1)
			public enum ImSampleType {
				ImSampleTypeObraz = 1, ImSampleTypeShtuf = 2, ImSampleTypeVishlif = 3, ImSampleTypeAnshlif = 4,
				ImSampleTypeSkolk = 6, ImSampleTypeProtol = 8, ImSampleTypeAbsVozr = 9, ImSampleTypePaleoMak = 10,
				ImSampleTypePaleoMik = 11, ImSampleTypePaleoSpora = 12, ImSampleTypePaleoKonodont = 13
			};

			public string Number;
			public string FieldDesc;
			public string PetrDesc;
			public List<ImSampleType> Types;

			public ImSample(string _Number, string _FieldDesc, string _PetrDesc) {
				Number = _Number;
				FieldDesc = _FieldDesc;
				PetrDesc = _PetrDesc;
				Types = new List<ImSampleType>();
			}

			public void AddType(ImSampleType Type) {
				Types.Add(Type);
			}
		}
	}
}
