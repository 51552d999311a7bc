using System;
using System.Data;

namespace MdbExporter
{
    /// <summary>
    /// Типизированный набор данных базы данных программы BPM (DB_BPM_151.mdb): таблицы, которые заполняет
    /// BpmObjectWriter и создаёт MdbWriter.CreateMdb. Типы полей - те, что проверяет при импорте ReadMDB.
    /// </summary>
    public class BPM151short : DataSet
    {
        public TBL_MARSHRUTDataTable TBL_MARSHRUT { get; } = new TBL_MARSHRUTDataTable();
        public TBL_OBJECT_NDataTable TBL_OBJECT_N { get; } = new TBL_OBJECT_NDataTable();
        public TBL_ZalegDataTable TBL_Zaleg { get; } = new TBL_ZalegDataTable();
        public TBL_OPROB_OBRZTDataTable TBL_OPROB_OBRZT { get; } = new TBL_OPROB_OBRZTDataTable();

        public BPM151short()
        {
            DataSetName = "BPM151short";
            Tables.AddRange(new DataTable[] { TBL_MARSHRUT, TBL_OBJECT_N, TBL_Zaleg, TBL_OPROB_OBRZT });
        }

        public abstract class BpmDataTable : DataTable
        {
            protected BpmDataTable(string tableName) : base(tableName) { }

            // строка: maxLength < 0 - поле MEMO; логическое поле - по умолчанию false (поле Да/Нет в Access)
            protected DataColumn Add(string name, Type type, int maxLength = 255)
            {
                var column = Columns.Add(name, type);
                if (type == typeof(string))
                    column.MaxLength = maxLength;
                if (type == typeof(bool))
                    column.DefaultValue = false;
                return column;
            }
        }

        public class TBL_MARSHRUTDataTable : BpmDataTable
        {
            public TBL_MARSHRUTDataTable() : base("TBL_MARSHRUT")
            {
                PrimaryKey = new[] { Add("Code_M", typeof(string), 50) };
                Add("Marshrut", typeof(int));
                Add("Geolog", typeof(string));
                Add("Data", typeof(string), 50);
                Add("List", typeof(string));
                Add("Uchastok", typeof(string));
                Add("Tsel_M", typeof(string), -1);
                Add("Vyvod", typeof(string), -1);
                Add("Vid_M", typeof(string));
            }

            public TBL_MARSHRUTRow NewTBL_MARSHRUTRow() => (TBL_MARSHRUTRow)NewRow();
            public void AddTBL_MARSHRUTRow(TBL_MARSHRUTRow row) => Rows.Add(row);
            public TBL_MARSHRUTRow FindByCode_M(string Code_M) => (TBL_MARSHRUTRow)Rows.Find(Code_M);
            protected override Type GetRowType() => typeof(TBL_MARSHRUTRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TBL_MARSHRUTRow(builder);
        }

        public class TBL_OBJECT_NDataTable : BpmDataTable
        {
            public DataColumn Privyzka_TNColumn { get; }
            public DataColumn Opisanie_ONColumn { get; }

            public TBL_OBJECT_NDataTable() : base("TBL_OBJECT_N")
            {
                PrimaryKey = new[] { Add("Nomer_ON", typeof(string), 50) };
                Add("Geolog", typeof(string));
                Add("Marshrut", typeof(int));
                Add("Code_M", typeof(string), 50);
                Add("Data", typeof(string), 50);
                Add("Type_ON", typeof(string));
                Add("Type_TN", typeof(string));
                Privyzka_TNColumn = Add("Privyzka_TN", typeof(string));
                Opisanie_ONColumn = Add("Opisanie_ON", typeof(string), -1);
                for (int i = 1; i <= 10; i++)
                    Add("Foto" + i.ToString(), typeof(string));
            }

            public TBL_OBJECT_NRow NewTBL_OBJECT_NRow() => (TBL_OBJECT_NRow)NewRow();
            public void AddTBL_OBJECT_NRow(TBL_OBJECT_NRow row) => Rows.Add(row);
            public TBL_OBJECT_NRow FindByNomer_ON(string Nomer_ON) => (TBL_OBJECT_NRow)Rows.Find(Nomer_ON);
            protected override Type GetRowType() => typeof(TBL_OBJECT_NRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TBL_OBJECT_NRow(builder);
        }

        public class TBL_ZalegDataTable : BpmDataTable
        {
            public DataColumn PrivyzkaColumn { get; }

            public TBL_ZalegDataTable() : base("TBL_Zaleg")
            {
                PrimaryKey = new[] { Add("Nomer_Zlg", typeof(string), 50) };
                Add("Nomer_ON", typeof(string), 50);
                PrivyzkaColumn = Add("Privyzka", typeof(string));
                Add("Type", typeof(string));
                Add("Az_Pad", typeof(int));
                Add("Ug_Pad", typeof(int));
            }

            public TBL_ZalegRow NewTBL_ZalegRow() => (TBL_ZalegRow)NewRow();
            public void AddTBL_ZalegRow(TBL_ZalegRow row) => Rows.Add(row);
            public TBL_ZalegRow FindByNomer_Zlg(string Nomer_Zlg) => (TBL_ZalegRow)Rows.Find(Nomer_Zlg);
            protected override Type GetRowType() => typeof(TBL_ZalegRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TBL_ZalegRow(builder);
        }

        public class TBL_OPROB_OBRZTDataTable : BpmDataTable
        {
            public DataColumn Opr_poleColumn { get; }
            public DataColumn Opr_petrColumn { get; }
            public DataColumn PrivyzkaColumn { get; }

            public TBL_OPROB_OBRZTDataTable() : base("TBL_OPROB_OBRZT")
            {
                PrimaryKey = new[] { Add("Nomer_OBR", typeof(string), 50) };
                Add("Nomer_ON", typeof(string), 50);
                Opr_poleColumn = Add("Opr_pole", typeof(string));
                Opr_petrColumn = Add("Opr_petr", typeof(string));
                PrivyzkaColumn = Add("Privyzka", typeof(string));
                foreach (var name in new[] { "Obrazets", "Shtuf", "Shlif", "Anshlif", "Skolok", "Protoloch", "Abs_vozr", "Paleo_makro", "Paleo_mikro", "Paleo_spora", "Paleo_konodont" })
                    Add(name, typeof(bool));
            }

            public TBL_OPROB_OBRZTRow NewTBL_OPROB_OBRZTRow() => (TBL_OPROB_OBRZTRow)NewRow();
            public void AddTBL_OPROB_OBRZTRow(TBL_OPROB_OBRZTRow row) => Rows.Add(row);
            public TBL_OPROB_OBRZTRow FindByNomer_OBR(string Nomer_OBR) => (TBL_OPROB_OBRZTRow)Rows.Find(Nomer_OBR);
            protected override Type GetRowType() => typeof(TBL_OPROB_OBRZTRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TBL_OPROB_OBRZTRow(builder);
        }

        public class TBL_MARSHRUTRow : DataRow
        {
            internal TBL_MARSHRUTRow(DataRowBuilder builder) : base(builder) { }
            public string Code_M { set => this["Code_M"] = value; }
            public int Marshrut { set => this["Marshrut"] = value; }
            public string Geolog { set => this["Geolog"] = value; }
            public string Data { set => this["Data"] = value; }
            public string List { set => this["List"] = value; }
            public string Uchastok { set => this["Uchastok"] = value; }
            public string Tsel_M { set => this["Tsel_M"] = value; }
            public string Vyvod { set => this["Vyvod"] = value; }
            public string Vid_M { set => this["Vid_M"] = value; }
        }

        public class TBL_OBJECT_NRow : DataRow
        {
            internal TBL_OBJECT_NRow(DataRowBuilder builder) : base(builder) { }
            public string Nomer_ON { set => this["Nomer_ON"] = value; }
            public string Geolog { set => this["Geolog"] = value; }
            public int Marshrut { set => this["Marshrut"] = value; }
            public string Code_M { set => this["Code_M"] = value; }
            public string Data { set => this["Data"] = value; }
            public string Type_ON { set => this["Type_ON"] = value; }
            public string Type_TN { set => this["Type_TN"] = value; }
            public string Privyzka_TN { set => this["Privyzka_TN"] = value; }
            public string Opisanie_ON { set => this["Opisanie_ON"] = value; }
        }

        public class TBL_ZalegRow : DataRow
        {
            internal TBL_ZalegRow(DataRowBuilder builder) : base(builder) { }
            public string Nomer_Zlg { set => this["Nomer_Zlg"] = value; }
            public string Nomer_ON { set => this["Nomer_ON"] = value; }
            public string Privyzka { set => this["Privyzka"] = value; }
            public string Type { set => this["Type"] = value; }
            public int Az_Pad { set => this["Az_Pad"] = value; }
            public int Ug_Pad { set => this["Ug_Pad"] = value; }
        }

        public class TBL_OPROB_OBRZTRow : DataRow
        {
            internal TBL_OPROB_OBRZTRow(DataRowBuilder builder) : base(builder) { }
            public string Nomer_OBR { set => this["Nomer_OBR"] = value; }
            public string Nomer_ON { set => this["Nomer_ON"] = value; }
            public string Opr_pole { set => this["Opr_pole"] = value; }
            public string Opr_petr { set => this["Opr_petr"] = value; }
            public string Privyzka { set => this["Privyzka"] = value; }
        }
    }
}
