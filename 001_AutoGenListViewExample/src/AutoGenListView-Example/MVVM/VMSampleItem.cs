/*
 * Row view-model for the sample list. Its five data properties use change-checked setters that
 * notify through Notifiable, so any real change to a bound item also sets its IsModified.
 * Attributes from AutoGenListView.Attributes and DisplayName annotate the properties, and MoreInfo
 * carries none of them.
 */
using AutoGenListView.Attributes;
using System.ComponentModel;

namespace AuoGenListView_Example.MVVM
{
    public class VMSampleItem : Notifiable
    {
        private int ident;
        [ColVisible]
        public int Identity
        {
            get => ident;
            set
            {
                // Equal values return early, so assigning the same number again raises nothing and
                // leaves IsModified unchanged.
                if(value != ident)
                { 
                    ident = value;
                    NotifyPropertyChanged(nameof(Identity));
                }
            }
        }

        private int ident2;

        /// <summary>
        /// DisplayName supplies the label "2nd Identity" in place of the property name Ident2.
        /// </summary>
        [ColVisible]
        [DisplayName("2nd Identity")]
        public int Ident2
        {
            get => ident2;
            set
            {
                if (value != ident2)
                {
                    ident2 = value;
                    NotifyPropertyChanged(nameof(Ident2));
                }
            }
        }

        private string name;
        [ColVisible]
        [ColWidth(200)]
        public string Name
        {
            get => name;
            set
            {
                // String inequality compares by value, so assigning an equal but distinct string
                // instance does not notify.
                if (value != name)
                {
                    name = value;
                    NotifyPropertyChanged(nameof(Name));
                }
            }
        }

        private string address;
        [ColVisible]
        [ColWidth(200)]
        public string Address
        {
            get => address;
            set
            {
                if (value != address)
                {
                    address = value;
                    NotifyPropertyChanged(nameof(Address));
                }
            }
        }

        private string info;

        public const string xaml = @"123";

        /// <summary>
        /// The ColCellTemplate arguments are all passed positionally as strings, and the last one
        /// is null.
        /// </summary>
        [ColVisible]
        [ColSort(false)]
        [ColWidth(325)]
        [ColCellTemplate("Consolas", "18", "Italic", "Black", "Red", "Yellow", "Right", null)]
        public string Info
        {
            get => info;
            set
            {
                if (value != info)
                {
                    info = value;
                    NotifyPropertyChanged(nameof(Info));
                }
            }
        }

        /// <summary>
        /// Unlike Identity, Ident2, Name, Address and Info, this property has no ColVisible or
        /// other attribute.
        /// </summary>
        public string MoreInfo
        {
            get => moreInfo;
            set
            {
                if (value != moreInfo)
                {
                    moreInfo = value;
                    NotifyPropertyChanged(nameof(MoreInfo));
                }
            }
        }
        string moreInfo;

        /// <summary>
        /// Passing false makes IsNew start false for every item built this way.
        /// </summary>
        public VMSampleItem() : base(false)
        {

        }
    }
}
