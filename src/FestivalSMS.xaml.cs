/*
 * Lists the stored texts whose Type equals the ID query parameter, titles the page with the
 * Festival parameter plus a fixed suffix, and sends a tapped text to SelectContacts.xaml.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace LazySMS
{
    public partial class FestivalSMS : PhoneApplicationPage
    {
        public FestivalSMS()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // ID is required; a missing key throws, and a non-numeric value makes Convert.ToInt32
            // throw.
            int id = Convert.ToInt32(NavigationContext.QueryString["ID"]);

            ApplicationTitle.Text = NavigationContext.QueryString["Festival"] + "短信";

            List<SMSInfo> list = new List<SMSInfo>();

            using (Database db = DataAccess.DBObject)
            {
                var query = from m in db.SMS
                            where m.Type == id
                            select m;

                // Rows are copied into SMSInfo objects inside the using block, so the bound list
                // does not rely on the context after it is disposed.
                foreach (var sms in query)
                {
                    list.Add(new SMSInfo() { Msg = sms.Content, ID = sms.ID });
                }
            }

            SMS.ItemsSource = list;
        }

        private void SMS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SMSInfo info = SMS.SelectedItem as SMSInfo;
            if (info != null)
            {
                // The text is escaped so characters such as & or # don't break the query string; a
                // null Msg is sent as empty.
                NavigationService.Navigate(new Uri(string.Format("/SelectContacts.xaml?Msg={0}", Uri.EscapeDataString(info.Msg ?? string.Empty)), UriKind.Relative));
            }
        }
    }
}
