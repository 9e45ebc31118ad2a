/*
 * A list of Person objects carrying a Key label given at construction; HasItems is true once it
 * holds at least one person.
 */
using System.Collections.Generic;

namespace LazySMS
{
    public class PeopleInGroup : List<Person>
    {
        public PeopleInGroup(string category)
            : base()
        {
            this.Key = category;
        }

        public string Key
        {
            get;set;
        }

        public bool HasItems
        {
            get
            {
                return this.Count > 0;
            }
        }
    }
}
