/*
 * Maps between in-memory models (phone address-book contacts, server sync payloads) and local
 * database rows for contacts, activities, events with their invitees, accounts, user keys,
 * settings, text resources and sync revisions. Most queries are scoped by ActiveAccountId, so it
 * must point at the current account before those methods are called. The server-sync Register
 * methods upsert a row and report whether it changed by serializing it to JSV before and after the
 * new values are applied. Locally changed contacts are flagged NeedsPushed, listed by
 * RetrieveContactsToPush and cleared by SetContactPushed. Most public methods catch exceptions,
 * pass them to HandleError and then return false, null or an empty result; the others let
 * exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdetec.Client.ClientService.Database.Activity;
using Ixdetec.Client.ClientService.Database.Contact;
using Ixdetec.Client.ClientService.Database.Main;
using Ixdetec.Client.ClientService.Database.MainIxdetec;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Shared.Model;
using ContactSet = Ixdetec.Client.ClientService.Model.ContactSet;
using IxdetecSet = Ixdetec.Client.ClientService.Model.IxdetecSet;
using ContactMetaDataSet = Ixdetec.Client.ClientService.Model.ContactMetaDataSet;
using KeyType = Ixdetec.Shared.Model.KeyType;
using ServiceStack;
using static TelraTec.Client.CxApp;

namespace Ixdetec.Client.ClientService.Services
{
	internal class DataService : BaseService
	{
		public DataService ()
		{
		}

		/// <summary>
		/// Account whose rows the account-scoped queries read and write. Not every method uses it:
		/// RetrieveContactByContactId, HideContact, SetContactPushed and RegisterContactFromServer
		/// find contacts by Id alone, and SetIxdetecStatus finds the event through the account of
		/// the given user.
		/// </summary>
		public Guid ActiveAccountId {
			get;
			set;
		}

		/// <summary>
		/// Inserts the contact as already in sync with the server: NeedsPushed is false and
		/// PushedDate is set, so RetrieveContactsToPush does not list it. The caller's Id is kept,
		/// whereas RegisterContactFromPhone generates a new one.
		/// </summary>
		public void AddContact (Model.Contact contact)
		{
			try {
				var dbContact = DbContact.New ();
				dbContact.Id = contact.Id;
				dbContact.AccountId = ActiveAccountId;
				dbContact.UserId = contact.UserId;
				dbContact.ExternalId = contact.ExternalId;
				dbContact.Firstname = contact.Firstname;
				dbContact.Lastname = contact.Lastname;
				// Email and Mobile are lower-cased only when non-empty, so the stored email has
				// the same form that RegisterContactFromPhone and RegisterContactFromServer store.
				if (!string.IsNullOrEmpty (contact.Email)) {
					dbContact.Email = contact.Email.ToLower ();
				}
				if (!string.IsNullOrEmpty (contact.Mobile)) {
					dbContact.Mobile = contact.Mobile.ToLower ();
				}
				dbContact.AvatarData = contact.AvatarData;
				dbContact.AvatarUrl = contact.AvatarUrl;
				dbContact.MetaData = contact.MetaData;
				dbContact.Created = DateTime.Now;
				dbContact.NeedsPushed = false;
				dbContact.IsActive = true;
				dbContact.PushedDate = DateTime.Now;

				DbContact.Insert (dbContact);

			} catch (Exception ex) {
				// The error is logged and shown but not rethrown, so the caller gets no signal
				// that the insert failed.
				HandleError (ex);
			}
		}

		/// <summary>
		/// Upserts a server user key by its Id. Id and UserId are set only on a new row, and the
		/// other fields are overwritten each time. There is no try/catch here;
		/// RegisterUserFromServer calls it inside its own try block, so its HandleError receives
		/// these errors.
		/// </summary>
		public void AddUserKey (Shared.Model.UserKey userKey)
		{
			var dbUserKey = DbUserKey.DetailByIdWithRetry (userKey.Id);
			if (dbUserKey == null) {
				dbUserKey = DbUserKey.New ();
				dbUserKey.Id = userKey.Id;
				dbUserKey.UserId = userKey.UserId;
			}
			dbUserKey.Key = userKey.Key;
			dbUserKey.KeyType = userKey.KeyType;
			dbUserKey.Created = Mapper.MapUnixTime (userKey.Created);
			dbUserKey.Modified = Mapper.MapUnixTime (userKey.Modified);
			dbUserKey.IsActive = userKey.IsActive;
			dbUserKey.Save ();
		}

		/// <summary>
		/// An unknown key id does nothing. Exceptions reach the caller.
		/// </summary>
		public void DeleteUserKey (Guid userKeyId)
		{
			var dbUserKey = DbUserKey.DetailById (userKeyId);
			if (dbUserKey != null) {
				DbUserKey.Delete (dbUserKey);
			}
		}

		public bool FacebookUserExist (string facebookToken)
		{
			// Existence check only; no account row is created or changed.
			return (DbAccount.DetailByFacebookTokenWithRetry (facebookToken) != null);
		}


		public Model.Setting GetSetting ()
		{
			try {
				// Reads the first setting row. On an empty table First throws
				// InvalidOperationException, which is reported and turned into a null result.
				// UpdateSetting writes this row with Id 1.
				return Mapper.Map (DbSetting.AllWithRetry ().First ());
			} catch (Exception ex) {
				HandleError (ex);
			}
			return null;
		}

		/// <summary>
		/// Soft delete: the row stays, but with IsActive false RetrieveActivities no longer lists
		/// it. Returns false both when no activity with this id exists for the active account and
		/// when an error was caught.
		/// </summary>
		public bool HideActivity (Guid activityId)
		{
			bool result = false;
			try {
				var dbActivity = DbActivity.DetailByIdAndAccountId (activityId, ActiveAccountId);
				if (dbActivity != null) {
					dbActivity.IsActive = false;
					DbActivity.UpdateWithRetry (dbActivity);
					result = true;
				}
			} catch (Exception ex) {
				HandleError (ex);
			}
			return result;
		}

		/// <summary>
		/// Soft-deletes the contact and queues the change for upload. NeedsPushed true with a
		/// cleared PushedDate puts it in RetrieveContactsToPush, and IsActive false makes it appear
		/// in RetrieveHiddenContactIds. Modified is stamped with local time.
		/// </summary>
		public bool HideContact (Guid contactId)
		{
			bool result = false;
			try {
				var dbContact = DbContact.DetailByIdWithRetry (contactId);
				if (dbContact != null) {
					dbContact.IsActive = false;
					dbContact.NeedsPushed = true;
					dbContact.PushedDate = null;
					dbContact.Modified = DateTime.Now;
					DbContact.UpdateWithRetry (dbContact);
					result = true;
				}
			} catch (Exception ex) {
				HandleError (ex);
			}
			return result;
		}

		/// <summary>
		/// Updates an existing account only. An account id with no row is ignored and nothing is
		/// created.
		/// </summary>
		public void RegisterAccount (Model.Account account)
		{
			try {
				var dbAccount = DbAccount.DetailByIdWithRetry (account.AccountId);
				if (dbAccount != null) {
					Mapper.DatabaseMap (account, dbAccount);
					DbAccount.UpdateWithRetry (dbAccount);
				}
			} catch (Exception ex) {
				HandleError (ex);
			}
		}

		/// <summary>
		/// Returns wether the activity is the same or changed since the last registration on the server
		/// </summary>
		/// <param name="activity">Activity.</param>
		public bool RegisterActivityFromServer (Shared.Model.Activity activity, string language)
		{
			// True when a row was inserted or when the stored row's serialized form differs after
			// the server values are applied.
			bool hasChanged = false;
			try {
				var dbActivity = DbActivity.DetailByIdAndAccountIdWithRetry (activity.Id, ActiveAccountId);
				if (dbActivity == null) {
					// item does not exist
					dbActivity = DbActivity.New ();
					dbActivity.AccountId = ActiveAccountId;
					dbActivity.Id = activity.Id;
					dbActivity.ContactId = activity.ContactId;
					dbActivity.UserId = activity.UserId;
					dbActivity.IxdetecId = activity.IxdetecId;

					dbActivity.ResourceKey = activity.ResourceKey;
					dbActivity.ResourceParameters = activity.ResourceParameters;

					// The mapped server time is marked as UTC and then converted to local time.
					// Both branches use the same conversion, so an unchanged server activity
					// serializes identically and is not reported as changed.
					dbActivity.Created = DateTime.SpecifyKind (Mapper.MapUnixTime (activity.Created), DateTimeKind.Utc).ToLocalTime ();
					dbActivity.Modified = DateTime.SpecifyKind (Mapper.MapUnixTime (activity.Modified), DateTimeKind.Utc).ToLocalTime ();

					dbActivity.Type = activity.Type;
					dbActivity.IsActive = activity.IsActive;

					DbActivity.InsertWithRetry (dbActivity);
					hasChanged = true;
				} else {
					// item exist, lets check if the existing item has changed
					var jsv1 = dbActivity.ToJsv ();
					// jsv1 snapshots the row before these assignments. IsActive is not copied for
					// an existing row, so an activity hidden locally with HideActivity stays
					// hidden when the server sends it again.
					dbActivity.UserId = activity.UserId;
					dbActivity.IxdetecId = activity.IxdetecId;
					dbActivity.ContactId = activity.ContactId;
					dbActivity.Type = activity.Type;
					dbActivity.ResourceKey = activity.ResourceKey;
					dbActivity.ResourceParameters = activity.ResourceParameters;
					dbActivity.Created = DateTime.SpecifyKind (Mapper.MapUnixTime (activity.Created), DateTimeKind.Utc).ToLocalTime ();
					dbActivity.Modified = DateTime.SpecifyKind (Mapper.MapUnixTime (activity.Modified), DateTimeKind.Utc).ToLocalTime ();

					if (!jsv1.Equals (dbActivity.ToJsv ())) {
						DbActivity.UpdateWithRetry (dbActivity);
						hasChanged = true;
					}
				}
			} catch (Exception ex) {
				HandleError (ex);
			}
			return hasChanged;
		}

		public void RegisterContactFromPhone (Model.Contact contact)
		{
			try {
				// Matches first by the address-book ExternalId. Only when that fails does it look
				// for an active contact by email, then by any mobile number in the metadata. A
				// contact found through email or mobile only has a missing avatar filled in and is
				// otherwise left as stored.
				var dbContact = DbContact.DetailByExternalIdAndAccountId (contact.ExternalId, ActiveAccountId);
				if (dbContact == null) {
					if (!string.IsNullOrEmpty (contact.Email)) {
						dbContact = DbContact.DetailByEmailAndAccountIdAndIsActive (contact.Email, ActiveAccountId, true);
					}

					// Each mobile key from the metadata gets a leading plus before the lookup, for
					// example key 4512345678 is searched as +4512345678. The first number that
					// matches wins.
					if (dbContact == null && contact.MetaData != null) {
						var metaData = contact.MetaData.FromJson<ContactMetaDataSet> ();
						var mobileKeyType = KeyType.Mobile.ToStringValue ();
						foreach (var kd in metaData.Where(m => m.KeyType == mobileKeyType)) {
							var number = string.Format ("+{0}", kd.Key);
							dbContact = DbContact.DetailByMobileAndAccountIdAndIsActive (number, ActiveAccountId, true);
							if (dbContact != null) {
								break;
							}
						}
					}

					if (dbContact != null) {

						// Image data is copied only when the stored contact has neither an avatar
						// URL nor image data. An avatar that is already stored is therefore never
						// replaced by the phone's image.
						if (string.IsNullOrEmpty (dbContact.AvatarUrl) && string.IsNullOrEmpty (dbContact.AvatarData) && contact.AvatarData != null) {
							dbContact.AvatarData = contact.AvatarData;
							// We do not want to update the Modified field.  
							// That is the modified on the server
							DbContact.UpdateWithRetry (dbContact);
						}
						return;
					}
				}

				// A new phone contact gets a fresh Id and the active account, and it is queued for
				// push. It is active only when it has an email, so a contact known by phone number
				// alone is stored inactive.
				if (dbContact == null) {
					// Add the contact
					dbContact = Mapper.DatabaseMap (contact);
					if (dbContact.Email != null) {
						dbContact.Email = dbContact.Email.ToLower ();
					}
					dbContact.Id = Guid.NewGuid ();
					dbContact.AccountId = ActiveAccountId;
					dbContact.Created = DateTime.Now;
					dbContact.NeedsPushed = true;
					dbContact.PushedDate = null;
					dbContact.IsActive = !string.IsNullOrEmpty (contact.Email);

					DbContact.InsertWithRetry (dbContact);
				} else {
					// Timestamp rule: if the stored Modified is at least the phone's LastModified
					// (for example stored 10:05, phone 10:00), the stored data wins and only a
					// missing avatar is filled in.
					var contactModifiedFromPhone = contact.LastModified;
					if (dbContact.Modified >= contactModifiedFromPhone) {
						if (string.IsNullOrEmpty (dbContact.AvatarUrl) && string.IsNullOrEmpty (dbContact.AvatarData) && contact.AvatarData != null) {
							dbContact.AvatarData = contact.AvatarData;
							// We do not want to update the Modified field.  
							// That is the modified on the server
							DbContact.UpdateWithRetry (dbContact);
						}
						// The database is more update so we let it rule it for now
						return;
					}

					var jsv1 = dbContact.ToJsv ();

					// Existing contact - we need to check if they have been changed
					var isActive = dbContact.IsActive;
					// IsActive is saved before the mapping and restored after it, so a phone edit
					// cannot change whether the contact is active. The JSV comparison then decides
					// whether any other field changed.
					Mapper.DatabaseMap (contact, dbContact);
					dbContact.IsActive = isActive;

					if (!jsv1.Equals (dbContact.ToJsv ())) {
						// The contact information have changed.  We mark it as needes push
						// so the next time a push cycle is performance it will push the
						// contact to the server
						dbContact.NeedsPushed = true;

						DbContact.UpdateWithRetry (dbContact);
					}
				}
			} catch (Exception ex) {
				HandleError (ex);
			}
		}

		/// <summary>
		/// Returns true or false whether the server has updated this item
		/// </summary>
		/// <param name="contact">Contact.</param>
		public bool RegisterContactFromServer (Shared.Model.Contact contact)
		{
			// Upserts by Id alone. A new row takes the active account and the server's ExternalId,
			// while an existing row keeps its own account and ExternalId.
			bool needsUpdate = false;
			try {
				var dbContact = DbContact.DetailById (contact.Id);
				if (dbContact == null) {
					dbContact = DbContact.New ();
					dbContact.Id = contact.Id;
					dbContact.AccountId = ActiveAccountId;
					dbContact.ExternalId = contact.ExternalId;
					dbContact.IsActive = contact.IsActive;
					needsUpdate = true;
				}

				// When the mapped server Modified equals DateTime.MinValue, the row's Created is
				// used instead. Created itself falls back to that modified value when
				// contact.Created is not positive.
				DateTime modified = Mapper.MapUnixTime (contact.Modified);
				if (modified == DateTime.MinValue) {
					modified = dbContact.Created;
				}

				// Snapshot for change detection. The result returned is this comparison, taken
				// after all the server values have been applied.
				var jsv1 = dbContact.ToJsv ();

				dbContact.FacebookId = contact.FacebookId;
				dbContact.UserId = contact.UserId;
				dbContact.Firstname = contact.Firstname;
				dbContact.Lastname = contact.Lastname;
				dbContact.AvatarUrl = contact.AvatarUrl;
				// A server avatar URL takes precedence, so any image data stored locally is
				// dropped.
				if (!string.IsNullOrEmpty (dbContact.AvatarUrl)) {
					dbContact.AvatarData = null;
				}
				// An empty server email leaves the stored email in place, while Mobile is
				// overwritten even with a null or empty value.
				if (!string.IsNullOrEmpty (contact.Email)) {
					dbContact.Email = contact.Email.ToLower ();
				}
				dbContact.Mobile = contact.Mobile;
				dbContact.Created = contact.Created > 0 ? Mapper.MapUnixTime (contact.Created) : modified;
				dbContact.Modified = modified;
				// Server data counts as pushed. Clearing NeedsPushed removes a pending local edit
				// from the push queue once the row is saved.
				dbContact.NeedsPushed = false;
				dbContact.PushedDate = DateTime.Now;
				dbContact.IsActive = contact.IsActive;

				needsUpdate = !jsv1.Equals (dbContact.ToJsv ());

				if (needsUpdate) {
					dbContact.Save ();
				}

			} catch (Exception ex) {
				HandleError (ex);
			}

			return needsUpdate;
		}

		/// <summary>
		/// Upserts an event and its invitees inside one transaction on the event database. The
		/// event is matched by its server IxdetecId within the active account.
		/// </summary>
		public bool RegisterIxdetec (Model.Ixdetec ixdetec)
		{
			bool hasChanged = false;
			try {
				RunInTransaction (() => {
					var dbIxdetec = DbIxdetec.DetailByIxdetecIdAndAccountIdWithRetry (ixdetec.IxdetecId, ActiveAccountId);
					if (dbIxdetec == null) {
						// Ixdetec does not exist - create it
						dbIxdetec = DbIxdetec.New ();
						Mapper.DatabaseMap (ixdetec, dbIxdetec);
						// The Id is assigned after the mapping, so whatever the mapper writes to
						// Id is replaced by a new local key.
						dbIxdetec.Id = Guid.NewGuid ();
						dbIxdetec.AccountId = ActiveAccountId;
						DbIxdetec.InsertWithRetry (dbIxdetec);
						hasChanged = true;
					} else {
						// Ixdetec does exist 
						Mapper.DatabaseMap (ixdetec, dbIxdetec);
						dbIxdetec.AccountId = ActiveAccountId;
						hasChanged = true;
						if (hasChanged) {
							DbIxdetec.UpdateWithRetry (dbIxdetec);
						}
					}

					// Also update invitee
					foreach (var invitee in ixdetec.Invitees) {
						// Invitees are keyed by the local event row id, not by the server
						// IxdetecId.
						var inviteeHasChanged = RegisterIxdetecInvitee (invitee, dbIxdetec.Id);
						// RegisterIxdetecInvitee catches its own exceptions, so a failing invitee
						// is reported without aborting the transaction or the remaining invitees.
						// Any invitee that changed marks the whole event as changed.
						if (inviteeHasChanged) {
							hasChanged = true;
						}
					}
				});
			} catch (Exception ex) {
				HandleError (ex);
			}
			return hasChanged;
		}

		public Model.Account RegisterUserFromServer (User user)
		{
			// Register the account
			try {
				// The account is keyed by the server user id. A new account gets its own fresh
				// local Id, which differs from UserId.
				var dbAccount = DbAccount.DetailByUserIdWithRetry (user.Id);
				if (dbAccount == null) {
					dbAccount = DbAccount.New ();
					dbAccount.Id = Guid.NewGuid ();
					dbAccount.UserId = user.Id;
				}
				dbAccount.Firstname = user.Firstname;
				dbAccount.Lastname = user.Lastname;
				dbAccount.Email = user.Email;
				dbAccount.Mobile = user.Mobile;
				dbAccount.AvatarUrl = user.AvatarUrl;
				dbAccount.TimeZone = user.TimeZone;
				dbAccount.Language = user.Language;
				dbAccount.Permissions = user.Permissions;
				// FacebookId is only overwritten when the server sends one, so a link stored
				// earlier survives a payload that has none.
				if (!string.IsNullOrEmpty (user.FacebookId)) {
					dbAccount.FacebookId = user.FacebookId;
				}
				dbAccount.Created = Mapper.MapUnixTime (user.Created);
				dbAccount.Modified = Mapper.MapUnixTime (user.Modified);

				dbAccount.Save ();

				// Add the user keys
				if (user.UserKeys != null) {
					foreach (var userKey in user.UserKeys) {
						AddUserKey (userKey);
					}
				}

				var result = Mapper.DatabaseMap (dbAccount);

				// The returned account carries every key stored for the user, including keys that
				// were saved earlier and are absent from this payload, because AddUserKey never
				// deletes.
				result.UserKeySet = Mapper.DatabaseMap (DbUserKey.ListByUserId (result.UserId));

				return result;
			} catch (Exception ex) {
				HandleError (ex);
			}
			return null;
		}

		/// <summary>
		/// Returns null both for an unknown account id and on error.
		/// </summary>
		public Model.Account RetrieveAccount (Guid accountId)
		{
			try {
				var dbAccount = DbAccount.DetailByIdWithRetry (accountId);
				if (dbAccount == null) {
					return null;
				}
				var result = Mapper.DatabaseMap (dbAccount);

				var dbUserKeys = DbUserKey.ListByUserId (dbAccount.UserId);
				result.UserKeySet = Mapper.DatabaseMap (dbUserKeys);

				return result;
			} catch (Exception ex) {
				HandleError (ex);
			}
			return null;
		}

		public Model.ActivitySet RetrieveActivities ()
		{
			try {
				// Loads all active activities of the account, then keeps in memory only those
				// created within the last month. AddMonths clamps the day to the end of a shorter
				// month.
				var dbActivities = DbActivity.ListByAccountIdAndIsActiveWithRetry (ActiveAccountId, true);
				return Mapper.DatabaseMap (dbActivities
					.Where (a => a.Created > DateTime.Now.AddMonths (-1)).ToList ());
			} catch (Exception ex) {
				HandleError (ex);
			}
			return null;
		}

		public Model.Activity RetrieveActivity (Guid activityId)
		{
			try {
				// Scoped to the active account, so an activity of another account is not returned.
				return Mapper.DatabaseMap (DbActivity.DetailByIdAndAccountId (activityId, ActiveAccountId));
			} catch (Exception ex) {
				HandleError (ex);
			}
			return null;
		}

		public Model.Contact RetrieveContactByContactId (Guid contactId)
		{
			try {
				// Looks the contact up by Id only, without restricting it to the active account.
				return Mapper.DatabaseMap (DbContact.DetailById (contactId));
			} catch (Exception ex) {
				HandleError (ex);
			}
			return null;
		}


		public ContactForList RetrieveContactByEmail (string email)
		{
			try {
				// Only active contacts of the active account match. The email is passed on as
				// given; the write paths in this class store emails lower-cased.
				return Mapper.DatabaseListMap (DbContact.DetailByEmailAndAccountIdAndIsActive (email, ActiveAccountId, true));
			} catch (Exception ex) {
				HandleError (ex);
			}
			return null;
		}

		public ContactForList RetrieveContactByUserid (Guid userId)
		{
			try {
				return Mapper.DatabaseListMap (DbContact.DetailByUserIdAndAccountIdWithRetry (userId, ActiveAccountId));
			} catch (Exception ex) {
				HandleError (ex);
			}
			return null;
		}

		public ContactForListSet RetrieveContacts (bool withSMSContacts)
		{
			try {
				return Mapper.DatabaseListMap (DbContact.ListActiveContacts (ActiveAccountId, withSMSContacts));
			} catch (Exception ex) {
				HandleError (ex);
			}
			return null;
		}

		public ContactSet RetrieveContactsToPush ()
		{
			try {
				// Push queue: contacts flagged NeedsPushed by HideContact or
				// RegisterContactFromPhone. SetContactPushed clears the flag for a contact.
				return Mapper.DatabaseMap (DbContact.ListByNeedsPushedAndAccountIdWithRetry (true, ActiveAccountId));
			} catch (Exception ex) {
				HandleError (ex);
			}
			return null;
		}

		public Model.Ixdetec RetrieveIxdetec (Guid ixdetecId)
		{
			// Looks the event up by server IxdetecId, then loads its invitees by the local row Id,
			// the key RegisterIxdetecInvitee stores them under. No try/catch, so errors reach the
			// caller.
			var dbIxdetec = DbIxdetec.DetailByIxdetecIdAndAccountIdWithRetry (ixdetecId, ActiveAccountId);
			if (dbIxdetec != null) {
				var ixdetec = Mapper.DatabaseMap (dbIxdetec);
				ixdetec.Invitees = Mapper.DatabaseMap (DbInvitee.ListByIxdetecIdWithRetry (dbIxdetec.Id));

				return ixdetec;
			}
			return null;
		}

		public IxdetecSet RetrieveIxdetecs ()
		{
			try {
				var result = new IxdetecSet ();

				var dbIxdetecs = DbIxdetec.ListByAccountId (ActiveAccountId);

				// Keeps events created within the last three months, filtered in memory, and
				// includes cancelled ones. When the invitee query returns null, Invitees is left
				// as the mapper set it.
				foreach (var dbIxdetec in dbIxdetecs.Where (d => d.Created > DateTime.Now.AddMonths (-3))) {
					var ixdetec = Mapper.DatabaseMap (dbIxdetec);
					var dbInvitees = DbInvitee.ListByIxdetecIdWithRetry (dbIxdetec.Id);
					if (dbInvitees != null) {
						ixdetec.Invitees = Mapper.DatabaseMap (dbInvitees);
					}
					result.Add (ixdetec);
				}

				return result;
			} catch (Exception ex) {
				HandleError (ex);
			}
			return null;
		}

		public IxdetecSet RetrieveCurrentIxdetecs ()
		{
			try {
				var result = new IxdetecSet ();

				var dbIxdetecs = DbIxdetec.ListByAccountId (ActiveAccountId);
				// Lists active events that start after 01:00 today, local time. For example, an
				// event at 00:30 today is excluded and one at 09:00 is included. Cancelled events
				// (IsActive false, set by SetIxdetecCancel) are left out, and there is no
				// created-date limit.
				var oneOClockToday = DateTime.Today.AddHours (1);
				foreach (var dbIxdetec in dbIxdetecs) {
					if (dbIxdetec.IsActive && dbIxdetec.Start > oneOClockToday) {
						var ixdetec = Mapper.DatabaseMap (dbIxdetec);
						ixdetec.Invitees = Mapper.DatabaseMap (DbInvitee.ListByIxdetecIdWithRetry (dbIxdetec.Id));
						result.Add (ixdetec);
					}
				}

				return result;
			} catch (Exception ex) {
				HandleError (ex);
			}
			return null;
		}

		public List<InviteeStat> RetrieveInviteeStats (Guid userId)
		{
			// Passes the active account on to the query without error handling.
			return DbInvitee.ListInviteeStats (userId, ActiveAccountId);
		}

		public void SetContactPushed (Guid contactId)
		{
			try {
				// Removes the contact from the push queue and records the push time. An unknown id
				// does nothing.
				var dbContact = DbContact.DetailById (contactId);
				if (dbContact != null) {
					dbContact.NeedsPushed = false;
					dbContact.PushedDate = DateTime.Now;
					DbContact.UpdateWithRetry (dbContact);
				}
			} catch (Exception ex) {
				HandleError (ex);
			}
		}

		public void SetIxdetecCancel (Guid ixdetecId)
		{
			// Cancelling is a local soft delete by server id: the row stays but leaves
			// RetrieveCurrentIxdetecs. No try/catch.
			var dbIxdetec = DbIxdetec.DetailByIxdetecIdAndAccountIdWithRetry (ixdetecId, ActiveAccountId);
			if (dbIxdetec != null) {
				dbIxdetec.IsActive = false;
				DbIxdetec.UpdateWithRetry (dbIxdetec);
			}
		}

		public void SetIxdetecStatus (Guid userId, Guid ixdetecId, int status)
		{
			try {
				// The event is found under the account linked to userId, while the invitee row is
				// looked up under ActiveAccountId. Both lookups use the event's local row Id.
				var dbAccount = DbAccount.DetailByUserId (userId);
				var dbIxdetec = DbIxdetec.DetailByIxdetecIdAndAccountIdWithRetry (ixdetecId, dbAccount.Id);
				if (dbIxdetec != null) {
					dbIxdetec.MyInviteStatus = status;
					DbIxdetec.UpdateWithRetry (dbIxdetec);
					// also update invitee
					var dbInvitee = DbInvitee.DetailByIxdetecIdAndUserIdAndAccountIdWithRetry (dbIxdetec.Id, userId, ActiveAccountId);
					if (dbInvitee != null) {
						dbInvitee.InviteStatus = status;
						DbInvitee.UpdateWithRetry (dbInvitee);
					}
				}
			} catch (Exception ex) {
				HandleError (ex);
			}
		}


		public void UpdateResourceItem (string language, string group, string key, string text)
		{
			try {
				// Base text belongs to Resources.CurrentLanguageId, and other languages live in
				// translation rows keyed by resource Id and language code. Items are found by
				// group and key only, whatever the language.
				var dbTextResourceItem = DbTextResource.DetailByGroupAndKeyWithRetry (group, key);
				if (dbTextResourceItem == null) {
					// Create new text resource item
					dbTextResourceItem = DbTextResource.New ();
					dbTextResourceItem.Group = group;
					dbTextResourceItem.Key = key;
					dbTextResourceItem.Text = text;
					// The item is saved before the translation row that references its Id is
					// created. A new item takes the given text as its base text even when the text
					// is in another language.
					dbTextResourceItem.SaveWithRetry ();
					if (language != Resources.CurrentLanguageId) {
						var dbTextResourceItemTranslation = DbTextResourceTranslation.New ();
						dbTextResourceItemTranslation.TextResourceId = dbTextResourceItem.Id;
						dbTextResourceItemTranslation.LanguageCode = language;
						dbTextResourceItemTranslation.Text = text;
						dbTextResourceItemTranslation.SaveWithRetry ();
					}
				} else {
					if (language == Resources.CurrentLanguageId) {
						dbTextResourceItem.Text = text;
						dbTextResourceItem.SaveWithRetry ();
					} else {
						// Update the translation
						var dbTextResourceItemTranslation = DbTextResourceTranslation.DetailByTextResourceIdAndLanguageCodeWithRetry (dbTextResourceItem.Id, language);
						if (dbTextResourceItemTranslation == null) {
							dbTextResourceItemTranslation = DbTextResourceTranslation.New ();
							dbTextResourceItemTranslation.TextResourceId = dbTextResourceItem.Id;
							dbTextResourceItemTranslation.LanguageCode = language;
						}
						dbTextResourceItemTranslation.Text = text;
						dbTextResourceItemTranslation.SaveWithRetry ();
					}
				}
			} catch (Exception ex) {
				HandleError (ex);
			}
		}

		public void UpdateSetting (Ixdetec.Client.ClientService.Model.Setting setting)
		{
			try {
				var dbSetting = Mapper.Map (setting);
				// The setting table is treated as a single row: Id is forced to 1 and the row is
				// updated, never inserted.
				dbSetting.Id = 1;
				DbSetting.UpdateWithRetry (dbSetting);
			} catch (Exception ex) {
				HandleError (ex);
			}
		}

		/// <summary>
		/// Stores or updates a contact of the active account under its own Id.
		/// </summary>
		public void RegisterContact (Model.Contact contact)
		{
			try {
				var dbContact = DbContact.DetailByIdWithRetry (contact.Id);
				if (dbContact == null) {
					// Unlike RegisterContactFromPhone, this sets no NeedsPushed, Created or
					// lower-cased email; the mapped values are stored as they come.
					dbContact = Mapper.DatabaseMap (contact);
					dbContact.AccountId = ActiveAccountId;
					DbContact.InsertWithRetry (dbContact);
				} else {
					Mapper.DatabaseMap (contact, dbContact);
					dbContact.AccountId = ActiveAccountId;
					DbContact.UpdateWithRetry (dbContact);
				}
			} catch (Exception ex) {
				HandleError (ex);
			}
		}

		public void RemoveContactByExternalId (string externalId)
		{
			try {
				// Hard delete with bound parameters. Unlike RemoveContacts, it removes inactive
				// (hidden) rows too.
				ContactDatabase.GetConnection ().Execute ("delete from \"DbContact\" where \"AccountId\" = ? And \"ExternalId\" = ?", ActiveAccountId, externalId);
			} catch (Exception ex) {
				HandleError (ex);
			}
		}

		/// <summary>
		/// Removes the active account's contacts of one source: FromPhone those with a phone
		/// address-book id (ExternalId), FromServer the others. Hidden (deleted) contacts are kept.
		/// </summary>
		public void RemoveContacts (SyncType source)
		{
			try {
				// SourceCondition contributes one of two fixed SQL fragments; the account id and
				// flag are bound as parameters.
				ContactDatabase.GetConnection ().Execute ("delete from \"DbContact\" where \"AccountId\" = ? And \"IsActive\" = ? And " + SourceCondition (source), ActiveAccountId, true);
			} catch (Exception ex) {
				HandleError (ex);
			}
		}

		/// <summary>
		/// Removes the active account's contacts of one source modified after the given time.
		/// </summary>
		public void RemoveContactsNewerThan (SyncType source, DateTime modified)
		{
			try {
				// There is no IsActive filter, so hidden contacts modified after the given time
				// are removed too.
				ContactDatabase.GetConnection ().Execute ("delete from \"DbContact\" where \"AccountId\" = ? And \"Modified\" > ? And " + SourceCondition (source), ActiveAccountId, modified);
			} catch (Exception ex) {
				HandleError (ex);
			}
		}

		/// <summary>
		/// The ids of the active account's hidden (deleted) contacts.
		/// </summary>
		public List<Guid> RetrieveHiddenContactIds ()
		{
			try {
				// Full rows are fetched and then projected to Ids in memory. On error an empty
				// list is returned, which looks the same as having no hidden contacts.
				return DbContact.QueryWithRetry ("select * from \"DbContact\" where \"AccountId\" = ? And \"IsActive\" = ?", ActiveAccountId, false).Select (c => c.Id).ToList ();
			} catch (Exception ex) {
				HandleError (ex);
			}
			return new List<Guid> ();
		}

		/// <summary>
		/// The active account's contacts that came from the server (no phone address-book id).
		/// </summary>
		public ContactSet RetrieveContactsFromServer ()
		{
			try {
				// Only account and source are filtered, so inactive contacts are included.
				return Mapper.DatabaseMap (DbContact.QueryWithRetry ("select * from \"DbContact\" where \"AccountId\" = ? And " + SourceCondition (SyncType.FromServer), ActiveAccountId));
			} catch (Exception ex) {
				HandleError (ex);
			}
			return new ContactSet ();
		}

		/// <summary>
		/// The value the last successful sync of this type recorded for the active account, 0 when
		/// none has.
		/// </summary>
		public long RetrieveLastSync (SyncType syncType)
		{
			try {
				// Revision rows are keyed by the account id, stored in their UserId column, and by
				// SyncKey. For example, FromServer reads the key SYNC_FROMSERVER.
				var dbRevision = DbRevision.DetailByUserIdAndKeyWithRetry (ActiveAccountId, SyncKey (syncType));
				if (dbRevision != null) {
					return dbRevision.Value;
				}
			} catch (Exception ex) {
				HandleError (ex);
			}
			return 0L;
		}

		/// <summary>
		/// Records a sync's value for the active account (kept in the revision table under the
		/// account id); a failed sync records nothing.
		/// </summary>
		public void SyncCompleted (bool success, SyncType syncType, long value)
		{
			if (!success) {
				return;
			}
			try {
				var key = SyncKey (syncType);
				// Upsert: the first completed sync of a type inserts the row, and later ones
				// overwrite its Value.
				var dbRevision = DbRevision.DetailByUserIdAndKeyWithRetry (ActiveAccountId, key);
				if (dbRevision == null) {
					dbRevision = DbRevision.New ();
					dbRevision.UserId = ActiveAccountId;
					dbRevision.Key = key;
					dbRevision.Value = value;
					DbRevision.InsertWithRetry (dbRevision);
				} else {
					dbRevision.Value = value;
					DbRevision.UpdateWithRetry (dbRevision);
				}
			} catch (Exception ex) {
				HandleError (ex);
			}
		}

		private static string SyncKey (SyncType syncType)
		{
			// The enum name is upper-cased with invariant rules, so the key does not depend on the
			// device culture. For example, SyncType.FromPhone gives SYNC_FROMPHONE.
			return "SYNC_" + syncType.ToString ().ToUpperInvariant ();
		}

		private static string SourceCondition (SyncType source)
		{
			// FromPhone selects rows with a non-empty ExternalId, and any other SyncType selects
			// rows whose ExternalId is null or empty. The two conditions split the table with no
			// overlap.
			return source == SyncType.FromPhone
				? "(\"ExternalId\" IS NOT NULL And \"ExternalId\" <> '')"
				: "(\"ExternalId\" IS NULL Or \"ExternalId\" = '')";
		}

		private void HandleError (Exception ex)
		{
			// Logs the exception, then publishes its message and stack trace for display. Nothing
			// is rethrown, so callers carry on to their default return value.
			Log.Error (ex);
			MessengerHub.ShowError.Publish (this, string.Format ("DataService exception\n{0}\n{1}", ex.Message, ex.StackTrace), true, false);
		}

		private bool RegisterIxdetecInvitee (Model.Invitee invitee, Guid ixdetecId)
		{
			bool hasChanged = false;
			try {
				DbInvitee dbInvitee = null;
				// Looks for an existing invitee of this local event by ContactId first, then by
				// UserId, both within the active account. An invitee with neither value always
				// becomes a new row.
				if (invitee.ContactId.HasValue) {
					dbInvitee = DbInvitee.DetailByIxdetecIdAndContactIdAndAccountIdWithRetry (ixdetecId, invitee.ContactId.Value, ActiveAccountId);
				}

				if (dbInvitee == null) {
					if (invitee.UserId.HasValue) {
						dbInvitee = DbInvitee.DetailByIxdetecIdAndUserIdAndAccountIdWithRetry (ixdetecId, invitee.UserId.Value, ActiveAccountId);
					}
				}

				if (dbInvitee == null) {
					dbInvitee = DbInvitee.New ();
					Mapper.DatabaseMap (invitee, dbInvitee);
					// Id is set after the mapping so the local key is always new. IxdetecId is the
					// local event row Id passed in.
					dbInvitee.Id = Guid.NewGuid ();
					dbInvitee.IxdetecId = ixdetecId;
					dbInvitee.AccountId = ActiveAccountId;
					DbInvitee.InsertWithRetry (dbInvitee);
					hasChanged = true;
				} else {
					// Snapshot for change detection. IxdetecId is reapplied after the mapping so
					// the row stays under the local event key. AccountId is not reassigned,
					// because the lookup already limited the row to the active account.
					var jsv1 = dbInvitee.ToJsv ();
					Mapper.DatabaseMap (invitee, dbInvitee);
					dbInvitee.IxdetecId = ixdetecId;
					hasChanged = !jsv1.Equals (dbInvitee.ToJsv ());
					if (hasChanged) {
						DbInvitee.UpdateWithRetry (dbInvitee);
					}
				}
			} catch (Exception ex) {
				HandleError (ex);
			}
			return hasChanged;
		}


		private void RunInTransaction (Action action)
		{
			// The transaction covers only the connection returned by
			// IxdetecDatabase.GetConnection.
			IxdetecDatabase.GetConnection ().RunInTransaction (action);
		}
	}
}
