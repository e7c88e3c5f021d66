/*
 * Carries five long values, one each for the user, contacts, ixdetecs, activities and
 * translations, which can be set one by one or together through the constructor. There is no list
 * class. Only four of these names have a matching case in RevisionTypeExtensions; Translations has
 * none.
 */
using System;

namespace Ixdetec.Shared.Model
{
    public class Revisions
    {
        public const string UserPropertyName = "User";
        public const string ContactsPropertyName = "Contacts";
        public const string IxdetecsPropertyName = "Ixdetecs";
        public const string ActivitiesPropertyName = "Activities";
        public const string TranslationsPropertyName = "Translations";

        public Revisions ()
        {

        }

        /// <summary>
        /// The argument order is user, contacts, ixdetecs, activities, translations. All are longs,
        /// so a swap compiles unnoticed.
        /// </summary>
        public Revisions (System.Int64 user, System.Int64 contacts, System.Int64 ixdetecs, System.Int64 activities, System.Int64 translations)
        {
            User = user;
            Contacts = contacts;
            Ixdetecs = ixdetecs;
            Activities = activities;
            Translations = translations;
        }

        public System.Int64 User
        {
            get;
            set;
        }

        public System.Int64 Contacts
        {
            get;
            set;
        }

        public System.Int64 Ixdetecs
        {
            get;
            set;
        }

        public System.Int64 Activities
        {
            get;
            set;
        }

        public System.Int64 Translations
        {
            get;
            set;
        }
    }
}
