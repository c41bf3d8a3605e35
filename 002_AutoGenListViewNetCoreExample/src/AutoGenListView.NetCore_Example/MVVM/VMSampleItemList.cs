/*
 * Builds an observable collection of four fixed sample items, with Identity values 1 to 4, when
 * constructed.
 */
using System.Collections.ObjectModel;

namespace AuoGenListView_NetCore_Example.MVVM
{
    public class VMSampleItemList : ObservableCollection<VMSampleItem>
    {
        public VMSampleItemList()
        {
            // Each item is filled by an object initializer before anything subscribes to its
            // PropertyChanged. None of the setters therefore marks it modified, and every item
            // starts with IsModified false. Add raises the collection's change notification, which
            // has no listener yet during construction.
            Add(new VMSampleItem
            {
                Identity = 1, Ident2 = 12975,
                Name = "Stamos, John", Address = "123 Stamos Ave", Info = "Don't know anything",MoreInfo = "No more info"
            });
            Add(new VMSampleItem
            {
                Identity = 2, Ident2 = 10512,
                Name = "Cuoco, Kaley", Address = "20116 Any St", Info = "She's hot",MoreInfo = "Very little info"
            });
            Add(new VMSampleItem
            {
                Identity = 3, Ident2 = 13999,
                Name = "Cranium, Richard", Address = "1925 Purple Warhead Blvd", Info = "Think about it",MoreInfo = "Can be a bit of a prick"
            });
            Add(new VMSampleItem
            {
                Identity = 4, Ident2 = 11141,
                Name = "WithDiamonds, Lucy InDaSky", Address = "00-1/2 Back Alley Highway", Info = "Don't know anything here either" ,MoreInfo = "I musta been high"
            });
        }
    }
}
