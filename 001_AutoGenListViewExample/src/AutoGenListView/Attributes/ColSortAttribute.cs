using System;

namespace AutoGenListView.Attributes
{
    /// <summary>
    /// Whether a click on the property's column header sorts the list
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColSortAttribute : Attribute
    {
        public bool Sort { get; }

        /// <summary>
        /// Sorting is blocked only when Sort is false; a property without this attribute is
        /// sortable.
        /// </summary>
        public ColSortAttribute(bool sort)
        {
            Sort = sort;
        }
    }
}
