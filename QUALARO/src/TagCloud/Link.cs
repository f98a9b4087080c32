/*
 * Holds one link's title, URL, creation text, author, tag text and save count as strings and an
 * int, and orders links by save count, highest first.
 */
using System;

namespace QUALARO.TagCloud
{

    class Link : IComparable
    {
        # region "Private Members"

        private string title = string.Empty;
        private string uRL = string.Empty;
        private string createdOn = string.Empty;
        private string author = string.Empty;
        private string tags = string.Empty;
        private int noSaves = 0;

        # endregion

        # region "Public Properties"

        public string Title
        {
            get { return title; }
            set { title = value; }
        }


        public string URL
        {
            get { return uRL; }
            set { uRL = value; }
        }
        public string CreatedOn
        {
            get { return createdOn; }
            set { createdOn = value; }
        }

        public string Author
        {
            get { return author; }
            set { author = value; }
        }

        public string Tags
        {
            get { return tags; }
            set { tags = value; }
        }

        public int NoSaves
        {
            get { return noSaves; }
            set { noSaves = value; }
        }

        # endregion

        # region "IComparable Implementation"

        /// <summary>
        /// Compares the other link's count against this one's, reversing the usual order; with this
        /// at 3 saves and the other at 5, the result is positive, so this link sorts after it.
        /// </summary>
        public int CompareTo(object obj)
        {
            // A non-Link argument throws InvalidCastException here; a null argument throws
            // NullReferenceException on the next line.
            Link l = (Link)obj;

            return l.NoSaves.CompareTo(this.NoSaves);

        }

        # endregion
    }
}
