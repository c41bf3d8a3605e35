/*
 * Provides a base for view-model objects. It raises property-change notifications, answers
 * per-property validation through an overridable hook, and keeps a set of state flags. Each flag
 * setter acts only when the value really changes, and then calls NotifyPropertyChanged. That
 * method also tracks modification: a change to any property other than IsModified, IsSelected or
 * IsExpanded sets IsModified to true. Tracking runs only while a PropertyChanged handler is
 * attached. Values assigned before anything subscribes, such as in a constructor or object
 * initializer, therefore leave the object unmodified.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace AuoGenListView_NetCore_Example.MVVM
{
    public class Notifiable : INotifyPropertyChanged, IDataErrorInfo
    {
        protected bool isModified;
        protected bool isSelected;
        protected bool isVisible;
        protected bool isEnabled;
        protected bool isExpanded;
        protected bool isNew;
        protected bool isClone;
        protected bool isDeleted;
        protected bool isValid;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscriber, the method returns without raising anything or touching IsModified.
        /// Example: setting a derived Name property raises PropertyChanged for Name and then sets
        /// IsModified, which raises PropertyChanged for IsModified. That name is excluded, so the
        /// chain stops there instead of recursing.
        /// </summary>
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                if (propertyName != nameof(IsModified) && propertyName != nameof(IsSelected) && propertyName != nameof(IsExpanded))
                    IsModified = true;
            }
        }

        public string Error => "Error";

        /// <summary>
        /// Data binding queries this indexer per property name. An empty string means no error,
        /// which is what the default Validate returns, so subclasses override Validate to report
        /// messages.
        /// </summary>
        public string this[string columnName] => Validate(columnName);

        protected virtual string Validate(string propertyName)
        {
            return string.Empty;
        }

        /// <summary>
        /// IsModified is excluded from the auto-modify rule in NotifyPropertyChanged, so setting it
        /// back to false clears the state without it being set to true again straight away.
        /// </summary>
        public virtual bool IsModified
        {
            get => isModified;
            set
            {
                if (isModified != value)
                {
                    isModified = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public virtual bool IsSelected
        {
            get => isSelected;
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public virtual bool IsExpanded
        {
            get => isExpanded;
            set
            {
                if (isExpanded != value)
                {
                    isExpanded = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public virtual bool IsVisible
        {
            get => isVisible;
            set
            {
                if (value != isVisible)
                {
                    isVisible = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public virtual bool IsEnabled
        {
            get => isEnabled;
            set
            {
                if (value != isEnabled)
                {
                    isEnabled = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public virtual bool IsNew
        {
            get => isNew;
            set
            {
                if (value != isNew)
                {
                    isNew = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public virtual bool IsClone
        {
            get => isClone;
            set
            {
                if (value != isClone)
                {
                    isClone = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public virtual bool IsDeleted
        {
            get => isDeleted;
            set
            {
                if (value != isDeleted)
                {
                    isDeleted = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public virtual bool IsValid
        {
            get => isValid;
            set
            {
                if (value != isValid)
                {
                    isValid = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The constructor runs before any handler can subscribe, so these assignments raise
        /// nothing and IsModified stays false. IsVisible and IsEnabled start true, and the valid
        /// flag is set through its field.
        /// </summary>
        public Notifiable(bool isNew = false)
        {
            IsNew = isNew;
            IsModified = false;
            IsVisible = true;
            IsEnabled = true;
            isValid = true;
            IsClone = false;
            IsDeleted = false;
        }
    }
}
