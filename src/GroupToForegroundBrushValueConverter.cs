/*
 * Binding converter that picks the foreground brush for a PeopleInGroup. An empty group gets the
 * theme's PhoneDisabledBrush, a non-empty one gets white, and any other value yields null. It
 * works one way only; ConvertBack throws.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Data;
namespace LazySMS
{
    public class GroupToForegroundBrushValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            PeopleInGroup group = value as PeopleInGroup;
            object fore = null;
            if (group != null)
            {
                if (group.Count == 0)
                {
                    // The cast throws if the PhoneDisabledBrush resource is not a SolidColorBrush.
                    fore = (SolidColorBrush)Application.Current.Resources["PhoneDisabledBrush"];
                }
                else
                {
                    fore = new SolidColorBrush(Colors.White);
                }
            }
            return fore;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
