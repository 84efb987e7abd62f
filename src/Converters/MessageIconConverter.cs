/*
 * Chooses the icon image for a message type. Info, Error and ResultNotFound each map to a PNG in
 * the running assembly's files folder, loaded through a pack URI. Any other value, including null
 * or an unlisted type, gives null, and converting back is not supported.
 */
using Boomerang.ViewModel;
using System;
using System.Reflection;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Boomerang.Converters
{
    public class MessageIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var msgType = value as MessageType?;
            if (msgType != null)
            {
                // The assembly's short name goes into the pack URI, so the PNGs are resolved as
                // resources of this assembly.
                string fileLocation = Assembly.GetExecutingAssembly().GetName().Name;
                switch (msgType.Value)
                {
                    case MessageType.Info:
                        return new BitmapImage(new Uri(String.Format("pack://application:,,,/{0};component/files/infoicon.png", fileLocation), UriKind.RelativeOrAbsolute));
                    case MessageType.Error:
                        return new BitmapImage(new Uri(String.Format("pack://application:,,,/{0};component/files/erroricon.png", fileLocation), UriKind.RelativeOrAbsolute));
                    case MessageType.ResultNotFound:
                        return new BitmapImage(new Uri(String.Format("pack://application:,,,/{0};component/files/resultnotfoundicon.png", fileLocation), UriKind.RelativeOrAbsolute));
                }
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
