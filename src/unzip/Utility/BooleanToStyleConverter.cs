/*
 * A one-way XAML value converter that turns a bool into one of two styles set from XAML.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using System;

namespace unzip.Utility
{
    /// <summary>
    /// Picks TrueStyle or FalseStyle by a bool, such as ResourceConstant.IsAppPackaged.
    /// </summary>
    public class BooleanToStyleConverter : IValueConverter
    {
        public Style TrueStyle { get; set; }

        public Style FalseStyle { get; set; }

        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Only a boxed bool true matches "is true", so false, null, or a string "True" all
            // give FalseStyle.
            return value is true ? TrueStyle : FalseStyle;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Bindings that use this converter must be OneWay or OneTime, because a TwoWay binding
            // would reach this throw.
            throw new NotSupportedException();
        }
    }
}
