/*
 * Defines a text entry identified by a Guid and a group/key pair, plus a list type whose Add
 * overloads build an entry, append it and return that same instance, so callers can fill in or
 * read its properties after insertion.
 */
using System;
using System.Collections.Generic;

namespace Ixdetec.Client.ClientService.Model
{
    public class TextResource 
    {
        public const string IdPropertyName = "Id";
        public const string GroupPropertyName = "Group";
        public const string KeyPropertyName = "Key";
        public const string TextPropertyName = "Text";

        public TextResource() { }
        public TextResource( Guid id, string group, string key, string text, bool isActive )
        {
            Id = id;
            Group = group;
            Key = key;
            Text = text;
            IsActive = isActive;
        }

        public Guid Id { get; set; }
        public string Group { get; set; }
        public string Key { get; set; }
        public string Text { get; set; }
        public bool IsActive { get; set; }
    }

    /// <summary>
    /// Because this derives from List, it allows duplicates and null entries; nothing here checks
    /// for repeated Ids or keys.
    /// </summary>
    public class TextResourceSet : List<TextResource>
    {
        public TextResourceSet(){}
        public TextResourceSet(IEnumerable<TextResource> items) : base(items) { }

        public TextResource Add()
        {
            var item = new TextResource();
            // This binds to List.Add, because neither overload declared here takes a single
            // argument.
            Add(item);
            return item;
        }

        public TextResource Add( Guid id, string group, string key, string text, bool isActive )
        {
            var item = new TextResource(id, group, key, text, isActive);
            Add(item);
            return item;
        }
    }
}
