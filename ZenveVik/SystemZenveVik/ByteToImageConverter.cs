/*
 * Turns a byte array into a BitmapImage for WPF bindings. It works in one direction only, and
 * because it is a markup extension it can be used inline in XAML.
 */
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System;
using System.Windows.Markup;

namespace ZenveVik.SystemZenveVik
{

    public class ByteToImageConverter : MarkupExtension, System.Windows.Data.IValueConverter
    {
        public ByteToImageConverter()
        {
        }

        /// <summary>
        /// Returning this lets XAML name the converter inline as a binding's Converter, without
        /// declaring it as a resource.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or any value that is not a byte[] yields null, so the target shows no image.
            if (!(value is byte[]))
                return null;

            using (MemoryStream ms = new MemoryStream((byte[])value))
            {
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                // OnLoad decodes the whole image during EndInit, so the image stays usable after
                // the using block disposes the stream.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = ms;
                image.EndInit();
                return image;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Works one way only: converting an image back to bytes is not supported.
            throw new NotSupportedException();
        }
    }
}
