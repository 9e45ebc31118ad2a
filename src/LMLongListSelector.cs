/*
 * A LongListSelector that, after its template is applied, looks up the template parts named
 * ScrollViewer and WrapPanel. For each check that passes, it replaces the ScrollViewer's content
 * with a StackPanel holding the ItemsPresenter and then an empty 70-pixel Border, giving blank
 * space after the last item.
 */
using Microsoft.Phone.Controls;
using System.Windows.Controls;
using System.Windows;

namespace LazySMS
{
    public class LMLongListSelector : LongListSelector { 
         public override void OnApplyTemplate()        
    {            
            base.OnApplyTemplate();            
            var scrollViewer = GetTemplateChild("ScrollViewer") as ScrollViewer;            

            WrapPanel wrapPanel = GetTemplateChild("WrapPanel") as WrapPanel;//阻止translate

            if(wrapPanel != null)
            {
                StackPanel sp = new StackPanel();
                ItemsPresenter ip = scrollViewer.Content as ItemsPresenter;

                Border border = new Border();
                border.Height = 70d;

                sp.Children.Add(ip);
                sp.Children.Add(border);

                scrollViewer.Content = sp;
            }
             
            // This wrap runs whenever ScrollViewer exists, whatever the WrapPanel check above
            // found, so with both parts present Content is replaced twice.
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
