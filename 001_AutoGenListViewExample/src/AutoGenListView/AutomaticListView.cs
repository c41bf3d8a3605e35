/*
 * Each time ItemsSource changes, the control rebuilds its columns and a map from each column to
 * its property. It does this by reflecting over the item type the source enumerates.
 * ProcessSortRequest later uses that map to find the property behind a clicked header and keeps
 * one sort on it.
 */
using AutoGenListView.Attributes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace AutoGenListView
{
    /// <summary>
    /// A ListView that builds its GridView columns from the attributes on the properties of its item type,
    /// and sorts by a column when asked from its header's click
    /// </summary>
    public class AutomaticListView : ListView
    {
        /// <summary>
        /// Filled and cleared only in OnItemsSourceChanged; ProcessSortRequest relies on it to map
        /// a header back to a property.
        /// </summary>
        private readonly Dictionary<GridViewColumn, PropertyInfo> columnProperties = new Dictionary<GridViewColumn, PropertyInfo>();

        public AutomaticListView()
        {
            // Stretching item content lets a cell template's HorizontalAlignment act across the
            // column's width rather than the text's own width.
            Style itemStyle = new Style(typeof(ListViewItem));
            itemStyle.Setters.Add(new Setter(HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch));
            ItemContainerStyle = itemStyle;
        }

        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);

            // The item type is the type argument of the first IEnumerable<T> interface found, so a
            // List<Person> gives Person. A null or non-generic source yields no type, and the
            // previous columns then stay.
            Type itemType = newValue?.GetType().GetInterfaces()
                .FirstOrDefault(x => x.IsGenericType && x.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                ?.GetGenericArguments()[0];
            if (itemType == null)
                return;

            columnProperties.Clear();
            GridView gridView = new GridView();
            // Only properties marked ColVisible become columns, in the order reflection returns
            // them.
            foreach (PropertyInfo property in itemType.GetProperties().Where(x => x.GetCustomAttribute<ColVisibleAttribute>() != null))
            {
                GridViewColumn column = new GridViewColumn
                {
                    Header = property.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName ?? property.Name
                };

                ColWidthAttribute width = property.GetCustomAttribute<ColWidthAttribute>();
                if (width != null)
                    column.Width = width.Width;

                ColCellTemplateAttribute cell = property.GetCustomAttribute<ColCellTemplateAttribute>();
                // GridView ignores CellTemplate when DisplayMemberBinding is set, so each column
                // gets exactly one of them.
                if (cell != null)
                    column.CellTemplate = CreateCellTemplate(property.Name, cell);
                else
                    column.DisplayMemberBinding = new Binding(property.Name);

                columnProperties.Add(column, property);
                gridView.Columns.Add(column);
            }
            View = gridView;
        }

        public void ProcessSortRequest(RoutedEventArgs e)
        {
            // Only clicks from headers of columns built here are handled. A property without
            // ColSort still sorts, since only an explicit false blocks it.
            GridViewColumn column = (e.OriginalSource as GridViewColumnHeader)?.Column;
            PropertyInfo property;
            if (column == null || !columnProperties.TryGetValue(column, out property)
                || property.GetCustomAttribute<ColSortAttribute>()?.Sort == false)
                return;

            // With no sort, the default SortDescription has a null name, so the first click sorts
            // ascending. A second click on that column flips to descending, and a third goes back
            // to ascending.
            SortDescription current = Items.SortDescriptions.FirstOrDefault();
            ListSortDirection direction = current.PropertyName == property.Name && current.Direction == ListSortDirection.Ascending
                ? ListSortDirection.Descending
                : ListSortDirection.Ascending;

            Items.SortDescriptions.Clear();
            Items.SortDescriptions.Add(new SortDescription(property.Name, direction));
        }

        private static DataTemplate CreateCellTemplate(string propertyName, ColCellTemplateAttribute cell)
        {
            FrameworkElementFactory textBlock = new FrameworkElementFactory(typeof(TextBlock));
            textBlock.SetBinding(TextBlock.TextProperty, new Binding(propertyName));
            SetConverted(textBlock, TextBlock.FontFamilyProperty, cell.FontName);
            SetConverted(textBlock, TextBlock.FontSizeProperty, cell.FontSize);
            SetConverted(textBlock, TextBlock.FontStyleProperty, cell.FontStyle);
            SetConverted(textBlock, TextBlock.FontWeightProperty, cell.FontWeight);
            SetConverted(textBlock, TextBlock.ForegroundProperty, cell.Foreground);
            SetConverted(textBlock, TextBlock.BackgroundProperty, cell.Background);
            SetConverted(textBlock, FrameworkElement.HorizontalAlignmentProperty, cell.HorzAlign);
            SetConverted(textBlock, FrameworkElement.VerticalAlignmentProperty, cell.VertAlign);
            return new DataTemplate { VisualTree = textBlock };
        }

        private static void SetConverted(FrameworkElementFactory factory, DependencyProperty property, string value)
        {
            // The converter comes from TextBlock's CLR property of the same name, so "14" for
            // FontSize becomes 14.0 and "Bold" becomes FontWeights.Bold. A string it cannot
            // convert throws here.
            if (value != null)
                factory.SetValue(property, TypeDescriptor.GetProperties(factory.Type)[property.Name].Converter.ConvertFromInvariantString(value));
        }
    }
}
