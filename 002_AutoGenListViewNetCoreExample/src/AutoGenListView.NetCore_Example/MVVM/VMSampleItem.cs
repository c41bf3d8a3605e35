/*
 * Defines one sample record whose data properties are decorated with column attributes from
 * AutoGenListView.Attributes (ColVisible, ColWidth, ColSort, ColCellTemplate) and with
 * DisplayName. Every setter ignores an unchanged value and otherwise notifies through the
 * Notifiable base, so edits made while a handler is attached also set IsModified.
 */
using AutoGenListView.Attributes;

namespace AuoGenListView_NetCore_Example.MVVM
{
    public class VMSampleItem : Notifiable
    {
        public const string xaml = "123";
        
        private int ident;
        private int ident2;
        private string name;
        private string address;
        private string info;
        private string moreInfo;

        [ColVisible]
        public int Identity
        {
            get => ident;
            set
            {
                if (value != ident)
                {
                    ident = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// DisplayName supplies the text "2nd Identity" in place of the property name for anything
        /// that reads that attribute.
        /// </summary>
        [ColVisible]
        [System.ComponentModel.DisplayName("2nd Identity")]
        public int Ident2
        {
            get => ident2;
            set
            {
                if (value != ident2)
                {
                    ident2 = value;
                    NotifyPropertyChanged();
                }
            }
        }

        [ColVisible]
        [ColWidth(200)]
        public string Name
        {
            get => name;
            set
            {
                if (value != name)
                {
                    name = value;
                    NotifyPropertyChanged();
                }
            }
        }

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
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Info carries the most attributes. ColCellTemplate takes its settings as positional
        /// strings, with the last one passed as null.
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
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// MoreInfo carries none of the Col attributes, unlike the other data properties, though it
        /// notifies the same way.
        /// </summary>
        public string MoreInfo
        {
            get => moreInfo;
            set
            {
                if (value != moreInfo)
                {
                    moreInfo = value;
                    NotifyPropertyChanged();
                }
            }
        }
    }
}
