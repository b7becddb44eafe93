/*
 * Both directions return the value's text with every comma replaced by a period, so 12,50 becomes
 * "12.50". The result is a string whatever targetType asks for.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace ZenveVik.SystemZenveVik
{
    public class DataGridDecimalConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // A null value throws NullReferenceException from ToString, and the catch rethrows
                // it.
                return value.ToString().Replace(",", ".");
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {

                return value.ToString().Replace(",", ".");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
