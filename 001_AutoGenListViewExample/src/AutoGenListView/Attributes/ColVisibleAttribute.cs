using System;

namespace AutoGenListView.Attributes
{
    /// <summary>
    /// Gives the property a column in an AutomaticListView
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColVisibleAttribute : Attribute
    {
    }
}
