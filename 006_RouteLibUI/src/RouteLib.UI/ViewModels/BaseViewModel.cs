/*
 * Shared base for view models that edit routes, sections and wells: it holds the data context, the
 * edited route and its author, and lists the authors to choose from. The parameterised constructor
 * takes the author from the route when there is one, otherwise from the argument, and allows
 * changing the author only for a new route. The authors list is filled from the context, sorted by
 * name, before the change handler is attached, so only authors added later are pushed into the
 * context. A placeholder entry is appended last. Messages go through an assignable interface, with
 * built-in dialogs as the fallback, and validation relies on subclasses overriding the error
 * indexer.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Collections.ObjectModel;
using Sherpa.Data;
using Sherpa.Data.Models;
using FirstFloor.ModernUI.Windows.Controls; 
using System.Windows;
using FirstFloor.ModernUI.Presentation;
using RouteLib.UI.Dialogs;


namespace RouteLib.UI.ViewModels
{
    /// <summary>
    /// Базовая модель отображения для редактирования маршрутов, участков и скважин <seealso cref="System.ComponentModel.IDataErrorInfo"/>
    /// </summary>
    public class BaseViewModel : NotifyPropertyChanged, System.ComponentModel.IDataErrorInfo
    {
        protected const String errMessage = "Внесите исправления и повторите действие.";

        #region Private Members

        Sherpa.Data.RoutesContext context;
        Sherpa.Data.Models.Author author;
        Sherpa.Data.Models.Route route;
        Boolean isAuthorEnabled;

        #endregion

        #region Propertires
        public RoutesContext Context
        {
            get { return context; }
            set { context = value; }
        }
        public Route Route
        {
            get { return route; }
            set { route = value; }
        }
        public string CloseButtonText { get; set; }
        public string SaveButtonText { get; set; }
        public Visibility SaveButtonVisibility { get; set; }        
        public bool IsReadOnly { get; set; }
        public bool IsEnabled { get { return !IsReadOnly; } }

        public ObservableCollection<Author> Authors
        {
            get;
            set;
        }

        public virtual bool IsAuthorEnabled
        {
                get
            {
                // Author selection needs both the flag and editability: for example, a new route
                // opened in read-only mode yields false.
                return isAuthorEnabled && IsEnabled;
            }
            set
            {
                isAuthorEnabled = value;
                OnPropertyChanged("IsAuthorEnabled");
            }
        }

        public virtual Author Author
        {
            get { return author; }
            set
            {
                // This compares references, so assigning the same instance again raises no
                // notification.
                if (author != value)
                {
                    author = value;
                    OnPropertyChanged("Author");
                }
            }
        }


        #endregion

        #region Methods

        public BaseViewModel()
        {
            this.CloseButtonText = "Отмена";
            this.SaveButtonText = "Сохранить";
            this.IsReadOnly = false;
            this.SaveButtonVisibility = Visibility.Visible;
        }
        public BaseViewModel(RoutesContext dataContext, Route route, Author author)
            : this()
        {
            context = dataContext;
            this.route = route;
            if (route == null)
            {
                this.author = author;
            }
            else
            {
                // An existing route's author takes precedence over the author argument.
                this.author = route.Author;

            }
            this.IsAuthorEnabled = route == null;
            Authors = new ObservableCollection<Author>(dataContext.Authors.OrderBy(p => p.Name));
            // Subscribing after the initial fill keeps the loaded authors from being added to the
            // context a second time.
            Authors.CollectionChanged += Authors_CollectionChanged;
            // This add does fire the handler, but the handler skips the placeholder, so it never
            // reaches the context.
            Authors.Add(new NewAuthor());
        }


        #endregion
        void Authors_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only additions are mirrored into the context; removals and replacements leave it
            // unchanged.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (!(item is NewAuthor))
                        Context.Authors.Add(item as Author);
                }
            }
        }

        public IMessageInterface MessagingInterface { get; set; }

        protected MessageBoxResult ShowMessage(string text, string title, MessageBoxButton button, Window owner = null)
        {
            if (MessagingInterface != null)
                return MessagingInterface.ShowMessage(text, title, button, owner);
            else
                return ModernDialog.ShowMessage(text, title, button, owner);

        }

        protected void ShowAutoClosingMessage(string text, string caption,int timeout)
        {
            if (MessagingInterface != null)
            {
                MessagingInterface.ShowAutoClosingMessage(text, caption, timeout);
                return;
            }
            AutoClosingMessageBox.Show(text, caption, timeout);
           
        }


        #region IDataErrorInfo Members

        public virtual string Error
        {
            // The whole-object error reads the indexer with a null column name, which subclasses
            // override; the base indexer always returns an empty string, so IsValid is true here.
            get { return this[null]; }
        }

        public virtual string this[string columnName]
        {
            get { return string.Empty; }
            
        }
        public bool IsFormValid
        {
            get;
            set;
        }

        public virtual bool IsValid
        {
            get { return String.IsNullOrEmpty(Error); }
        }
        public virtual bool HasErrors
        {
            get;
            set;
        }
        #endregion


    }
}
