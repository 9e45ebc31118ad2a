/*
 * Runs the main pivot page. It lists the user's own saved messages, shows a tile for each
 * festival, and offers a box for typing a message. Every path ends in navigation: a message goes
 * to SelectContacts as the escaped Msg parameter, a festival tile goes to FestivalSMS with its ID
 * and name, and add or edit goes to AddSMS. The saved-message list is rebuilt from the database
 * each time the page is shown, so edits made on other pages appear on return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;
using Microsoft.Phone.Shell;
using System.IO.IsolatedStorage;

namespace LazySMS
{
    public partial class MainPage : PhoneApplicationPage
    {
        // 构造函数
        public MainPage()
        {
            InitializeComponent();
            // Any failure during setup is shown in a message box, and the steps after the failing
            // one are skipped.
            try
            {
                // Must run before any DBObject use, since the queries below read the database file
                // it copies or creates.
                DataAccess.MoveDatabase();
                // 通过LayoutRoot中的资源键ResourceKey加载我们定义的菜单
                this.ApplicationBar = LayoutRoot.Resources["CommonlyAppBar"] as IApplicationBar;
                LoadData();
                LoadFestivalList();
                // The custom message box is created once and added to LayoutRoot so btnSend_Click
                // can show it in place on the page.
                m_MessageBox = new LMMessageBox();
                LayoutRoot.Children.Add(m_MessageBox);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message); 
            }
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            // Reloading on each navigation picks up messages added, edited or deleted elsewhere.
            // On first display this runs after the constructor's own LoadData, so the list is
            // queried twice.
            LoadData();
            base.OnNavigatedTo(e);
        }

        private LMMessageBox m_MessageBox;

        /// <summary>
        /// Only Type 0 rows, the user's own messages, are listed. The rows are copied into SMSInfo
        /// objects inside the using block, so the list stays usable after the context is disposed.
        /// </summary>
        private void LoadData()
        {
            List<SMSInfo> infos = new List<SMSInfo>();
            using (Database db = DataAccess.DBObject)
            {
                var smss = from m in db.SMS where m.Type == 0 select m;

                foreach (SMS sms in smss)
                {
                    infos.Add(new SMSInfo() { Msg = sms.Content, ID = sms.ID });
                }
            }

            // The whole item source is replaced, not merged, so deleted rows disappear from the
            // list.
            this.SMS.ItemsSource = infos;
        }

        /// <summary>
        /// Builds one HubTile per festival row. The festival ID is stored in the tile's Tag for the
        /// tap handler. It is called only from the constructor, so the tiles are not added twice.
        /// </summary>
        private void LoadFestivalList()
        {
            using (Database db = DataAccess.DBObject)
            {
                var festivals = from m in db.Festival select m;

                foreach (var festival in festivals)
                {
                    HubTile hubTile = new HubTile();
                    hubTile.Title = festival.Name;
                    hubTile.GroupTag = "festival";
                    hubTile.Tag = festival.ID;
                    hubTile.Background = Application.Current.Resources["tileBack"] as SolidColorBrush;

                    hubTile.Margin = new Thickness(12, 12, 0, 0);
                    hubTile.Tap += new EventHandler<System.Windows.Input.GestureEventArgs>(hubTile_Tap);
                    wrapPanel.Children.Add(hubTile);
                }
            }
        }

        void hubTile_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (sender is HubTile)
            {
                HubTile hubTile = sender as HubTile;
                // The Tag holds the boxed int ID set in LoadFestivalList.
                int id = Convert.ToInt32(hubTile.Tag);

                // The title is escaped so that names with & or = don't split the parameters.
                NavigationService.Navigate(new Uri(string.Format("/FestivalSMS.xaml?ID={0}&Festival={1}", id, Uri.EscapeDataString(hubTile.Title ?? string.Empty)), UriKind.Relative));
            }
        }

        /// <summary>
        /// Asks before leaving; choosing Cancel sets e.Cancel so the back key does not exit the
        /// app.
        /// </summary>
        private void MainPage_BackKeyPress(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (MessageBox.Show("确定要退出懒人短信吗?", "提示信息", MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Pivot index 0 shows the common app bar, 1 shows none and 2 shows the group bar; any
        /// other index keeps whatever bar is current.
        /// </summary>
        private void Pivot_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (pivot.SelectedIndex)
            {
                case 0:
                    this.ApplicationBar = LayoutRoot.Resources["CommonlyAppBar"] as IApplicationBar;
                    break;
                case 1:
                    this.ApplicationBar = null;
                    break;
                case 2:
                    this.ApplicationBar = LayoutRoot.Resources["GroupAppBar"] as IApplicationBar;
                    break;
                default:
                    break;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/AddSMS.xaml", UriKind.Relative));
        }

        /// <summary>
        /// Picking a saved message sends its text to contact selection. The text is escaped so
        /// characters such as &amp; cannot split the query string.
        /// </summary>
        private void SMS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SMSInfo sms = this.SMS.SelectedItem as SMSInfo;

            if (sms != null)
            {
                NavigationService.Navigate(new Uri(string.Format("/SelectContacts.xaml?Msg={0}", Uri.EscapeDataString(sms.Msg ?? string.Empty)), UriKind.Relative));
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (this.txtSMS.IsEmpty)
            {
                m_MessageBox.Show("短信内容不能为空！");
                return;
            }

            string msg = this.txtSMS.Text;
            NavigationService.Navigate(new Uri(string.Format("/SelectContacts.xaml?Msg={0}", Uri.EscapeDataString(msg ?? string.Empty)), UriKind.Relative));
        }

        /// <summary>
        /// The context menu item's Tag carries the SMS row ID; passing it to AddSMS opens that
        /// message for editing.
        /// </summary>
        private void mnuiEdit_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mnui = sender as MenuItem;
            int id = Convert.ToInt32(mnui.Tag);
            NavigationService.Navigate(new Uri(string.Format("/AddSMS.xaml?ID={0}", id), UriKind.Relative));
        }

        /// <summary>
        /// Deletes the message after confirmation. Every row matching the ID is queued and removed
        /// in one SubmitChanges, and LoadData then rebuilds the list so the deleted item is no
        /// longer shown.
        /// </summary>
        private void mnuiDelete_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("确定删除吗？", "", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                MenuItem mnui = sender as MenuItem;
                int id = Convert.ToInt32(mnui.Tag);

                using (Database db = DataAccess.DBObject)
                {
                    var smss = from m in db.SMS where m.ID == id select m;

                    foreach (SMS sms in smss)
                    {
                        db.SMS.DeleteOnSubmit(sms);
                    }
                    db.SubmitChanges();
                }

                LoadData();
            }
        }

        /// <summary>
        /// Opens the phone's email composer with a fixed feedback subject and recipient; the user
        /// still has to send the mail.
        /// </summary>
        private void ApplicationBarMenuItem_Click(object sender, EventArgs e)
        {
            EmailComposeTask emailComposeTask = new EmailComposeTask();

            emailComposeTask.Subject = "使用反馈";
            emailComposeTask.To = "feedback@mail.example";

            emailComposeTask.Show();
        }

        private void appMenuItemAbout_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/About.xaml", UriKind.Relative));
        }
    }
}
