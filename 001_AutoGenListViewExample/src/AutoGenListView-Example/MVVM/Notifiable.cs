/*
 * Base view-model that raises property-change notifications, answers WPF validation queries and
 * holds a set of state flags. Each flag setter notifies only when the value really changes. While
 * anything is subscribed, each notification also sets IsModified, except for changes to
 * IsModified, IsSelected or IsExpanded. Derived classes call NotifyPropertyChanged from their own
 * setters and can override Validate to report errors through the IDataErrorInfo indexer. Changes
 * made before any listener subscribes, such as in the constructor, leave IsModified false.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace AuoGenListView_Example.MVVM
{
    public class Notifiable : INotifyPropertyChanged, IDataErrorInfo
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged and then marks the object modified. Both steps are skipped when
        /// nobody is subscribed. CallerMemberName fills in the name when it is called from a setter
        /// with no argument.
        /// </summary>
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));

                // Setting IsModified here re-enters this method with IsModified's name, which is
                // excluded, so the chain stops after one extra event. For example, setting
                // IsVisible to false on a bound item raises IsVisible, then IsModified becomes
                // true and raises IsModified once.
                if (propertyName != nameof(IsModified) && propertyName != nameof(IsSelected) && propertyName != nameof(IsExpanded))
                    IsModified = true;
            }
        }

        public string Error => "Error";

        /// <summary>
        /// WPF queries this indexer per bound property name, and an empty string means the property
        /// has no error.
        /// </summary>
        public string this[string columnName] => Validate(columnName);

        /// <summary>
        /// Override this and return a message for a given property name to flag that property as
        /// invalid. The base version reports no errors.
        /// </summary>
        protected virtual string Validate(string propertyName)
        {
            return string.Empty;
        }

        protected bool isModified;
        public virtual bool IsModified
        {
            get => isModified;
            set
            {
                if (isModified != value)
                {
                    isModified = value;
                    NotifyPropertyChanged(nameof(IsModified));
                }
            }
        }

        protected bool isSelected;
        public virtual bool IsSelected
        {
            get => isSelected;
            set
            {
                if (isSelected != value)
                {
                    isSelected = value;
                    NotifyPropertyChanged(nameof(IsSelected));
                }
            }
        }

        protected bool isExpanded;
        public virtual bool IsExpanded
        {
            get => isExpanded;
            set
            {
                if (isExpanded != value)
                {
                    isExpanded = value;
                    NotifyPropertyChanged(nameof(IsExpanded));
                }
            }
        }

        protected bool isVisible;
        public virtual bool IsVisible
        {
            get => isVisible;
            set
            {
                if (isVisible != value)
                {
                    isVisible = value;
                    NotifyPropertyChanged(nameof(IsVisible));
                }
            }
        }

        protected bool isEnabled;
        public virtual bool IsEnabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled != value)
                {
                    isEnabled = value;
                    NotifyPropertyChanged(nameof(IsEnabled));
                }
            }
        }

        protected bool isNew;
        public virtual bool IsNew
        {
            get => isNew;
            set
            {
                if (isNew != value)
                {
                    isNew = value;
                    NotifyPropertyChanged(nameof(IsNew));
                }
            }
        }

        protected bool isClone;
        public virtual bool IsClone
        {
            get => isClone;
            set
            {
                if (isClone != value)
                {
                    isClone = value;
                    NotifyPropertyChanged(nameof(IsClone));
                }
            }
        }

        protected bool isDeleted;
        public virtual bool IsDeleted
        {
            get => isDeleted;
            set
            {
                if (isDeleted != value)
                {
                    isDeleted = value;
                    NotifyPropertyChanged(nameof(IsDeleted));
                }
            }
        }

        protected bool isValid;
        public virtual bool IsValid
        {
            get => isValid;
            set
            {
                if (isValid != value)
                {
                    isValid = value;
                    NotifyPropertyChanged(nameof(IsValid));
                }
            }
        }

        /// <summary>
        /// Defaults an item to visible, enabled, unmodified and valid. isValid is set through the
        /// field, so it raises no notification of its own. No handler can be attached yet, so these
        /// assignments never set IsModified.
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
