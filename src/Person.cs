/*
 * Holds one contact for the picker: its display name, its first phone number and whether it is
 * ticked. GetFirstNameKey lowercases FirstLetterHelper's spell code for the name to form the group
 * key.
 */
using System;
using Microsoft.Phone.UserData;
using GB2312;

namespace LazySMS
{
    public class Person
    {
        private string m_DisplayName;
        public string DisplayName
        {
            set { m_DisplayName = value; }
            get { return m_DisplayName; }
        }

        /// <summary>
        /// The number is null when the contact has no phone numbers, since SelectContacts takes
        /// FirstOrDefault.
        /// </summary>
        private ContactPhoneNumber m_PhoneNumber;
        public ContactPhoneNumber PhoneNumber
        {
            set { m_PhoneNumber = value; }
            get { return m_PhoneNumber; }
        }

        private bool m_IsChecked;
        public bool IsChecked
        {
            set { m_IsChecked = value; }
            get { return m_IsChecked; }
        }

        /// <summary>
        /// The result indexes the groups dictionary in SelectContacts, so it has to be "#" or a
        /// letter from a to z.
        /// </summary>
        public static string GetFirstNameKey(Person person)
        {
            string firstName = FirstLetterHelper.GetCharSpellCode(person.DisplayName);
            return firstName.ToLower();
        }
    }
}
