/*
 * Holds one language's text for a text resource, linked only through the TextResourceId Guid, plus
 * a list type that creates, appends and returns entries. The constructors copy values through
 * without checks, so a null language code or text is stored as is. Nothing here confirms that a
 * text resource with that Id exists.
 */
using System;
using System.Collections.Generic;

namespace Ixdetec.Client.ClientService.Model
{
    public class TextResourceTranslation
    {
        public const string IdPropertyName = "Id";
        public const string TextResourceIdPropertyName = "TextResourceId";
        public const string LanguageCodePropertyName = "LanguageCode";
        public const string TextPropertyName = "Text";

        public TextResourceTranslation() { }
        public TextResourceTranslation( Guid id, Guid textResourceId, string languageCode, string text, bool isActive )
        {
            Id = id;
            TextResourceId = textResourceId;
            LanguageCode = languageCode;
            Text = text;
            IsActive = isActive;
        }

        public Guid Id { get; set; }
        public Guid TextResourceId { get; set; }
        public string LanguageCode { get; set; }
        public string Text { get; set; }
        public bool IsActive { get; set; }
    }

    public class TextResourceTranslationSet : List<TextResourceTranslation>
    {
        public TextResourceTranslationSet(){}
        public TextResourceTranslationSet(IEnumerable<TextResourceTranslation> items) : base(items) { }

        /// <summary>
        /// This returns the appended instance itself, so properties set on it afterwards change the
        /// entry held in the list.
        /// </summary>
        public TextResourceTranslation Add()
        {
            var item = new TextResourceTranslation();
            Add(item);
            return item;
        }

        public TextResourceTranslation Add( Guid id, Guid textResourceId, string languageCode, string text, bool isActive )
        {
            // The returned object is the one now at the end of the list, not a copy.
            var item = new TextResourceTranslation(id, textResourceId, languageCode, text, isActive);
            Add(item);
            return item;
        }
    }
}
