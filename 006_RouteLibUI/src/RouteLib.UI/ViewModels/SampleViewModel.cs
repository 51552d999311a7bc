/*
 * Shows or edits one sample for binding. Its number, descriptions and Privyzka are copied from the
 * entity at construction, and nothing is written back to the entity here. Each property raises
 * change notification only when the value really changes. Sample types appear as a selection list.
 * In read-only mode the list holds just the sample's own types, all selected. In edit mode it
 * holds every type in the context's local cache, with the sample's types pre-selected. The indexer
 * supplies the validation message for the sample number.
 */
using Sherpa.Data;
using Sherpa.Data.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Text;
using System.Windows;

namespace RouteLib.UI.ViewModels
{
    public class SampleViewModel:BaseViewModel,  IDataErrorInfo
    {
        public SampleViewModel()
        { }

        /// <summary>
        /// IntervalFrom, IntervalTo and IsSampleNumEnabled are not copied from obj, so they start
        /// as null, null and false. The implicit parameterless base constructor runs here.
        /// </summary>
        public SampleViewModel(RoutesContext dataContex, Sample obj, bool editable)
        {
            this.IsReadOnly = !editable;
            // The backing fields are set directly, so no PropertyChanged events fire while the
            // object is being built.
            this.sampleNum = obj.SampleNum;
            this.fieldDesc = obj.FieldDesc;
            this.privyzka = obj.Privyzka;
            this.petrogDesc = obj.PetrogDesc;

            // коллекция типов образца
            if (!editable)
            {
                SampleTypes = new SelectionList<SampleType>(obj.SampleTypes);
                SampleTypes.ForEach(x => x.IsSelected = true);
            }
            else
            {
                // Local holds only the types the context has already loaded or added, so any type
                // not yet loaded will be missing from the edit list.
                SampleTypes = new SelectionList<SampleType>(dataContex.SampleTypes.Local);
                foreach (SampleType item in obj.SampleTypes)
                {
                    // Types are matched by Id, so the match holds even when the sample's objects
                    // are not the same instances as the cached ones. A type missing from the local
                    // list is skipped without error.
                    SelectionItem<SampleType> st = this.SampleTypes.Find(x => x.Element.Id == item.Id);
                    if (st != null) st.IsSelected = true;
                }
            }
        }

        #region public properties
        public string FieldDesc
        {
            get { return fieldDesc; }
            set
            {
                if (fieldDesc != value)
                {
                    fieldDesc = value;
                    OnPropertyChanged("FieldDesc");
                }
            }
        }

        public string Privyzka
        {
            get { return privyzka; }
            set
            {
                if (privyzka != value)
                {
                    privyzka = value;
                    OnPropertyChanged("Privyzka");
                }
            }
        }

        public string PetrogDesc
        {
            get { return petrogDesc; }
            set
            {
                if (petrogDesc != value)
                {
                    petrogDesc = value;
                    OnPropertyChanged("PetrogDesc");
                }
            }
        }

        public string SampleNum
        { 
            get { return sampleNum; }
            set
            {
                if (sampleNum != value)
                {
                    sampleNum = value;
                    OnPropertyChanged("SampleNum");
                }
            }
        }
        public bool IsSampleNumEnabled
        {
            get { return isSampleNumEnabled; }
            set
            {
                if (isSampleNumEnabled != value)
                {
                    isSampleNumEnabled = value;
                    this.OnPropertyChanged("IsSampleNumEnabled");
                }
            }

        }
        public int? IntervalFrom
        {
            get { return intervalFrom; }
            set
            {
                if (intervalFrom != value)
                {
                    intervalFrom = value;
                    this.OnPropertyChanged("IntervalFrom");
                }
            }

        }
        public int? IntervalTo
        {
            get { return intervalTo; }
            set
            {
                if (intervalTo != value)
                {
                    intervalTo = value;
                    this.OnPropertyChanged("IntervalTo");
                }
            }

        }
        public SelectionList<SampleType> SampleTypes { get; set; }
        #endregion // public properties

        #region IDataErrorInfo Members

        /// <summary>
        /// Binding calls this with a single property name, or with a null or empty name for the
        /// whole object, in which case every rule runs. Only SampleNum is checked, and a null,
        /// empty or whitespace number yields a message. Each message ends in a newline that is
        /// trimmed at the end, so several messages are joined by newlines and a single one has
        /// none. A null result means the value is valid.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                StringBuilder errorMessages = new StringBuilder();

                if ((String.IsNullOrEmpty(columnName)) ||
                    (columnName == "SampleNum"))
                {
                    if (string.IsNullOrWhiteSpace(SampleNum))
                    {
                        errorMessages.Append("Укажите номер пробы\n");
                    }
                }

                if (errorMessages.Length > 0)
                    return errorMessages.Remove(errorMessages.Length - 1, 1).ToString();
                else
                    return null; ;
            }
        }
        #endregion // IDataErrorInfo Members

        #region private fields
        string sampleNum;
        string fieldDesc;
        string petrogDesc;
        string privyzka;
        bool isSampleNumEnabled;
        int? intervalFrom;
        int? intervalTo;

        #endregion // private fields
    }
}
