/*
 * Carries eight optional cell settings as strings; AutomaticListView turns each non-null one into
 * the matching TextBlock property value through that property's type converter with the invariant
 * culture, so values are written as they would be in XAML.
 */
using System;

namespace AutoGenListView.Attributes
{
    /// <summary>
    /// How the cells of the property's column look; a null value leaves that setting at its default
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColCellTemplateAttribute : Attribute
    {
        public string FontName { get; }
        public string FontSize { get; }
        public string FontStyle { get; }
        public string FontWeight { get; }
        public string Foreground { get; }
        public string Background { get; }
        public string HorzAlign { get; }
        public string VertAlign { get; }

        /// <summary>
        /// Every setting is positional, so a caller who wants only some of them passes null for the
        /// rest.
        /// </summary>
        public ColCellTemplateAttribute(string fontName, string fontSize, string fontStyle, string fontWeight,
                                        string foreground, string background, string horzAlign, string vertAlign)
        {
            FontName = fontName;
            FontSize = fontSize;
            FontStyle = fontStyle;
            FontWeight = fontWeight;
            Foreground = foreground;
            Background = background;
            HorzAlign = horzAlign;
            VertAlign = vertAlign;
        }
    }
}
