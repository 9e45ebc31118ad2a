/*
 * Lets the user tick contacts and then opens the SMS composer with the message passed in the query
 * string. LoadData builds 27 letter groups, searches all contacts in the background and files each
 * person under the key from Person.GetFirstNameKey. The jump list swivels its items in when the
 * group view opens. On closing, the page cancels the close, plays a swivel-out animation and then
 * closes the view itself. btnOK_Click gathers the numbers of ticked contacts into the composer's
 * recipient list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Phone.UserData;
using Microsoft.Phone.Tasks;

namespace LazySMS
{
    public partial class SelectContacts : PhoneApplicationPage
    {
        /// <summary>
        /// Set when the group view opens. The closing handler uses it to scroll to the chosen
        /// group, and the completed handler closes the view and then clears it.
        /// </summary>
        private LongListSelector m_CurrentSelector;
        private string m_Message = string.Empty;
        public SelectContacts()
        {
            InitializeComponent();

            // The constructor runs before OnNavigatedTo, so the contact search starts before
            // m_Message is read.
            LoadData();
        }

        private List<PeopleInGroup> m_PeopleList = new List<PeopleInGroup>();
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            // The query-string indexer requires a Msg parameter; the main page always supplies
            // one.
            m_Message = NavigationContext.QueryString["Msg"];
            base.OnNavigatedTo(e);
        }

        private void LoadData()
        {
            // Deferring through the Dispatcher lets the constructor return and the page appear,
            // along with its progress popup, before the groups are built and the search starts.
            Dispatcher.BeginInvoke(() =>
            {
                // "#" comes first and then a to z. The order of this string sets the order of the
                // groups in m_PeopleList and in the jump list.
                string abc="#abcdefghijklmnopqrstuvwxyz";
                var groups = new Dictionary<string, PeopleInGroup>();
                foreach (char c in abc)
                {
                    var group = new PeopleInGroup(c.ToString());
                    m_PeopleList.Add(group);
                    // The dictionary and the list hold the same group objects, so adding a person
                    // through the dictionary also fills the list that is bound later.
                    groups[c.ToString()] = group;
                }
                List<Person> people = new List<Person>();
                Contacts cons = new Contacts();
                cons.SearchCompleted += new EventHandler<ContactsSearchEventArgs>((s, e) =>
                    {
                        Person person;
                        foreach (Contact c in e.Results)
                        {
                            // Only the first phone number of each contact is kept, or null when
                            // there is none.
                            person = new Person() { DisplayName = c.DisplayName, IsChecked=false, PhoneNumber=c.PhoneNumbers.FirstOrDefault() };
                            people.Add(person);
                        }

                        foreach(Person p in people)
                        {
                            // Each person is filed under their key; for example, a key of "z" puts
                            // the person in the group created from the letter z.
                            groups[Person.GetFirstNameKey(p)].Add(p);
                        }

                        // An empty 70-pixel Border becomes the list footer, adding blank space
                        // below the last group.
                        Border border = new Border() { Height = 70 };
                        list.ListFooter = border;
                        // The ItemsSource is assigned only after every person is grouped, so the
                        // list is bound once with its final contents.
                        list.ItemsSource = m_PeopleList;
                        // turn off indeterminate progress bar
                        progressBar1.IsIndeterminate = false;

                        // remove the popup
                        LayoutRoot.Children.Remove(this.border);
                    });
                // An empty search string with the DisplayName filter returns all contacts, and the
                // results arrive in the SearchCompleted handler above.
                cons.SearchAsync(string.Empty, FilterKind.DisplayName, null);
            });
        }

        /// <summary>
        /// Recipients are joined with ";" after each one. For example, ticked numbers 123 and 456
        /// give "123;456;". Ticked people without a number are skipped.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            SmsComposeTask smsTask = new SmsComposeTask();

            smsTask.Body = m_Message;

            string phones = string.Empty;
            foreach (PeopleInGroup list in m_PeopleList)
            {
                foreach (Person person in list)
                {
                    if(person.IsChecked && person.PhoneNumber != null)
                    {
                        phones += person.PhoneNumber.PhoneNumber + ";";
                    }
                }
            }
            smsTask.To = phones;

            smsTask.Show();
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            
        }

        /// <summary>
        /// For each realised item whose first visual child is a Border, rotates that Border's
        /// projection around the X axis from -60 to 0 degrees over 85 ms with a quadratic ease-in.
        /// All items animate together in one storyboard.
        /// </summary>
        private void LongListSelector_GroupViewOpened(object sender, GroupViewOpenedEventArgs e)
        {
            m_CurrentSelector = sender as LongListSelector;
            IEasingFunction easeIn = new QuadraticEase() { EasingMode = EasingMode.EaseIn }; 
            // animate the appearance of the listbox items
            var storyboard = new Storyboard();
            var itemsControl = e.ItemsControl;
            foreach (var item in itemsControl.Items)
            {
                var container = itemsControl.ItemContainerGenerator.ContainerFromItem(item) as UIElement;
                if (container != null)
                {
                    var border = VisualTreeHelper.GetChild(container, 0) as Border;
                    if (border != null)
                    {
                        var shortenByRotation = new DoubleAnimationUsingKeyFrames();

                        var startKeyframe = new EasingDoubleKeyFrame();
                        startKeyframe.KeyTime = TimeSpan.FromMilliseconds(0);
                        startKeyframe.Value = -60;
                        startKeyframe.EasingFunction = easeIn;
                        
                        var endKeyframe = new EasingDoubleKeyFrame();
                        endKeyframe.KeyTime = TimeSpan.FromMilliseconds(85);
                        endKeyframe.Value = 0;
                        endKeyframe.EasingFunction = easeIn;

                        shortenByRotation.KeyFrames.Add(startKeyframe);
                        shortenByRotation.KeyFrames.Add(endKeyframe);

                        Storyboard.SetTargetProperty(shortenByRotation, new PropertyPath(PlaneProjection.RotationXProperty));
                        Storyboard.SetTarget(shortenByRotation, border.Projection);
                        storyboard.Children.Add(shortenByRotation);
                    }
                }
            }
            storyboard.Begin();
        }

        /// <summary>
        /// Cancelling keeps the group view open so the swivel-out can play, and the list scrolls to
        /// the chosen group at once. Each item then rotates from 0 to 90 degrees over 125 ms, and
        /// _swivelHide_Completed closes the view when the storyboard ends.
        /// </summary>
        private void LongListSelector_GroupViewClosing(object sender, GroupViewClosingEventArgs e)
        {
            e.Cancel = true;
            if (e.SelectedGroup != null)
            {

                m_CurrentSelector.ScrollToGroup(e.SelectedGroup);
            }
            Dispatcher.BeginInvoke(() =>
            {
                IEasingFunction easeIn = new QuadraticEase() { EasingMode = EasingMode.EaseIn }; 
                // animate the appearance of the listbox items
                var storyboard = new Storyboard();
                var itemsControl = e.ItemsControl;
                foreach (var item in itemsControl.Items)
                {
                    var container = itemsControl.ItemContainerGenerator.ContainerFromItem(item) as UIElement;
                    if (container != null)
                    {
                        var border = VisualTreeHelper.GetChild(container, 0) as Border;
                        if (border != null)
                        {
                            var shortenByRotation = new DoubleAnimationUsingKeyFrames();

                            var startKeyframe = new EasingDoubleKeyFrame();
                            startKeyframe.KeyTime = TimeSpan.FromMilliseconds(0);
                            startKeyframe.Value = 0;
                            startKeyframe.EasingFunction = easeIn;

                            var endKeyframe = new EasingDoubleKeyFrame();
                            endKeyframe.KeyTime = TimeSpan.FromMilliseconds(125);
                            endKeyframe.Value = 90;
                            endKeyframe.EasingFunction = easeIn;

                            shortenByRotation.KeyFrames.Add(startKeyframe);
                            shortenByRotation.KeyFrames.Add(endKeyframe);

                            Storyboard.SetTargetProperty(shortenByRotation, new PropertyPath(PlaneProjection.RotationXProperty));
                            Storyboard.SetTarget(shortenByRotation, border.Projection);
                            storyboard.Children.Add(shortenByRotation);
                        }
                    }
                }
                storyboard.Completed += _swivelHide_Completed;
                storyboard.Begin();
            });
        }


        /// <summary>
        /// Closes the view left open by the cancelled closing event. Clearing the field makes any
        /// later completion do nothing.
        /// </summary>
        private void _swivelHide_Completed(object sender, EventArgs e)
        {
            if (m_CurrentSelector != null)
            {
                m_CurrentSelector.CloseGroupView();
                m_CurrentSelector = null;
            }
        }
    }
}
