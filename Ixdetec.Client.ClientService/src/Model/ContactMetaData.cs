/*
 * ContactMetaData pairs a Key string with a KeyType string and has no logic of its own.
 * ContactMetaDataSet is a list of them whose Add overloads create an entry, append it and return
 * it.
 */
using System.Collections.Generic;
namespace Ixdetec.Client.ClientService.Model
{
    public class ContactMetaData
    {
        #region Construction

        public ContactMetaData() { }
        public ContactMetaData(string key, string keyType) 
        { 
            Key = key;
            KeyType = keyType;
        }

        #endregion
        #region Properties

        public string Key { get; set; }
        public string KeyType { get; set; }
        #endregion
        #region Property Names

        public const string KeyPropertyName = "Key";
        public const string KeyTypePropertyName = "KeyType";
        #endregion
    }

    public class ContactMetaDataSet : List<ContactMetaData>
    {
        #region Construction

        public ContactMetaDataSet() : base() { }
        public ContactMetaDataSet(IEnumerable<ContactMetaData> items) : base(items) { }

        public ContactMetaData Add()
        {
            ContactMetaData item = new ContactMetaData();
            base.Add(item);
            return item;
        }

        public ContactMetaData Add(string key, string keyType) 
        { 
            // No check is made for duplicates, so the same key and key type can be added more than
            // once.
            ContactMetaData item = new ContactMetaData(key, keyType);
            base.Add(item);
            return item;
        }

        #endregion
    }

}
