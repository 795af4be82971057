using System;
using System.Globalization;
using System.Windows.Data;

namespace CountdownAnniversary.Utils
{
    /// <summary>
    /// Shows a Base64 picture through ImageHandler.ToImageSource.
    /// </summary>
    public class Base64ImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => (value as string).ToImageSource();

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// The days from today to the date text of an event, read in the current culture that wrote
    /// it. Text that is no date shows nothing.
    /// </summary>
    public class DaysConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => DateTime.TryParse(value as string, out DateTime date) ? (date.Date - DateTime.Today).Days.ToString() : "";

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
