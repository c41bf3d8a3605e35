using System;

namespace AutoGenListView.Attributes
{
    /// <summary>
    /// The width of the property's column
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColWidthAttribute : Attribute
    {
        public double Width { get; }

        /// <summary>
        /// Without this attribute the column keeps the GridView default width.
        /// </summary>
        public ColWidthAttribute(double width)
        {
            Width = width;
        }
    }
}
