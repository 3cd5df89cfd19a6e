using Microsoft.UI.Xaml.Data;
using System;

namespace unzip.Utility
{
    /// <summary>
    /// Picks TrueUri or FalseUri by a bool, such as ResourceConstant.IsAppPackaged, and gives it as
    /// a Uri (e.g. a ResourceDictionary's Source). The two are strings so that XAML can set them.
    /// </summary>
    public class BooleanToUriConverter : IValueConverter
    {
        public string TrueUri { get; set; }

        public string FalseUri { get; set; }

        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return new Uri(value is true ? TrueUri : FalseUri);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
