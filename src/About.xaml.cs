/*
 * Code-behind for a page whose constructor only loads its XAML layout and adds no further logic.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace LazySMS
{
    public partial class About : PhoneApplicationPage
    {
        // Constructor
        public About()
        {
            InitializeComponent();
        }
    }
}
