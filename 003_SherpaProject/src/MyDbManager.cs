using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using RouteLib.UI;
namespace SherpaProject
{
	internal class mdbTable
	{
		internal string mdbTableName;
		internal string dsTableName;
		internal System.Data.DataTable table;
		internal List<ColumnDef> ProcessedFields;
		internal List<bool> tableRowStatus;
		internal List<bool> tableRowIdStatus;
		internal List<Im_Ref> Refs;
		internal List<MdbError> Errors;
		public bool WithErrors
		{
			get
			{
				return 0 < this.Errors.Count;
			}
		}
		public bool WithFatalErrors
		{
			get
			{
				using (List<MdbError>.Enumerator enumerator = this.Errors.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						MdbError current = enumerator.Current;
						if (MdbError.ErrorLevel.FalalError == current.Level)
						{
							return true;
						}
					}
				}
				return false;
			}
		}
		public mdbTable(DbConnection myConnection, DataSet MyDs, string _mdbTableName, string _dsTableName, List<ColumnDef> _ProcessedFields, List<MdbError> MDB_ErrorsList)
		{
			this.mdbTableName = _mdbTableName;
			this.dsTableName = _dsTableName;
			this.ProcessedFields = _ProcessedFields;
			this.Refs = new List<Im_Ref>();
			this.Errors = new List<MdbError>();
			DbDataAdapter MyAdapter = AccessEngine.Jet.Adapter("SELECT * FROM [" + this.mdbTableName.Replace("]", "]]") + "]", myConnection);
			try
			{
				MyAdapter.Fill(MyDs, this.dsTableName);
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				MDB_ErrorsList.Add(new MdbError(MdbError.ErrorLevel.FalalError, "в MDB нет таблицы", "", "", this.mdbTableName));
				ProjectData.ClearProjectError();
				return;
			}
			this.table = MyDs.Tables[this.dsTableName];
			this.tableRowStatus = new List<bool>();
			this.tableRowIdStatus = new List<bool>();
			int num = checked(this.table.Rows.Count - 1);
			for (int jRow = 0; jRow <= num; jRow = checked(jRow + 1))
			{
				this.tableRowStatus.Add(true);
				this.tableRowIdStatus.Add(false);
			}
			List<ColumnDef> SearchFields = new List<ColumnDef>();
			int num2 = checked(this.table.Columns.Count - 1);
			for (int k = 0; k <= num2; k = checked(k + 1))
			{
				SearchFields.Add(new ColumnDef(this.table.Columns[k].ColumnName, this.table.Columns[k].DataType, false, null, ColumnDef.SplTypeCode.None));
			}
			int num3 = checked(this.ProcessedFields.Count - 1);
			for (int i = 0; i <= num3; i = checked(i + 1))
			{
				ColumnDef FoundField = this.ProcessedFields[i];
				int j = -1;
				int num4 = checked(SearchFields.Count - 1);
				for (int l = 0; l <= num4; l = checked(l + 1))
				{
					if (Operators.CompareString(SearchFields[l].Name, FoundField.Name, false) == 0)
					{
						j = l;
						break;
					}
				}
				if (j < 0)
				{
					FoundField.Exist = false;
					if (FoundField.FlagObligate)
					{
						this.Errors.Add(new MdbError(MdbError.ErrorLevel.FalalError, "нет поля", FoundField.Name, "", this.mdbTableName));
					}
				}
				else
				{
					FoundField.Exist = true;
					if (!SearchFields[j].IsCorrectType(FoundField.Type))
					{
						FoundField.ErrType = true;
						this.Errors.Add(new MdbError(MdbError.ErrorLevel.FalalError, "неверный тип поля", FoundField.Name, "", this.mdbTableName));
					}
					else
					{
						FoundField.ErrType = false;
						int num5 = checked(this.table.Rows.Count - 1);
						for (int jRow = 0; jRow <= num5; jRow = checked(jRow + 1))
						{
							string IdStr = "";
							if (i != 0)
							{
								IdStr = this[jRow];
							}
							if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(this.table.Rows[jRow][FoundField.Name])))
							{
								this.table.Rows[jRow][FoundField.Name] = RuntimeHelpers.GetObjectValue(FoundField.DefaultValue);
							}
							ColumnDef.SplTypeCode splType = FoundField.SplType;
							switch (splType)
							{
							case ColumnDef.SplTypeCode.None:
								if (i == 0)
								{
									this.tableRowIdStatus[jRow] = true;
								}
								break;
							case ColumnDef.SplTypeCode.StrMustDef:
								if (Operators.CompareString(Strings.Trim(Conversions.ToString(this.table.Rows[jRow][FoundField.Name])), "", false) == 0)
								{
									this.Errors.Add(new MdbError(MdbError.ErrorLevel.ServError, "пустое значение", FoundField.Name, IdStr, this.mdbTableName));
									this.tableRowStatus[jRow] = false;
								}
								else
								{
									if (i == 0)
									{
										this.tableRowIdStatus[jRow] = true;
									}
								}
								break;
							case ColumnDef.SplTypeCode.Str2Date:
							{
								string NewDateStr = "";
								MdbError _error = this.SetDateErr(Conversions.ToString(this.table.Rows[jRow][FoundField.Name]), ref NewDateStr);
								if (_error != null)
								{
									_error.FieldName = FoundField.Name;
									_error.TableName = this.mdbTableName;
									_error.IdStr = IdStr;
									this.Errors.Add(_error);
									if (MdbError.ErrorLevel.ServError == _error.Level)
									{
										this.tableRowStatus[jRow] = false;
									}
								}
								else
								{
									if (i == 0)
									{
										this.tableRowIdStatus[jRow] = true;
									}
								}
								if (Operators.CompareString(NewDateStr, "", false) != 0)
								{
									this.table.Rows[jRow][FoundField.Name] = NewDateStr;
								}
								break;
							}
							case ColumnDef.SplTypeCode.IntGtNull:
								if (Operators.ConditionalCompareObjectLessEqual(this.table.Rows[jRow][FoundField.Name], 0, false))
								{
									this.Errors.Add(new MdbError(MdbError.ErrorLevel.ServError, "значение меньше или равно нулю", FoundField.Name, IdStr, this.mdbTableName));
									this.tableRowStatus[jRow] = false;
								}
								else
								{
									if (i == 0)
									{
										this.tableRowIdStatus[jRow] = true;
									}
								}
								break;
							}
						}
					}
				}
			}
		}
		public bool isExist
		{
			get
			{
				return this.table != null;
			}
		}
		public int RefCount
		{
			get
			{
				return this.Refs.Count;
			}
		}
		[IndexerName("jRow2ID")]
		public string this[int jRow]
		{
			get
			{
				if (this.ProcessedFields[0].CorrectField && this.tableRowIdStatus[jRow])
				{
					return Strings.Trim(Conversions.ToString(this.table.Rows[jRow][this.ProcessedFields[0].Name]));
				}
				return "";
			}
		}
		public MdbError SetDateErr(string MyDate, ref string newValue)
		{
			MdbError result;
			newValue = "";
			MyDate = Strings.Trim(MyDate);
			if (Operators.CompareString(MyDate, "", false) == 0)
			{
				newValue = "01.01.1900";
				result = null;
			}
			else
			{
				int pos = MyDate.LastIndexOf(".");
				if (pos > 1 && Operators.CompareString(Strings.Trim(MyDate.Substring(pos)), ".", false) == 0)
				{
					MyDate = Strings.Trim(MyDate.Substring(0, pos));
				}
				bool FlagError = false;
				string[] DayMonthYear = Strings.Split(MyDate, ".", -1, CompareMethod.Binary);
				int lCount = DayMonthYear.Count<string>();
				if (lCount == 0 || lCount > 3)
				{
					FlagError = true;
				}
				else
				{
					string[] array = DayMonthYear;
					for (int i = 0; i < array.Length; i = checked(i + 1))
					{
						string lstr = array[i];
						if (Operators.CompareString(Strings.Trim(lstr), "", false) == 0)
						{
							FlagError = true;
							break;
						}
					}
				}
				if (FlagError)
				{
					result = new MdbError(MdbError.ErrorLevel.ServError, "неверный формат даты", "", "", "");
				}
				else
				{
					string Day = "";
					string Month = "";
					string Year = "";
					switch (lCount)
					{
					case 1:
						Day = "01";
						Month = "01";
						Year = Strings.Trim(DayMonthYear[0]);
						break;
					case 2:
						Day = "01";
						Month = Strings.Trim(DayMonthYear[0]);
						Year = Strings.Trim(DayMonthYear[1]);
						break;
					case 3:
						Day = Strings.Trim(DayMonthYear[0]);
						Month = Strings.Trim(DayMonthYear[1]);
						Year = Strings.Trim(DayMonthYear[2]);
						break;
					}
					string str = Day + "." + Month + "." + Year;
					DateTime dt;
					if (!DateTime.TryParse(str, out dt))
					{
						result = new MdbError(MdbError.ErrorLevel.ServError, "неверный формат даты", "", "", "");
					}
					else
					{
						newValue = str;
						result = null;
					}
				}
			}
			return result;
		}
		public void AddRelToParentTable(mdbTable ParentTable, int ParentKeyNmb, bool FlagParentSortedByKey, int DaughterKeyNmb, bool FlagDauterSortedByKey)
		{
			{
				int lastParIndex = -1;
				List<Im_Ref> ParentTableRefs = ParentTable.Refs;
				int num = checked(ParentTableRefs.Count - 1);
				for (int iParent = 0; iParent <= num; iParent = checked(iParent + 1))
				{
					Im_Ref parRef = ParentTableRefs[iParent];
					string parKey = parRef.Id(ParentKeyNmb);
					List<Im_Ref> riRef = new List<Im_Ref>();
					if (!FlagDauterSortedByKey)
					{
						int num2 = checked(this.Refs.Count - 1);
						for (int i = 0; i <= num2; i = checked(i + 1))
						{
							if (string.Compare(this.Refs[i].Id(DaughterKeyNmb), parKey) == 0)
							{
								riRef.Add(this.Refs[i]);
							}
						}
					}
					else
					{
						int iDmin;
						if (FlagParentSortedByKey)
						{
							iDmin = checked(lastParIndex + 1);
						}
						else
						{
							iDmin = 0;
						}
						int iDEqual = -1;
						int num3 = checked(this.Refs.Count - 1);
						for (int iDaugher = iDmin; iDaugher <= num3; iDaugher = checked(iDaugher + 1))
						{
							int LComp = string.Compare(this.Refs[iDaugher].Id(DaughterKeyNmb), parKey);
							if (LComp == 0)
							{
								iDEqual = iDaugher;
								break;
							}
							if (LComp >= 0)
							{
								break;
							}
						}
						if (iDEqual >= 0)
						{
							int num4 = checked(this.Refs.Count - 1);
							for (int iDaugher = iDEqual; iDaugher <= num4; iDaugher = checked(iDaugher + 1))
							{
								if (string.Compare(this.Refs[iDaugher].Id(DaughterKeyNmb), parKey) != 0)
								{
									break;
								}
								riRef.Add(this.Refs[iDaugher]);
								lastParIndex = iDaugher;
							}
						}
					}
					int num5 = checked(riRef.Count - 1);
					for (int i = 0; i <= num5; i = checked(i + 1))
					{
						riRef[i].Ref_InParentTable = parRef;
					}
					parRef.DaughterTableRefs.Add(riRef);
				}
			}
		}
		public ColumnDef ProcessedFieldsByName(string FieldName)
		{
			int num = checked(this.ProcessedFields.Count - 1);
			for (int i = 0; i <= num; i = checked(i + 1))
			{
				if (Operators.CompareString(this.ProcessedFields[i].Name, Strings.Trim(FieldName.ToUpper()), false) == 0)
				{
					return this.ProcessedFields[i];
				}
			}
			return null;
		}
		public bool IsFieldExist(string FieldName)
		{
			return this.ProcessedFieldsByName(FieldName).Exist;
		}
		public object FieldValue(string FieldName, int jRow)
		{
			ColumnDef On = this.ProcessedFieldsByName(FieldName);
			object result;
			if (On.Exist)
			{
				result = this.table.Rows[jRow][On.Name];
			}
			else
			{
				result = On.DefaultValue;
			}
			return result;
		}
		public object FieldValueByRef(string FieldName, Im_Ref RefObject)
		{
			return this.FieldValue(FieldName, RefObject.jRow);
		}
		public object RefFieldValue(string FieldName, int jRef)
		{
			return this.FieldValue(FieldName, this.Refs[jRef].jRow);
		}
	}
	internal class mdbTableRoute : mdbTable
	{
		public List<string> Code_M_Filter
		{
			get
			{
				List<string> result = new List<string>();
				if (!this.WithFatalErrors)
				{
					int num = checked(this.Refs.Count - 1);
					for (int i = 0; i <= num; i = checked(i + 1))
					{
						result.Add(((Im_Route_Ref)this.Refs[i]).RouteId);
					}
				}
				return result;
			}
		}
		public mdbTableRoute(DbConnection myConnection, DataSet MyDs, string _mdbTableName, string _dsTableName, List<ColumnDef> _ProcessedFields, DatesInterval DatesFilter, List<Route> ExistRoutes, List<MdbError> MDB_ErrorsList) : base(myConnection, MyDs, _mdbTableName, _dsTableName, _ProcessedFields, MDB_ErrorsList)
		{
			if (!this.WithFatalErrors && this.isExist)
			{
				int num = checked(this.table.Rows.Count - 1);
				for (int jRow = 0; jRow <= num; jRow = checked(jRow + 1))
				{
					if (this.tableRowStatus[jRow])
					{
						string Author = Conversions.ToString(this.FieldValue("Geolog", jRow));
						int Nmb = Conversions.ToInteger(this.FieldValue("Marshrut", jRow));
						string Code_M = Conversions.ToString(this.FieldValue("Code_M", jRow));
						string sDate = Conversions.ToString(this.FieldValue("Data", jRow));
						DateTime RouteDate = Im_Route_Ref.DateFromString(sDate);
						bool flagIsExist = false;
						using (List<Route>.Enumerator enumerator = ExistRoutes.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								Route R = enumerator.Current;
								if (R.ObsPointRef.Count > 0 && Operators.CompareString(R.Author, Author, false) == 0 && R.Nmb == Nmb)
								{
									flagIsExist = true;
									break;
								}
							}
						}
						if (!flagIsExist)
						{
							if (DatesFilter[RouteDate])
							{
								Im_Route_Ref RouteRef = new Im_Route_Ref(jRow, Code_M, RouteDate);
								this.Refs.Add(RouteRef);
							}
						}
					}
				}
				if (!this.WithFatalErrors)
				{
					this.Refs.Sort((x, y) => Im_Route_Ref.Compare_RouteId((Im_Route_Ref)x, (Im_Route_Ref)y));
				}
			}
		}
	}
	internal class mdbTableObject_N : mdbTable
	{
		public List<string> Nomer_ON_Filter
		{
			get
			{
				List<string> result = new List<string>();
				if (!this.WithFatalErrors)
				{
					int num = checked(this.Refs.Count - 1);
					for (int i = 0; i <= num; i = checked(i + 1))
					{
						result.Add(((Im_Route_Obj_Int_Ref)this.Refs[i]).Nomer_ON);
					}
				}
				return result;
			}
		}
		public mdbTableObject_N(DbConnection myConnection, DataSet MyDs, string _mdbTableName, string _dsTableName, List<ColumnDef> _ProcessedFields, List<MdbError> MDB_ErrorsList, List<string> Code_M_Filter = null) : base(myConnection, MyDs, _mdbTableName, _dsTableName, _ProcessedFields, MDB_ErrorsList)
		{
			if (!this.WithFatalErrors && this.isExist)
			{
				int num = checked(this.table.Rows.Count - 1);
				for (int jRow = 0; jRow <= num; jRow = checked(jRow + 1))
				{
					if (this.tableRowStatus[jRow])
					{
						string Code_M = Conversions.ToString(this.FieldValue("Code_M", jRow));
						string Nomer_ON = Conversions.ToString(this.FieldValue("Nomer_ON", jRow));
						if (Code_M_Filter == null || Code_M_Filter.Contains(Code_M))
						{
							Im_Route_Obj_Int_Ref OIRef = new Im_Route_Obj_Int_Ref(jRow, Code_M, Nomer_ON);
							this.Refs.Add(OIRef);
						}
					}
				}
				if (!this.WithFatalErrors)
				{
					this.Refs.Sort((x, y) => Im_Route_Obj_Int_Ref.Compare_RouteId_ObsPointNum_IntervalNum((Im_Route_Obj_Int_Ref)x, (Im_Route_Obj_Int_Ref)y));
				}
			}
		}
	}
	internal class mdbTableObrzt : mdbTable
	{
		public mdbTableObrzt(DbConnection myConnection, DataSet MyDs, string _mdbTableName, string _dsTableName, List<ColumnDef> _ProcessedFields, List<MdbError> MDB_ErrorsList, List<string> Nomer_ON_Filter = null) : base(myConnection, MyDs, _mdbTableName, _dsTableName, _ProcessedFields, MDB_ErrorsList)
		{
			if (!this.WithFatalErrors && this.isExist)
			{
				int num = checked(this.table.Rows.Count - 1);
				for (int jRow = 0; jRow <= num; jRow = checked(jRow + 1))
				{
					if (this.tableRowStatus[jRow])
					{
						string Nomer_ON = Conversions.ToString(this.FieldValue("Nomer_ON", jRow));
						string Nomer_OBR = Conversions.ToString(this.FieldValue("Nomer_OBR", jRow));
						if (Nomer_ON_Filter == null || Nomer_ON_Filter.Contains(Nomer_ON))
						{
							Im_Obrzt_Ref OBRef = new Im_Obrzt_Ref(jRow, Nomer_ON, Nomer_OBR);
							this.Refs.Add(OBRef);
						}
					}
				}
				if (!this.WithFatalErrors)
				{
					this.Refs.Sort((x, y) => Im_Obrzt_Ref.Compare_NomerON_NomerOBR((Im_Obrzt_Ref)x, (Im_Obrzt_Ref)y));
				}
			}
		}
	}
	internal class mdbTableZaleg : mdbTable
	{
		public mdbTableZaleg(DbConnection myConnection, DataSet MyDs, string _mdbTableName, string _dsTableName, List<ColumnDef> _ProcessedFields, List<MdbError> MDB_ErrorsList, List<string> Nomer_ON_Filter = null) : base(myConnection, MyDs, _mdbTableName, _dsTableName, _ProcessedFields, MDB_ErrorsList)
		{
			if (!this.WithFatalErrors && this.isExist)
			{
				int num = checked(this.table.Rows.Count - 1);
				for (int jRow = 0; jRow <= num; jRow = checked(jRow + 1))
				{
					if (this.tableRowStatus[jRow])
					{
						string Nomer_ON = Conversions.ToString(this.FieldValue("Nomer_ON", jRow));
						if (Nomer_ON_Filter == null || Nomer_ON_Filter.Contains(Nomer_ON))
						{
							Im_Zaleg_Ref ZRef = new Im_Zaleg_Ref(jRow, Nomer_ON);
							this.Refs.Add(ZRef);
						}
					}
				}
				if (!this.WithFatalErrors)
				{
					this.Refs.Sort((x, y) => Im_Zaleg_Ref.Compare_NomerON((Im_Zaleg_Ref)x, (Im_Zaleg_Ref)y));
				}
			}
		}
	}
	internal class ColumnDef
	{
		public enum SplTypeCode
		{
			None,
			Str2Date,
			StrMustDef,
			IntGtNull
		}
		public string Name;
		public System.Type Type;
		public ColumnDef.SplTypeCode SplType;
		public bool FlagObligate;
		public object DefaultValue;
		public bool Exist;
		public bool ErrType;
		public ColumnDef(string _Name, System.Type _Type, bool _FlagObligate, object _DefaultValue, ColumnDef.SplTypeCode _SplType = ColumnDef.SplTypeCode.None)
		{
			this.Name = Strings.Trim(_Name.ToUpper());
			this.Type = _Type;
			this.SplType = _SplType;
			this.FlagObligate = _FlagObligate;
			this.DefaultValue = RuntimeHelpers.GetObjectValue(_DefaultValue);
			this.Exist = false;
			this.ErrType = false;
		}
		public bool CorrectField
		{
			get
			{
				return this.Exist && !this.ErrType;
			}
		}
		public bool IsCorrectType(System.Type TargetType)
		{
			return true == TargetType.Equals(this.Type);
		}
	}
	internal abstract class Im_Ref
	{
		public int jRow;
		public PointD Coord;
		public Im_Ref Ref_InParentTable;
		public List<List<Im_Ref>> DaughterTableRefs;
		public bool inProcess;
		public Im_Ref(object _jRow)
		{
			this.jRow = Conversions.ToInteger(_jRow);
			this.Coord = null;
			this.Ref_InParentTable = null;
			this.DaughterTableRefs = new List<List<Im_Ref>>();
			this.inProcess = false;
		}
		public abstract string Id(int KeyNmb);
	}
	internal class Im_Route_Ref : Im_Ref
	{
		public enum Im_Route_Status
		{
			ErrId,
			ErrDate,
			OK
		}
		public string RouteId;
		public DateTime RouteDate;
		public Im_Route_Ref.Im_Route_Status Status
		{
			get
			{
				Im_Route_Ref.Im_Route_Status result;
				if (Operators.CompareString(this.RouteId, "", false) == 0)
				{
					result = Im_Route_Ref.Im_Route_Status.ErrId;
				}
				else
				{
					if (this.RouteDate.Year < 1900)
					{
						result = Im_Route_Ref.Im_Route_Status.ErrDate;
					}
					else
					{
						result = Im_Route_Ref.Im_Route_Status.OK;
					}
				}
				return result;
			}
		}
		public Im_Route_Ref(int _jRow, string _RouteId, DateTime _RouteDate) : base(_jRow)
		{
			this.RouteId = Strings.Trim(_RouteId);
			this.RouteDate = _RouteDate;
		}
		public override string Id(int KeyNmb)
		{
			string result;
			if (KeyNmb == 1)
			{
				result = this.RouteId;
			}
			else
			{
				result = "";
			}
			return result;
		}
		public static DateTime DateFromString(string sDate)
		{
			DateTime result;
			if (!DateTime.TryParse(Strings.Trim(sDate), out result))
			{
				result = new DateTime(1899L);
			}
			return result;
		}
		public static int Compare_RouteId(Im_Route_Ref x, Im_Route_Ref y)
		{
			int num = string.Compare(x.RouteId, y.RouteId);
			int result;
			if (num == 0)
			{
				result = 0;
			}
			else
			{
				if (num > 0)
				{
					result = 1;
				}
				else
				{
					result = -1;
				}
			}
			return result;
		}
	}
	internal class Im_Route_Obj_Int_Ref : Im_Ref
	{
		public enum Im_Route_Obj_Int_Ref_Status
		{
			Err,
			ObsPointNum,
			IntervalNum
		}
		public string RouteId;
		public string Nomer_ON;
		public int PointNum;
		public string Author_R;
		public int IntNum;
		public List<PointD> PrevVertex;
		public bool FlagAggrToNextObs;
		public Im_Route_Obj_Int_Ref.Im_Route_Obj_Int_Ref_Status Status
		{
			get
			{
				Im_Route_Obj_Int_Ref.Im_Route_Obj_Int_Ref_Status result;
				if (this.PointNum > 0 && this.IntNum >= 0 && Operators.CompareString(this.RouteId, "", false) != 0)
				{
					if (this.IntNum == 0)
					{
						result = Im_Route_Obj_Int_Ref.Im_Route_Obj_Int_Ref_Status.ObsPointNum;
					}
					else
					{
						result = Im_Route_Obj_Int_Ref.Im_Route_Obj_Int_Ref_Status.IntervalNum;
					}
				}
				else
				{
					result = Im_Route_Obj_Int_Ref.Im_Route_Obj_Int_Ref_Status.Err;
				}
				return result;
			}
		}
		public Im_Route_Obj_Int_Ref(int _jRow, string _RouteId, string _Nomer_ON) : base(_jRow)
		{
			this.PrevVertex = new List<PointD>();
			this.FlagAggrToNextObs = false;
			this.RouteId = Strings.Trim(_RouteId);
			this.Nomer_ON = Strings.Trim(_Nomer_ON);
			checked
			{
				string NumStr;
				string KeyStr = Strings.Trim(this.Nomer_ON);
				int pos = KeyStr.IndexOf("-");
				if (pos >= 0)
				{
					NumStr = Strings.Trim(KeyStr.Substring(0, pos));
					if (pos == KeyStr.Length - 1)
					{
						this.IntNum = -1;
					}
					else
					{
						try
						{
							this.IntNum = Conversions.ToInteger(Strings.Trim(KeyStr.Substring(pos + 1, KeyStr.Length - (pos + 1))));
						}
						catch (System.Exception ex)
						{
							ProjectData.SetProjectError(ex);
							this.IntNum = -1;
							ProjectData.ClearProjectError();
						}
					}
				}
				else
				{
					this.IntNum = 0;
					NumStr = KeyStr;
				}
				this.Author_R = "";
				this.PointNum = 0;
				if (Operators.CompareString(NumStr, "", false) != 0)
				{
					int AuthPos = NumStr.LastIndexOfAny(new char[]
					{
						'0',
						'1',
						'2',
						'3',
						'4',
						'5',
						'6',
						'7',
						'8',
						'9'
					});
					if (AuthPos >= 0)
					{
						this.PointNum = Conversions.ToInteger(NumStr.Substring(0, AuthPos + 1));
					}
					else
					{
						this.PointNum = 0;
					}
					if (AuthPos < NumStr.Length - 1)
					{
						this.Author_R = Strings.Trim(NumStr.Substring(AuthPos + 1));
					}
				}
			}
		}
		public override string Id(int KeyNmb)
		{
			int num = KeyNmb;
			string result;
			if (num != 1)
			{
				if (num != 2)
				{
					result = "";
				}
				else
				{
					result = this.Nomer_ON;
				}
			}
			else
			{
				result = this.RouteId;
			}
			return result;
		}
		public static int Compare_RouteId_NomerON(Im_Route_Obj_Int_Ref x, Im_Route_Obj_Int_Ref y)
		{
			int num = string.Compare(x.RouteId, y.RouteId);
			if (num == 0)
			{
				num = string.Compare(x.Nomer_ON, y.Nomer_ON);
			}
			int result;
			if (num == 0)
			{
				result = 0;
			}
			else
			{
				if (num > 0)
				{
					result = 1;
				}
				else
				{
					result = -1;
				}
			}
			return result;
		}
		public static int Compare_RouteId_ObsPointNum_IntervalNum(Im_Route_Obj_Int_Ref x, Im_Route_Obj_Int_Ref y)
		{
			int num = checked(string.Compare(x.RouteId, y.RouteId));
			checked
			{
				if (num == 0)
				{
					num = x.PointNum - y.PointNum;
					if (num == 0)
					{
						num = x.IntNum - y.IntNum;
					}
				}
				int result;
				if (num == 0)
				{
					result = 0;
				}
				else
				{
					if (num > 0)
					{
						result = 1;
					}
					else
					{
						result = -1;
					}
				}
				return result;
			}
		}
	}
	internal class Im_Obrzt_Ref : Im_Ref
	{
		public string Nomer_ON;
		public string Nomer_OBR;
		public bool FlagNotInObs;
		public Im_Obrzt_Ref(int _jRow, string _Nomer_ON, string _Nomer_OBR) : base(_jRow)
		{
			this.Nomer_ON = Strings.Trim(_Nomer_ON);
			this.Nomer_OBR = Strings.Trim(_Nomer_OBR);
			this.FlagNotInObs = false;
		}
		public override string Id(int KeyNmb)
		{
			if (KeyNmb == 1)
			{
				return this.Nomer_ON;
			}
			if (KeyNmb == 2)
			{
				return this.Nomer_OBR;
			}
			return "";
		}
		public static int Compare_NomerON_NomerOBR(Im_Obrzt_Ref x, Im_Obrzt_Ref y)
		{
			int num = string.Compare(x.Nomer_ON, y.Nomer_ON);
			if (num == 0)
			{
				num = string.Compare(x.Nomer_OBR, y.Nomer_OBR);
			}
			return Math.Sign(num);
		}
	}
	internal class Im_Zaleg_Ref : Im_Ref
	{
		public string Nomer_ON;
		public Im_Zaleg_Ref(int _jRow, string _Nomer_ON) : base(_jRow)
		{
			this.Nomer_ON = Strings.Trim(_Nomer_ON);
		}
		public override string Id(int KeyNmb)
		{
			if (KeyNmb == 1)
			{
				return this.Nomer_ON;
			}
			return "";
		}
		public static int Compare_NomerON(Im_Zaleg_Ref x, Im_Zaleg_Ref y)
		{
			return Math.Sign(string.Compare(x.Nomer_ON, y.Nomer_ON));
		}
	}
	/// <summary>
	/// Ошибка чтения базы данных BPM: уровень, текст, поле, код строки (IdStr), таблица
	/// </summary>
	internal class MdbError
	{
		public enum ErrorLevel
		{
			FalalError,
			ServError,
			Warning
		}
		public MdbError.ErrorLevel Level;
		public string Message;
		public string FieldName;
		public string IdStr;
		public string TableName;
		public MdbError(MdbError.ErrorLevel _Level, string _Message, string _FieldName, string _IdStr, string _TableName)
		{
			this.Level = _Level;
			this.Message = _Message;
			this.FieldName = _FieldName;
			this.IdStr = _IdStr;
			this.TableName = _TableName;
		}
	}
}
