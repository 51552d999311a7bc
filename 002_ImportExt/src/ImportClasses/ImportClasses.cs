/*
 * Two plain data holders for imported field records, each able to write itself as an indented
 * Russian-language text block to a StreamWriter. ImStrike holds a reference, a structure type and
 * two numbers that its output labels as dip azimuth and dip angle. Its Print maps the type to a
 * Russian label and leaves out empty lines. ImPhoto collects a description and a growing list of
 * photo references, printed one per line under a header.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using System.IO;
using Microsoft.VisualBasic;

namespace ImportExt {
	namespace ImportClasses {

		public class ImStrike {
			
			/// <summary>
			/// Each alias has the same numeric value as its TypeN member, so a value set through
			/// either name hits the same case in Print. ToString on such a value may return either
			/// name.
			/// </summary>
			public enum ImStrikeType {
				NoDefined = 0, Type1 = 1, Type2 = 2, Type3 = 3, Type4 = 4,
				Type5 = 5, Type6 = 6, Type7 = 7, Type8 = 8, Type9 = 9,
				// те же типы под именами, которыми их называет ReadMDB
				ImStrikeTypeUnknow = NoDefined, ImStrikeTypeSlogNorm = Type1, ImStrikeTypeKliv = Type2, ImStrikeTypeOtdel = Type3,
				ImStrikeTypeKristal = Type4, ImStrikeTypeMetam = Type5, ImStrikePoverh = Type6, ImStrikeTypeZercla = Type7,
				ImStrikeTypeZercl = Type8, ImStrikeTypeSlogOprokin = Type9
			};
			
			public string Reference;
			public ImStrikeType Type;
			public double Direction;
			public double Angle;
			
			public ImStrike(string _Reference, ImStrikeType _Type, double _Direction, double _Angle) {
				Reference = _Reference;
				Type = _Type;
				Direction = _Direction;
				Angle = _Angle;
				return;
			}
			
			public void Print(StreamWriter wrt) {
				
				var stat = "";
				// NoDefined and any value outside 1–9 leave stat empty, so the type line is
				// skipped.
				switch (Type) {
					case ImStrike.ImStrikeType.NoDefined:
						stat = "";
						break;
					case ImStrike.ImStrikeType.Type1:
						stat = "Слоистость нормальная";
						break;
					case ImStrike.ImStrikeType.Type2:
						stat = "Кливаж";
						break;
					case ImStrike.ImStrikeType.Type3:
						stat = "Отдельность";
						break;
					case ImStrike.ImStrikeType.Type4:
						stat = "Кристаллизационная сланцеватость";
						break;
					case ImStrike.ImStrikeType.Type5:
						stat = "Метаморфическая полосчатость";
						break;
					case ImStrike.ImStrikeType.Type6:
						stat = "Плоскостные структуры течения";
						break;
					case ImStrike.ImStrikeType.Type7:
						stat = "Зеркала складчатости";
						break;
					case ImStrike.ImStrikeType.Type8:
						stat = "Осевые плоскости";
						break;
					case ImStrike.ImStrikeType.Type9:
						stat = "Слоистость опрокинутая";
						break;
				}
				
				wrt.WriteLine("             --- Определение элементов залегания ");
				if (Strings.Trim(Reference) != "") wrt.WriteLine("                          Привязка: " + Strings.Trim(Reference));
				if (Strings.Trim(stat) != "") wrt.WriteLine("                               Тип: " + stat);
				// Conversion.Str always uses a period as the decimal separator and pads
				// non-negative numbers with a leading space, which Trim removes; for example, 45.5
				// becomes "45.5".
				if (Strings.Trim(Direction.ToString()) != "") wrt.WriteLine("                    Азимут падения: " + Strings.Trim(Conversion.Str(Direction)));
				if (Strings.Trim(Angle.ToString()) != "") wrt.WriteLine("                      Угол падения: " + Strings.Trim(Conversion.Str(Angle)));
				wrt.WriteLine();
			}
		}

		public class ImPhoto {
			
			public string Description;
			/// <summary>
			/// Created empty by the constructor. References print in the order they were added, and
			/// duplicates are kept.
			/// </summary>
			public List<string> PhotoRefs;

			public ImPhoto(string _Description) {
				Description = _Description;
				PhotoRefs = new List<string>();
				return;
			}
			
			public void AddPhotoRef(string PhotoRef) {
				PhotoRefs.Add(PhotoRef);
			}
			
			public void Print(StreamWriter wrt) {
				// The header is written even when Description is empty or the list has no entries.
				wrt.WriteLine("             --- Серия фото: " + Description);
				for (var i = 0; i <= PhotoRefs.Count - 1; i += 1)
					wrt.WriteLine("                             " + PhotoRefs[i]);
				
			}
		
		}
	}
}
