/*
 * Pairs a Key string with a KeyType string, and collects such pairs in ContactMetaDataSet, a List
 * whose Add helpers create, append and return each pair. Neither string is checked, so null or
 * repeated keys are kept as given.
 */
using System;
using System.Collections.Generic;

namespace Ixdetec.Shared.Model
{
    public class ContactMetaData
    {
        public const string KeyPropertyName = "Key";
        public const string KeyTypePropertyName = "KeyType";

        public ContactMetaData ()
        {

        }

        public ContactMetaData (System.String key, System.String keyType)
        {
            Key = key;
            KeyType = keyType;
        }

        public System.String Key
        {
            get;
            set;
        }

        public System.String KeyType
        {
            get;
            set;
        }
    }

    public class ContactMetaDataSet
        : List<ContactMetaData>
    {

        public ContactMetaDataSet()
            : base()
        {
        }

        public ContactMetaDataSet(IEnumerable<ContactMetaData> items)
            : base(items)
        {
        }

        public ContactMetaData Add()
        {
            var item = new ContactMetaData();
            Add(item);
            return item;
        }

        /// <summary>
        /// Takes key first, then keyType. Swapping the two strings compiles but stores them the
        /// wrong way round.
        /// </summary>
        public ContactMetaData Add(System.String key, System.String keyType)
        {
            var item = new ContactMetaData(key, keyType);
            Add(item);
            return item;
        }
    }
}
