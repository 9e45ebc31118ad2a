/*
 * A ListBox that, once its template is applied, replaces the ScrollViewer's content with a
 * StackPanel holding the items presenter and then an empty 70-pixel Border, leaving blank scroll
 * space after the last item.
 */
using System.Windows;
using System.Windows.Controls;

namespace LazySMS
{
    public class LMListBox : ListBox
    {
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            var scrollViewer = GetTemplateChild("ScrollViewer") as ScrollViewer;

            // Nothing changes when the template has no part named ScrollViewer.
            if (scrollViewer != null)
            {
                StackPanel sp = new StackPanel();
                ItemsPresenter ip = scrollViewer.Content as ItemsPresenter;

                Border border = new Border();
                border.Height = 70d;

                sp.Children.Add(ip);
                sp.Children.Add(border);

                scrollViewer.Content = sp;
            }
        }
    }
}
