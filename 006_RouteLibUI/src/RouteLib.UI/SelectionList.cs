/*
 * Wraps elements with a selected flag for data binding. SelectionItem raises PropertyChanged only
 * when IsSelected really changes. SelectionList subscribes to each item it creates through AddItem
 * or its constructor and keeps a running SelectionCount, which it announces in turn. Items added
 * or removed through the inherited List methods are not subscribed, so the count ignores them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace RouteLib.UI
{
    public class SelectionItem<T> : System.ComponentModel.INotifyPropertyChanged
    {
        public SelectionItem(T element, bool isSelected)
        {
            this.Element = element;
            this.IsSelected = isSelected;
        }

        public SelectionItem(T element)
            : this(element, false)
        {
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // Returning early on an unchanged value keeps the list's counter right: setting
                // true twice counts once.
                if (this._isSelected == value)
                {
                    return;
                }
                this._isSelected = value;
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("IsSelected"));
                }
            }
        }

        public T Element { get; set; }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }


    public class SelectionList<T> : List<SelectionItem<T>>,
        System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Count of selected items among subscribed ones, e.g. selecting three and then clearing
        /// one leaves 2.
        /// </summary>
        private int _selectionCount;

        public SelectionList()
        {
        }

        public SelectionList(IEnumerable<T> elements)
        {
            foreach (var element in elements)
            {
                this.AddItem(element);
            }
        }

        public void AddItem(T element)
        {
            // New items always start unselected, so SelectionCount starts at 0 and matches.
            var si = new SelectionItem<T>(element);
            // This subscription is the only thing that keeps SelectionCount in step with the
            // items.
            si.PropertyChanged += this.item_PropertyChanged;
            this.Add(si);
        }

        public IEnumerable<T> GetSelection()
        {
            // Deferred LINQ query: it reflects the selection at the time it is enumerated, not
            // when it was called.
            return this.Where(e => e.IsSelected).Select( e => e.Element);
        }

        /// <summary>
        /// The projection receives the whole SelectionItem, not just its Element.
        /// </summary>
        public IEnumerable<U> GetSelection<U>(Func<SelectionItem<T>, U> expression)
        {
            return this.Where(e => e.IsSelected).Select(expression);
        }

        private void item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var item = sender as SelectionItem<T>;
            // Only IsSelected changes affect the count; other property names are ignored.
            if (item != null && e.PropertyName == "IsSelected")
            {
                if (item.IsSelected)
                {
                    this.SelectionCount += 1;
                }
                else
                {
                    this.SelectionCount -= 1;
                }
            }
        }
        public int SelectionCount
        {
            get { return this._selectionCount; }
            // Private, so only item notifications change the count; it notifies even when the
            // value is the same.
            private set
            {
                this._selectionCount = value;
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("SelectionCount"));
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
