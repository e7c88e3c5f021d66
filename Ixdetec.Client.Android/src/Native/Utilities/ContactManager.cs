/*
 * Reads the phone's address book through the Android contacts provider and turns it into the app's
 * ContactSet. Sync replaces the cached set, posts the reading to the main thread's synchronization
 * context, and spins until that work marks itself done. The work reads phones, then emails, then
 * names into a dictionary keyed by raw contact id, drops unnamed entries and builds one Contact
 * per entry. Contacts exposes the last set built, and MergeContacts uses it to keep only the
 * server contacts the phone lacks.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Ixdetec.Client.ClientService.Utilities;
using Ixdetec.Client.ClientService.Model;
using System.Linq;
using TelraTec.Client;
using Newtonsoft.Json;
using System.Threading;
using Android;
using Android.Content;
using Android.Provider;
using Android.Database;
using System.Diagnostics;

using Android.Net;

using Android.Content.PM;

using Android.OS;
using System.IO;

using System.Net.Http;
using Android.Graphics;
using Android.Util;



[assembly: Xamarin.Forms.Dependency(typeof(Ixdetec.Client.Native.Utilities.ContactManager))]
namespace Ixdetec.Client.Native.Utilities
{
    public class ContactManager : IContactManager
    {
        /// <summary>
        /// Cache behind Contacts; Sync swaps in a new set before reading, so a read made during a
        /// sync sees that set only partly filled.
        /// </summary>
        private ContactSet _contacts;

        public ContactManager()
        {
        }

        #region IContactManager implementation

        public ContactSet Contacts {
            get {
                // Created on first read, so Contacts is never null.
                return _contacts ?? (_contacts = new ContactSet());
            }
        }

        public bool HasAccess {
            get {
                // Always true, so AccessContactsAsync never returns null here.
                return true;
            }
        }

        public void Populate ()
        {
            Populate(DateTime.MinValue, false);
        }

        public void Populate (DateTime lastContactUpdate, bool withMobile = false)
        {            
            Sync(lastContactUpdate, withMobile);
        }

        public void RequestAccess (Action actionOnGrant, Action actionOnDeny)
        {
            // Grants at once: actionOnDeny is never called, and a null actionOnGrant throws.
            actionOnGrant.Invoke ();           
        }

        /// <summary>
        /// Reads the address book off the main thread (Sync waits for work it posts there) and answers the
        /// contacts read; null without access.
        /// </summary>
        public async System.Threading.Tasks.Task<ContactSet> AccessContactsAsync ()
        {
            if (!HasAccess)
                return null;
            await System.Threading.Tasks.Task.Run (() => Populate ());
            return Contacts;
        }

        /// <summary>
        /// Keeps the server's contacts that are not in the phone's address book as last read: the phone's own
        /// contacts come from the phone.
        /// </summary>
        public void MergeContacts (ContactSet fromServer, ContactSet merged)
        {
            // Matches on ExternalId as Sync sets it, "{DeviceIdentifier}_{raw id}", and adds to
            // whatever merged already holds.
            var onPhone = new HashSet<string> (Contacts.Select (c => c.ExternalId));
            merged.AddRange (fromServer.Where (c => !onPhone.Contains (c.ExternalId)));
        }

		/// <summary>
		/// The same phone contact keeps the same Id at every read (the server keeps a contact under the
		/// Id the client gives it): a Guid made of the MD5 hash of its device-wide id.
		/// </summary>
		static Guid IdOf(string externalId)
		{
			// MD5 yields exactly the 16 bytes that the Guid constructor requires.
			using (var md5 = System.Security.Cryptography.MD5.Create())
				return new Guid(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(externalId)));
		}

		/// <summary>
		/// Holds one raw contact while it is read; Id starts as the provider's raw contact id, and
		/// ReadContacts later adds the device prefix.
		/// </summary>
		public class AndroidContact
		{
			public AndroidContact ()
			{
				Emails = new List<Email> ();
				Phones = new List<Phone> ();
			}

			public string AvatarData { get; set; }
			public List<Email> Emails { get; set; }
			public string FirstName { get; set; }
			public string Id { get; set; }
			public string LastName { get; set; }
			public List<Phone> Phones { get; set; }
			public string PhotoUri { get; set; }

			public class Email
			{
				public Email () { }

				public string Address { get; set; }
				public EmailDataKind Type { get; set; }
			}

			public class Phone
			{
				public Phone () { }

				public string Number { get; set; }
				public PhoneDataKind Type { get; set; }
			}
		}

        #endregion

        void GetEmails(Dictionary<string, AndroidContact> contacts)
		{
			var uri = ContactsContract.Data.ContentUri;

			string[] projection;
			// The default-directory column is requested only from Lollipop on.
			if (Build.VERSION.SdkInt < BuildVersionCodes.Lollipop)
			{
				projection = new string[]
				{
					ContactsContract.CommonDataKinds.Email.InterfaceConsts.Data1,
					ContactsContract.CommonDataKinds.Email.InterfaceConsts.Data2,
					ContactsContract.CommonDataKinds.Email.InterfaceConsts.InVisibleGroup,
					ContactsContract.CommonDataKinds.Email.InterfaceConsts.RawContactId
				};
			}
			else
			{
				projection = new string[]
				{
					ContactsContract.CommonDataKinds.Email.InterfaceConsts.Data1,
					ContactsContract.CommonDataKinds.Email.InterfaceConsts.Data2,
					ContactsContract.CommonDataKinds.Email.InterfaceConsts.InVisibleGroup,
					ContactsContract.CommonDataKinds.Email.InterfaceConsts.RawContactId,
					ContactsContract.CommonDataKinds.Email.InterfaceConsts.InDefaultDirectory

				};
			}
			// The Data table holds rows of every kind; filtering on the mimetype keeps only email
			// rows.
			var selection = $"{ContactsContract.Data.InterfaceConsts.Mimetype} = ?";
			string[] selectionArgs = { ContactsContract.CommonDataKinds.Email.ContentItemType };

			var loader = new CursorLoader(global::Android.App.Application.Context, uri, projection, selection, selectionArgs, null);
			// Called directly like this, LoadInBackground runs the query synchronously on the
			// current thread.
			var c = (ICursor)loader.LoadInBackground();

			if (c.MoveToFirst())
			{
				do
				{
					var email = c.GetString(c.GetColumnIndex(ContactsContract.CommonDataKinds.Email.InterfaceConsts.Data1));
					var type = (EmailDataKind)c.GetInt(c.GetColumnIndex(ContactsContract.CommonDataKinds.Email.InterfaceConsts.Data2));
					var id = c.GetString(c.GetColumnIndex(ContactsContract.CommonDataKinds.Email.InterfaceConsts.RawContactId));

					var inVisibleGroup = c.GetInt(c.GetColumnIndex(ContactsContract.CommonDataKinds.Email.InterfaceConsts.InVisibleGroup));

					if (inVisibleGroup != 1)
					continue;

					// Skips hidden contacts, invalid addresses and, from Lollipop on, rows outside
					// the default directory; before Lollipop this stays 1, so that check always
					// passes.
					var inDefaultDirectory = 1;

					if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
					{
						inDefaultDirectory = c.GetShort(c.GetColumnIndex(ContactsContract.CommonDataKinds.Email.InterfaceConsts.InDefaultDirectory));
					}

					if (!Validators.IsValidEmail(email))
					continue;

					if (inDefaultDirectory != 1)
					continue;

					AndroidContact androidContact;

					// A contact with emails but no phone is created here, and GetNames can fill in
					// its name later.
					if (!contacts.ContainsKey(id))
					{
						androidContact = new AndroidContact();
						androidContact.Id = id;
						contacts.Add(id, androidContact);
					}
					else
					{
						androidContact = contacts[id];
					}

					var nemail = new AndroidContact.Email();								
					nemail.Type = type;
					// Lower-cased so that Sync's comparison with the first address ignores case.
					nemail.Address = email.ToLower();
					androidContact.Emails.Add(nemail);

				} while (c.MoveToNext());
			}
		}

		void GetNames(Dictionary<string, AndroidContact> contacts)
		{
			var uri = ContactsContract.Data.ContentUri;

			String[] projection = {
				ContactsContract.CommonDataKinds.StructuredName.GivenName,
				ContactsContract.CommonDataKinds.StructuredName.FamilyName,
				ContactsContract.Data.RawContactId,
				ContactsContract.Data.PhotoThumbUri}; 

			var selection = $"{ContactsContract.Data.InterfaceConsts.Mimetype} = ?";
			string[] selectionArgs = { ContactsContract.CommonDataKinds.StructuredName.ContentItemType };

			// Passes a null projection, so every column is returned.
			var loader = new CursorLoader(global::Android.App.Application.Context, uri, null, selection, selectionArgs, null);
			var c = (ICursor)loader.LoadInBackground();

			if (c.MoveToFirst())
			{
				do
				{
					var firstName = c.GetString(c.GetColumnIndex(ContactsContract.CommonDataKinds.StructuredName.GivenName));
					var lastName = c.GetString(c.GetColumnIndex(ContactsContract.CommonDataKinds.StructuredName.FamilyName));
					var id = c.GetString(c.GetColumnIndex(ContactsContract.Data.RawContactId));
					var photoThumbUri = c.GetString(c.GetColumnIndex(ContactsContract.Data.PhotoThumbUri));

					// Names attach only to entries that the phone and email passes created; a raw
					// contact with neither is never added.
					if (contacts.ContainsKey(id))
					{                        
						var contact = contacts[id];
						contact.FirstName = firstName;
						contact.LastName = lastName;
						contact.PhotoUri = photoThumbUri;
						if (!String.IsNullOrEmpty(photoThumbUri))
						{                                                    
							var contentResolver = Android.App.Application.Context.ContentResolver;
							// Any failure while opening or decoding the thumbnail is swallowed,
							// which leaves AvatarData null while the name and PhotoUri stay set.
							try
							{
								// The thumbnail is re-encoded as JPEG at quality 100 and stored as
								// Base64 text in AvatarData.
								var stream = contentResolver.OpenInputStream(Android.Net.Uri.Parse(photoThumbUri));

								Bitmap bitmap = BitmapFactory.DecodeStream(stream);

								using (MemoryStream ms = new MemoryStream())
								{
									bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, ms);
									contact.AvatarData = Base64.EncodeToString(ms.ToArray(), Base64Flags.Default);
								}

								bitmap.Dispose();
								stream.Dispose();

								bitmap = null;
								stream = null;                        
							}
							catch
							{
                                
							}
						}
					}

				} while (c.MoveToNext());
			}
		}

		void GetPhoneNumbers(Dictionary<string, AndroidContact> contacts)
		{
			var uri = ContactsContract.Data.ContentUri;

			String[] projection = { ContactsContract.CommonDataKinds.Phone.InterfaceConsts.Number, ContactsContract.CommonDataKinds.Phone.InterfaceConsts.Type, ContactsContract.CommonDataKinds.Phone.InterfaceConsts.NormalizedNumber, ContactsContract.Data.RawContactId }; 

			var selection = $"{ContactsContract.Data.InterfaceConsts.Mimetype} = ?";
			string[] selectionArgs = { ContactsContract.CommonDataKinds.Phone.ContentItemType };

			var loader = new CursorLoader(global::Android.App.Application.Context, uri, projection, selection, selectionArgs, null);
			var c = (ICursor)loader.LoadInBackground();

			if (c.MoveToFirst())
			{
				do
				{
					var phonenumber = c.GetString(c.GetColumnIndex(ContactsContract.CommonDataKinds.Phone.InterfaceConsts.Number));
					var type = (PhoneDataKind)c.GetInt(c.GetColumnIndex(ContactsContract.CommonDataKinds.Phone.InterfaceConsts.Type));
					var normalizedNumber = c.GetString(c.GetColumnIndex(ContactsContract.CommonDataKinds.Phone.InterfaceConsts.NormalizedNumber));
					var id = c.GetString(c.GetColumnIndex(ContactsContract.Data.RawContactId));

					AndroidContact contact;
					if (!contacts.ContainsKey(id))
					{
						contact = new AndroidContact();
						contact.Id = id;
						contacts.Add(id, contact);
					}
					else
						contact = contacts[id];
					
					// Prefers the provider's normalized number, then keeps only digits and drops
					// leading zeros, so "0049 30 1234" becomes "49301234".
					phonenumber = String.IsNullOrEmpty(normalizedNumber) ? phonenumber : normalizedNumber;
					// A row with neither number throws here, and through Sync's outer catch that
					// ends the whole read.
					phonenumber = new string(phonenumber.Where(x => Char.IsDigit(x)).ToArray());
					phonenumber = phonenumber.TrimStart('0');
					var newPhone = new AndroidContact.Phone();
					newPhone.Type = type;
					newPhone.Number = phonenumber;
					contact.Phones.Add(newPhone);

				} while (c.MoveToNext());
			}
		}

		Dictionary<string, AndroidContact> ReadContacts()
		{

			var sw = Stopwatch.StartNew();

			Dictionary<string, AndroidContact> allContacts = new Dictionary<string, AndroidContact>();

			// Phones and emails must be read before names, since GetNames only fills entries those
			// two passes created.
			GetPhoneNumbers(allContacts);
			GetEmails(allContacts);
			GetNames(allContacts);

			var keys = allContacts.Keys;
			List<string> toDelete = new List<string>();

			foreach (var key in keys)
			{
				var contact = allContacts[key];
				// Prefixes every id with the device identifier, so raw contact 42 becomes
				// "{DeviceIdentifier}_42"; this value is the ExternalId and the input to IdOf.
				contact.Id = $"{CxApp.DeviceInfo.DeviceIdentifier}_{contact.Id}";
				if (String.IsNullOrEmpty(contact.FirstName) && String.IsNullOrEmpty(contact.LastName))
				{
					toDelete.Add(key);
					continue;
				}
			}

			// Removal waits for a second loop because changing the dictionary while its keys are
			// enumerated throws.
			foreach (var key in toDelete)
				allContacts.Remove(key);

			sw.Stop();
			System.Console.WriteLine("ANDROID Processed {0} contacts in {1}ms", allContacts.Keys.Count, sw.ElapsedMilliseconds);

			return allContacts;
		}

		private void Sync (DateTime lastContactUpdate, bool withMobile = false)
		{
			bool processed = false;
			try
			{
				// Replaced before reading, so a failed read leaves an empty or partial set rather
				// than the previous one.
				_contacts = new ContactSet ();

				Dictionary<string, AndroidContact> persons = new Dictionary<string, AndroidContact>();

				// The read runs as a callback on the main thread's synchronization context, while
				// this thread only waits.
				global::Android.App.Application.SynchronizationContext.Post((_) =>
				{
					try
					{
					persons = ReadContacts();

					foreach (var item in persons)
					{
						try
						{

							var p = item.Value;

							var contact = new Contact()
							{
								Id = IdOf(p.Id),
								IsActive = true,
								ExternalId = p.Id,
								Firstname = p.FirstName,
								Lastname = p.LastName,
								AvatarData = p.AvatarData,
							};

							var metaDataSet = new ContactMetaDataSet();

							if (p.Emails.Count > 0)
							{
								// The first address becomes Email and every address not equal to
								// it goes to metadata, so [a, b, c] gives Email a and two metadata
								// entries.
								var email = p.Emails.First().Address;
								foreach (var e in p.Emails)
								{
									if (e.Address == email)
										continue;

									ContactMetaData metaData = new ContactMetaData()
									{
										KeyType = KeyType.Email.ToStringValue(),
										Key = e.Address
									};
									metaDataSet.Add(metaData);
								}
								contact.Email = email;
							}

							if (p.Phones.Count > 0)
							{
								// Phones follow the same rule: the first number becomes Mobile and
								// the rest become metadata keyed as Mobile.
								var phone = p.Phones.First().Number;
								foreach (var e in p.Phones)
								{
									if (e.Number == phone)
										continue;

									ContactMetaData metaData = new ContactMetaData()
									{
										KeyType = KeyType.Mobile.ToStringValue(),
										Key = e.Number
									};
									metaDataSet.Add(metaData);
								}
								contact.Mobile = phone;
							}

							// MetaData holds the JSON of the extra entries and is left unset when
							// there are none.
							if (metaDataSet.Count > 0)
								contact.MetaData = JsonConvert.SerializeObject(metaDataSet);

							_contacts.Add(contact);
						}
						catch(Exception ex)
						{
							// A contact that fails to convert is logged and skipped, and the
							// others are still added.
							CxApp.Log.Debug($"Failed reading contact.{ex.Message}");
							continue;
						}
					}

					System.Console.WriteLine("ANDROID Finished Processing");

					}
					catch (Exception ex)
					{
						CxApp.Log.Debug($"Outerfailed reading contact.{ex.Message}");
					}
					finally
					{
						// Set in finally so that the waiting loop below ends even when the read
						// throws.
						processed = true;
					}

				}, null);
			}
			catch (Exception ex)
			{
				CxApp.Log.Debug($"Outerfailed reading contact.{ex.Message}");
				// Also set here so that a failure to post does not leave the loop waiting forever.
				processed = true;
			}
			// Spins until the posted work finishes; Volatile.Read makes each pass see the flag
			// written on the main thread.
			while (!Volatile.Read(ref processed))
			{

			}
		}
    }
}
