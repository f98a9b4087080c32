/*
 * Holds a tag's name, count and optional URL in mutable properties, and supplies a non-generic
 * comparer that orders tags alphabetically by name.
 */
using System;
using System.Collections;

namespace QUALARO
{
    public class Tag
    {
        private string _name;
        private int _count;
        private string _url;

        /// <summary>
        /// Leaves the URL null, while the name starts empty rather than null.
        /// </summary>
        public Tag() 
        {
            _name = String.Empty;
            _count = 0;
        }

        public Tag(string Name, int Count) 
        {
            _name = Name;
            _count = Count;
        }

        public Tag(string Name, int Count, string Url) 
        {
            _name = Name;
            _count = Count;
            _url = Url;
        }

        public string Name
        {
            get{return _name;}
            set{_name = value;}
        }
        public int Count
        {
            get{return _count;}
            set{_count = value;}
        }
        public string Url
        {
            get{return _url;}
            set{_url = value;}
        }
    }

    public class NameSorter : IComparer
    {
        /// <summary>
        /// Both arguments are cast to Tag, and the order comes from the culture-sensitive string
        /// CompareTo on their names.
        /// </summary>
        public int Compare(object x, object y)
        {
            Tag a = (Tag)x;
            Tag b = (Tag)y;
            return a.Name.CompareTo(b.Name);
        }
    }
}
