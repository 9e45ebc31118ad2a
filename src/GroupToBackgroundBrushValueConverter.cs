/*
 * Picks a tile background for a contact letter group. An empty PeopleInGroup gets the theme's
 * PhoneChromeBrush and a non-empty one the app's tileBack resource, so empty letters are drawn
 * differently from letters that have contacts.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows;

namespace LazySMS
{
    public class GroupToBackgroundBrushValueConverter: IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            PeopleInGroup group = value as PeopleInGroup;
            object back = null;
            // Any value that is not a PeopleInGroup, including null, yields a null brush.
            if (group != null)
            {
                if(group.Count == 0)
                {
                      back  = (SolidColorBrush)Application.Current.Resources["PhoneChromeBrush"];
                }
                else
                {
                     back = (SolidColorBrush)Application.Current.Resources["tileBack"];
                }
            }  

            return back;
        }

        /// <summary>
        /// The conversion is one-way; binding back from a brush is not supported.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
