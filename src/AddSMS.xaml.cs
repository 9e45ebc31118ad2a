/*
 * Page for writing a new text or editing a stored one. OnNavigatedTo reads an optional ID query
 * parameter. When that parameter is present, it remembers the ID and loads the matching row's
 * Content into the text box; otherwise m_ID stays -1. btnSave_Click then inserts a new row or
 * updates the matching row, commits once, and reports the result through the LMMessageBox that the
 * constructor adds to LayoutRoot.
 */
using Microsoft.Phone.Controls;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Navigation;

namespace LazySMS
{
    public partial class AddSMS : PhoneApplicationPage
    {
        LMMessageBox m_MessageBox = null;

        /// <summary>
        /// -1 marks add mode; any other value is the ID of the row being edited and is set only in
        /// OnNavigatedTo.
        /// </summary>
        int m_ID = -1;

        public AddSMS()
        {
            InitializeComponent();

            m_MessageBox = new LMMessageBox();
            m_MessageBox.GridRowSpan = 2;

            LayoutRoot.Children.Add(m_MessageBox);
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            if (NavigationContext.QueryString.ContainsKey("ID"))
            {
                m_ID = Convert.ToInt32(NavigationContext.QueryString["ID"]);

                using (Database db = DataAccess.DBObject)
                {
                    var query = from m in db.SMS
                                where m.ID == m_ID
                                select m;

                    foreach (var sms in query)
                    {
                        txtSMS.Text = sms.Content;
                    }
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // IsEmpty is true both for an empty box and for one still showing its placeholder, so
            // neither is saved.
            if (txtSMS.IsEmpty)
            {
                m_MessageBox.Show("短信内容不能为空！");
            }
            else
            {
                using (Database db = DataAccess.DBObject)
                {
                    if (m_ID == -1)
                    {
                        SMS sms = new SMS();
                        sms.Content = txtSMS.Text;
                        // FestivalSMS lists rows by Type, so rows added here appear there when its
                        // ID parameter is 0.
                        sms.Type = 0;
                        db.SMS.InsertOnSubmit(sms);
                        // Resets the box to its placeholder; m_ID stays -1, so the next save
                        // inserts another row.
                        txtSMS.Revert();
                    }
                    else
                    {
                        var query = from m in db.SMS
                                    where m.ID == m_ID
                                    select m;
                        foreach (var sms in query)
                        {
                            sms.Content = txtSMS.Text;
                        }
                    }

                    // One commit serves both branches; in edit mode, if no row matches m_ID,
                    // nothing changes but success is still shown.
                    db.SubmitChanges();
                }

                m_MessageBox.Show("保存成功！");
            }
        }
    }
}
