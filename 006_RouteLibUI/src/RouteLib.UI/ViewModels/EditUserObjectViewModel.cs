/*
 * Backs a dialog that creates or edits a user-drawn map object and stores it through the Entity
 * Framework context. One constructor wraps an existing object and can switch the dialog to
 * read-only. The other builds a new object from points, a geometry type and an author. Description
 * is buffered here and copied to the object only on save. Saving adds untracked objects, commits,
 * undoes the changes and shows a message on DbUpdateException, and then raises OnSelectObject.
 * Cancel raises OnRequestClose.
 */
using DotSpatial.Topology;
using FirstFloor.ModernUI.Presentation;
using FirstFloor.ModernUI.Windows.Controls;
using Sherpa.Data;
using Sherpa.Data.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Windows;
using System.Windows.Input;

namespace RouteLib.UI.ViewModels
{
    public class EditUserObjectViewModel : BaseViewModel
    {
        #region Private Members

        /// <summary>
        /// Working copy of the description. It reaches CurrentObject only in SaveObject.
        /// </summary>
        String desc;
        ICommand saveCommand;
        #endregion
        #region Properties
        UserObject CurrentObject { set; get; }
        #endregion

        #region Events
        public event EventHandler OnRequestClose;
        public event EventHandler<SelectUserObjectEventArgs> OnSelectObject;
        #endregion

        #region Methods
        /// <summary>
        /// With editable false, the close button is relabelled, Save is hidden and IsReadOnly is
        /// set. The description is seeded from the stored object.
        /// </summary>
        public EditUserObjectViewModel(RoutesContext dataContext,UserObject obj, bool editable)
            : base(dataContext, null, obj.Author)
        {
            CurrentObject = obj;
            if (!editable)
            {
                this.CloseButtonText = "Закрыть";
                this.SaveButtonVisibility = Visibility.Hidden;
            }
            this.IsReadOnly = !editable;

            desc = obj.Description;
            this.CancelCommand = new RelayCommand(this.CancelEdit, null);
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="EditUserObjectViewModel"/> class.
        /// </summary>
        public EditUserObjectViewModel(RoutesContext dataContext, Author author, IList<Coord> points, FeatureType geomType)
            : base(dataContext, null, author)
        {
            // A fresh Guid key is assigned right away. Created is stamped later, in SaveObject,
            // when the object is still detached.
            CurrentObject = new UserObject() { Id=Guid.NewGuid(), GeomType=geomType};
            CurrentObject.Points = points;
            // Uses the Author held by the base view model, not a separate copy.
            CurrentObject.Author = this.Author;
            this.CancelCommand = new RelayCommand(this.CancelEdit, null);
        }
        /// <summary>
        /// Gets or sets the description of the user object.
        /// </summary>
        public string Description
        {
            get { return desc; }
            set
            {
                if (desc != value)
                {
                    desc = value;
                    OnPropertyChanged("Description");
                }
            }
        }
        #endregion

        #region Commands

        /// <value>The cancel command.</value>
        public ICommand CancelCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Cancels the edit process.
        /// </summary>
        void CancelEdit(object param)
        {
            OnRequestClose(this, new EventArgs());
        }
        /// <summary>
        /// Gets the save command.
        /// </summary>
        /// <value>The save command.</value>
        public ICommand SaveCommand
        {
            // Created once and then reused. CanSave always allows the command to run.
            get { return saveCommand ?? (saveCommand = new RelayCommand((param) => this.SaveObject(), (param) => this.CanSave())); }
        }

        bool CanSave()
        {
            return true;
        }
        /// <summary>
        /// Saves the user object.
        /// </summary>
        void SaveObject()
        {
            //commit changes to the model
            CurrentObject.Author = this.Author;
            CurrentObject.Description = this.Description;
            //Add new object to the global collection
            if (Context.Entry(CurrentObject).State == EntityState.Detached)
            {
                CurrentObject.Created = DateTimeOffset.Now;
                Context.UserObjects.Add(CurrentObject);
            }

            //save model to database
            try
            {
                Context.SaveChanges();
            }
            catch (DbUpdateException ex)
            {
                // The context's pending changes are undone before the error is shown.
                Context.UndoChanges();
                ModernDialog.ShowMessage(ex.Message, "Ошибка", MessageBoxButton.OK);
            }
            // Raised after both a successful and a failed save, passing the current object.
            OnSelectObject(this, new SelectUserObjectEventArgs(CurrentObject));
            
        }


        #endregion


        /// <summary>
        /// Validation indexer that returns an empty message for every column, so no field reports
        /// an error.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                return string.Empty;
            }
        }
    }
}
