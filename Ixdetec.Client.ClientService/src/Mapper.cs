using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.ViewModels.Inbox;
using Ixdetec.Client.ClientService.Database.Activity;
using Ixdetec.Client.ClientService.Database.Contact;
using Ixdetec.Client.ClientService.Database.Main;
using Ixdetec.Client.ClientService.Database.MainIxdetec;
using TelraTec;
using DbUserKey = Ixdetec.Client.ClientService.Database.Main.DbUserKey;
using DbContact = Ixdetec.Client.ClientService.Database.Contact.DbContact;
using DbIxdetec = Ixdetec.Client.ClientService.Database.MainIxdetec.DbIxdetec;
using User = Ixdetec.Shared.Model.User;
using UserKey = Ixdetec.Client.ClientService.Model.UserKey;
using UserKeyShared = Ixdetec.Shared.Model.UserKey;

namespace Ixdetec.Client.ClientService
{
	/// <summary>
	/// Hand-written conversions between three shapes: the server transfer objects (timestamps as
	/// Unix milliseconds, avatars as Base64), the service model, and the database rows (coordinates
	/// as float). Each entity has a constructing overload and an in-place overload. The two must
	/// copy the same fields, or new objects and updated objects will disagree.
	/// </summary>
	public static class Mapper
	{
		#region Static Methods

		/// <summary>
		/// Narrowing to float keeps only about 7 significant digits. Near latitude 52 the gap
		/// between adjacent floats is 2^-18 degrees (about 3.8e-6, roughly 0.4 m). Near longitude
		/// 150 it is 2^-17 degrees (about 7.6e-6, roughly 0.85 m at the equator). For example,
		/// 52.3702157 is stored as about 52.37022.
		/// </summary>
		public static float MapDoubleFloat(double input)
		{
			return (float)input;
		}

		/// <summary>
		/// Widening is exact but cannot bring back digits dropped by the float overload. A
		/// coordinate that has been to the database and back differs from the server value by up to
		/// half a float step.
		/// </summary>
		public static double MapDoubleFloat(float input)
		{
			return (double)input;
		}

		/// <summary>
		/// Maps <see cref="System.String"/> to <see cref="System.Byte"/> array.
		/// </summary>
		/// <param name="input">The <see cref="System.String"/> to be mapped.</param>
		public static Byte[] MapBase64String(String input)
		{
			// Both null and "" become null rather than an empty array, so callers must handle a
			// null avatar. Text that is not valid Base64 makes Convert.FromBase64String throw
			// FormatException; that exception is not caught here.
			if (String.IsNullOrEmpty(input))
			{
				return null;
			}
			return System.Convert.FromBase64String(input);
		}

		/// <summary>
		/// Maps <see cref="System.Byte"/> array to <see cref="System.String"/>.
		/// </summary>
		/// <param name="input">The <see cref="System.Byte"/> array to be mapped.</param>
		public static String MapBase64String(Byte[] input)
		{
			// This null check keeps the null-means-absent rule in both directions, matching the
			// string overload above.
			if(input == null)
			{
				return null;
			}
			// A null array stays null. An empty array becomes "", and the reverse overload turns
			// "" into null, so an empty array does not survive a round trip.
			return System.Convert.ToBase64String(input, 0, input.Length);
		}

		/// <summary>
		/// Maps a unix timestamp with millisecond precision to a <see cref="DateTime"/>.
		/// </summary>
		/// <param name="lastDateTime">The <see cref="Int64"/> to be mapped.</param>
		public static DateTime MapUnixTime(Int64 lastDateTime)
		{
			// Zero is treated as "not set" and maps to DateTime.MinValue, not to the Unix epoch.
			// Callers can therefore test for MinValue, but a real timestamp of exactly
			// 1970-01-01T00:00:00.000 cannot be told apart from a missing one.
			if (lastDateTime == 0)
			{
				return DateTime.MinValue;
			}
			// Any nonzero value, negative ones included, goes to the extension unchanged. For
			// example, 1000 means one second after the epoch, because the unit is milliseconds,
			// not seconds.
			return ServiceStack.Text.DateTimeExtensions.FromUnixTimeMs(lastDateTime);
		}

		/// <summary>
		/// Maps a <see cref="DateTime"/> to a unix timestamp with millisecond precision.
		/// </summary>
		/// <param name="lastDateTime">The <see cref="DateTime"/> to be mapped.</param>
		public static Int64 MapUnixTime(DateTime lastDateTime)
		{
			// Unlike the reverse overload, DateTime.MinValue gets no special case here. Whatever
			// the extension returns for it is sent as is, so MinValue does not reliably turn back
			// into 0.
			return ServiceStack.Text.DateTimeExtensions.ToUnixTimeMs(lastDateTime);
		}

		/// <summary>
		/// Maps a <see cref="Ixdetec.Client.ClientService.Model.Ixdetec"/> to a <see cref="Ixdetec.Shared.Model.Ixdetec"/>.
		/// </summary>
		/// <param name="ixdetec">The <see cref="Ixdetec.Client.ClientService.Model.Ixdetec"/> to be mapped.</param>
		public static Shared.Model.Ixdetec MapService(Model.Ixdetec ixdetec)
		{
			// Only the fields listed here are sent to the server. UserId, OwnerUserId, IsActive,
			// Created, LastModified, the owner's name and avatar, and Invitees are not copied, so
			// changing them on the model has no effect on this outbound object.
			return new Shared.Model.Ixdetec {
				Id = ixdetec.IxdetecId,
				Description = ixdetec.Description,
				Url = ixdetec.Url,
				Seats = ixdetec.Seats,
				Start = MapUnixTime(ixdetec.Start),
				Timezone = ixdetec.Timezone,
				Type = ixdetec.Type,
				MyInviteStatus = ixdetec.MyInviteStatus,
				LocationId = ixdetec.LocationId,
				LocationIcon = ixdetec.LocationIcon,
				LocationName = ixdetec.LocationName,
				LocationTitle = ixdetec.LocationTitle,
				LocationPlace = ixdetec.LocationPlace,
				LocationCountry = ixdetec.LocationCountry,
				LocationType = ixdetec.LocationType,
				Latitude = ixdetec.Latitude,
				Longitude = ixdetec.Longitude,
				Action = ixdetec.Action,
				ActionParameters = ixdetec.ActionParameters,
				Source = ixdetec.Source,
				QuestionType = ixdetec.QuestionType,
				DetailType = ixdetec.DetailType,
				AcceptAction = ixdetec.AcceptAction,
				DeclineAction = ixdetec.DeclineAction
			};
		}

		/// <summary>
		/// Maps a <see cref="Ixdetec.Shared.Model.Ixdetec"/> to a <see cref="Ixdetec.Client.ClientService.Model.Ixdetec"/>.
		/// </summary>
		/// <param name="ixdetec">The <see cref="Ixdetec.Shared.Model.Ixdetec"/> to be mapped.</param>
		/// <param name="accountId">The <see cref="Guid"/> of the account this is related to.</param>
		public static Ixdetec.Client.ClientService.Model.Ixdetec MapService(Ixdetec.Shared.Model.Ixdetec ixdetec, Guid accountId)
		{
			// Builds a service-layer event from the server transfer object and stamps every
			// invitee with the given accountId. The server copy carries no account of its own, so
			// the caller must pass the account this data belongs to.
			var model = new Model.Ixdetec();
			model.AccountId = accountId;
			model.UserId = ixdetec.UserId;
			model.IxdetecId = ixdetec.Id;
			model.Description = ixdetec.Description;
			model.Url = ixdetec.Url;
			model.Seats = ixdetec.Seats;
			model.Type = ixdetec.Type;
			model.IsActive = ixdetec.IsActive;
			model.OwnerUserId = ixdetec.OwnerUserId;
			// A server Modified of 0 is replaced just below by Created, so this assignment is only
			// provisional.
			model.LastModified = MapUnixTime(ixdetec.Modified);
			model.Created = MapUnixTime(ixdetec.Created);
			// The server value is re-tagged as UTC whatever kind MapUnixTime returned, then
			// shifted to device local time. So Model.Ixdetec.Start holds local wall-clock time,
			// while Created and LastModified keep the kind MapUnixTime gives them. Code that
			// compares Start with Created must allow for this difference.
			model.Start = DateTime.SpecifyKind(MapUnixTime(ixdetec.Start), DateTimeKind.Utc).ToLocalTime();
			model.Timezone = ixdetec.Timezone;
			// This fallback must run after Created is assigned on the line above, or LastModified
			// would be overwritten with an unset value. With Modified = 0 the earlier MapUnixTime
			// call already gave DateTime.MinValue, so without this step an event never edited on
			// the server would sort as the oldest item instead of by creation time.
			if (ixdetec.Modified == 0)
			{
				model.LastModified = model.Created;
			}
			model.MyInviteStatus = ixdetec.MyInviteStatus;
			model.OwnerAvatarUrl = ixdetec.OwnerAvatarUrl;
			model.OwnerFirstname = ixdetec.OwnerFirstname;
			model.OwnerLastname = ixdetec.OwnerLastname;
			// OwnerUserId is also assigned earlier; both assignments read the same source, so the
			// second one changes nothing.
			model.OwnerUserId = ixdetec.OwnerUserId;
			model.OwnerIsMuted = ixdetec.OwnerIsMuted;
			model.LocationId = ixdetec.LocationId;
			model.LocationIcon = ixdetec.LocationIcon;
			model.LocationName = ixdetec.LocationName;
			model.LocationPlace = ixdetec.LocationPlace;
			model.LocationCountry = ixdetec.LocationCountry;
			model.LocationTitle = ixdetec.LocationTitle;
			model.LocationType = ixdetec.LocationType;
			model.Latitude = ixdetec.Latitude;
			model.Longitude = ixdetec.Longitude;
			model.Action = ixdetec.Action;
			model.ActionParameters = ixdetec.ActionParameters;
			model.Source = ixdetec.Source;
			model.QuestionType = ixdetec.QuestionType;
			model.DetailType = ixdetec.DetailType;
			model.AcceptAction = ixdetec.AcceptAction;
			model.DeclineAction = ixdetec.DeclineAction;

			// A fresh InviteeSet is always created, so no earlier invitees are kept. If
			// ixdetec.Invitees is null, the foreach below throws NullReferenceException. An empty
			// list gives an empty set.
			model.Invitees = new InviteeSet();
			foreach (var invitee in ixdetec.Invitees)
			{
				// Only the fields listed below are copied from the server invitee. IxdetecId is
				// not set in this loop, so it keeps the Model.Invitee default.
				var accountInvitee = new Model.Invitee();
				accountInvitee.UserId = invitee.UserId;
				accountInvitee.ContactId = invitee.ContactId;
				accountInvitee.AvatarUrl = invitee.AvatarUrl;
				accountInvitee.Firstname = invitee.Firstname;
				accountInvitee.Lastname = invitee.Lastname;
				// Invitees take the account from the parameter, the same as the event, so an event
				// and its invitees always share one AccountId.
				accountInvitee.AccountId = accountId;
				accountInvitee.InviteStatus = invitee.InviteStatus;
				accountInvitee.InviterId = invitee.InviterId;
				accountInvitee.IsMuted = invitee.IsMuted;
				// Invitee times go through MapUnixTime, so 0 becomes DateTime.MinValue. Unlike the
				// event itself, a zero Modified is not replaced by Created here.
				accountInvitee.Created = MapUnixTime(invitee.Created);
				accountInvitee.Modified = MapUnixTime(invitee.Modified);
				model.Invitees.Add(accountInvitee);
			}

			return model;
		}

		/// <summary>
		/// Maps a <see cref="Shared.Model.Activity"/> of the given account to a <see cref="Model.Activity"/>.
		/// </summary>
		/// <param name="source">The <see cref="Shared.Model.Activity"/> to be mapped.</param>
		/// <param name="accountId">The local account the activity belongs to.</param>
		public static Model.Activity MapService(Shared.Model.Activity source, Guid accountId)
		{
			var destination = new Model.Activity();
			destination.AccountId = accountId;
			destination.ContactId = source.ContactId;
			// The server time is UTC; it is kept as local time, as DataService stores it.
			destination.Created = DateTime.SpecifyKind(MapUnixTime(source.Created), DateTimeKind.Utc).ToLocalTime();
			destination.IxdetecId = source.IxdetecId;
			destination.Id = source.Id;
			destination.ResourceKey = source.ResourceKey;
			destination.ResourceParameters = source.ResourceParameters;
			destination.Type = source.Type;
			destination.UserId = source.UserId;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Ixdetec.Client.ClientService.Model.Ixdetec"/> to a <see cref="Ixdetec.Client.ClientService.ViewModels.Inbox.InboxCell"/>.
		/// </summary>
		/// <param name="source">The <see cref="Ixdetec.Client.ClientService.Model.Ixdetec"/> to be mapped.</param>
		public static InboxCell Map(Ixdetec.Client.ClientService.Model.Ixdetec source)
		{
			var destination = new InboxCell();
			destination.AcceptAction = source.AcceptAction;
			destination.AccountId = source.AccountId;
			destination.Action = source.Action;
			destination.ActionParameters = source.ActionParameters;
			destination.Created = source.Created;
			destination.DeclineAction = source.DeclineAction;
			destination.Description = source.Description;
			destination.DetailType = source.DetailType;
			destination.IxdetecId = source.IxdetecId;
			// The cell gets the same InviteeSet reference the model holds, not a separate copy.
			destination.Invitees = source.Invitees;
			destination.IsActive = source.IsActive;
			destination.LastModified = source.LastModified;
			destination.Latitude = source.Latitude;
			destination.LocationCountry = source.LocationCountry;
			destination.LocationIcon = source.LocationIcon;
			destination.LocationId = source.LocationId;
			destination.LocationName = source.LocationName;
			destination.LocationPlace = source.LocationPlace;
			destination.LocationTitle = source.LocationTitle;
			destination.LocationType = source.LocationType;
			destination.Longitude = source.Longitude;
			destination.MyInviteStatus = source.MyInviteStatus;
			destination.OwnerAvatarUrl = source.OwnerAvatarUrl;
			destination.OwnerFirstname = source.OwnerFirstname;
			destination.OwnerIsMuted = source.OwnerIsMuted;
			destination.OwnerLastname = source.OwnerLastname;
			destination.OwnerUserId = source.OwnerUserId;
			destination.QuestionType = source.QuestionType;
			destination.Seats = source.Seats;
			destination.Source = source.Source;
			destination.Start = source.Start;
			destination.Timezone = source.Timezone;
			destination.Type = source.Type;
			destination.Url = source.Url;
			destination.UserId = source.UserId;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Ixdetec.Client.ClientService.Model.Ixdetec"/> to a <see cref="Ixdetec.Client.ClientService.ViewModels.Inbox.InboxCell"/>.
		/// </summary>
		/// <param name="source">The <see cref="Ixdetec.Client.ClientService.Model.Ixdetec"/> to be mapped.</param>
		/// <param name="destination">The <see cref="Ixdetec.Client.ClientService.ViewModels.Inbox.InboxCell"/> to be mapped to.</param>
		public static void Map(Ixdetec.Client.ClientService.Model.Ixdetec source, InboxCell destination)
		{
			destination.AcceptAction = source.AcceptAction;
			destination.AccountId = source.AccountId;
			destination.Action = source.Action;
			destination.ActionParameters = source.ActionParameters;
			destination.Created = source.Created;
			destination.DeclineAction = source.DeclineAction;
			destination.Description = source.Description;
			destination.DetailType = source.DetailType;
			destination.IxdetecId = source.IxdetecId;
			// As in the constructing overload, Invitees is assigned by reference.
			destination.Invitees = source.Invitees;
			destination.IsActive = source.IsActive;
			destination.LastModified = source.LastModified;
			destination.Latitude = source.Latitude;
			destination.LocationCountry = source.LocationCountry;
			destination.LocationIcon = source.LocationIcon;
			destination.LocationId = source.LocationId;
			destination.LocationName = source.LocationName;
			destination.LocationPlace = source.LocationPlace;
			destination.LocationTitle = source.LocationTitle;
			destination.LocationType = source.LocationType;
			destination.Longitude = source.Longitude;
			destination.MyInviteStatus = source.MyInviteStatus;
			destination.OwnerAvatarUrl = source.OwnerAvatarUrl;
			destination.OwnerFirstname = source.OwnerFirstname;
			destination.OwnerIsMuted = source.OwnerIsMuted;
			destination.OwnerLastname = source.OwnerLastname;
			destination.OwnerUserId = source.OwnerUserId;
			destination.QuestionType = source.QuestionType;
			destination.Seats = source.Seats;
			destination.Source = source.Source;
			destination.Start = source.Start;
			destination.Timezone = source.Timezone;
			destination.Type = source.Type;
			destination.Url = source.Url;
			destination.UserId = source.UserId;
		}

		/// <summary>
		/// Maps a <see cref="List{T}"/> of <see cref="Ixdetec.Client.ClientService.Model.Ixdetec"/> to a <see cref="ObservableCollection{T}"/> of <see cref="InboxCell"/>.
		/// </summary>
		/// <param name="source">The <see cref="List{T}"/> of <see cref="Ixdetec.Client.ClientService.Model.Ixdetec"/> to be mapped.</param>
		public static ObservableCollection<InboxCell> Map(List<Ixdetec.Client.ClientService.Model.Ixdetec> source)
		{
			var destination = new ObservableCollection<InboxCell>();
			foreach (var ixdetec in source)
			{
				destination.Add(Mapper.Map(ixdetec));
			}
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Ixdetec.Client.ClientService.Model.Account"/> to a <see cref="Shared.Model.User"/>.
		/// </summary>
		/// <param name="source">The <see cref="Model.Account"/> to be mapped.</param>
		public static User ServiceMap(Model.Account source)
		{
			var destination = new User();
			destination.AvatarUrl = source.AvatarUrl;
			// Local-only account state, such as device identifier, setup flags and venue search
			// history, is not part of the server user and is left out.
			destination.ChangedPassword = source.ChangedPassword;
			destination.Created = MapUnixTime(source.Created);
			destination.Email = source.Email;
			destination.FacebookId = source.FacebookId;
			destination.Firstname = source.Firstname;
			destination.Language = source.Language;
			destination.Lastname = source.Lastname;
			destination.Mobile = source.Mobile;
			destination.Permissions = source.Permissions;
			destination.TimeZone = source.TimeZone;
			// Resolves to the UserKeySet-to-Shared.Model.UserKeySet overload. A null UserKeySet
			// makes Enumerable.Select throw ArgumentNullException.
			destination.UserKeys = ServiceMap(source.UserKeySet);
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Ixdetec.Client.ClientService.Model.Account"/> to a <see cref="Shared.Model.User"/>.
		/// </summary>
		/// <param name="source">The <see cref="Model.Account"/> to be mapped.</param>
		/// <param name="destination">The <see cref="Shared.Model.User"/> to be mapped to.</param>
		public static void ServiceMap(Model.Account source, User destination)
		{
			destination.AvatarUrl = source.AvatarUrl;
			destination.ChangedPassword = source.ChangedPassword;
			destination.Created = MapUnixTime(source.Created);
			destination.Email = source.Email;
			destination.FacebookId = source.FacebookId;
			destination.Firstname = source.Firstname;
			destination.Language = source.Language;
			destination.Lastname = source.Lastname;
			destination.Mobile = source.Mobile;
			destination.Permissions = source.Permissions;
			destination.TimeZone = source.TimeZone;
			destination.UserKeys = ServiceMap(source.UserKeySet);
		}

		/// <summary>
		/// Maps a <see cref="Shared.Model.User"/> to a <see cref="Ixdetec.Client.ClientService.Model.Account"/>.
		/// </summary>
		/// <param name="source">The <see cref="Shared.Model.User"/> to be mapped.</param>
		public static Model.Account ServiceMap(User source)
		{
			var destination = new Model.Account();
			destination.AvatarUrl = source.AvatarUrl;
			destination.ChangedPassword = source.ChangedPassword;
			// A server Created of 0 becomes DateTime.MinValue; see MapUnixTime.
			destination.Created = MapUnixTime(source.Created);
			destination.Email = source.Email;
			destination.FacebookId = source.FacebookId;
			destination.Firstname = source.Firstname;
			destination.Language = source.Language;
			destination.Lastname = source.Lastname;
			destination.Mobile = source.Mobile;
			destination.Permissions = source.Permissions;
			destination.TimeZone = source.TimeZone;
			// Resolves to the List<UserKeyShared> overload. A null UserKeys list throws
			// ArgumentNullException in Select.
			destination.UserKeySet = ServiceMap(source.UserKeys);
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Shared.Model.User"/> to a <see cref="Ixdetec.Client.ClientService.Model.Account"/>.
		/// </summary>
		/// <param name="source">The <see cref="Shared.Model.User"/> to be mapped.</param>
		/// <param name="destination">The <see cref="Model.Account"/> to be mapped to.</param>
		public static void ServiceMap(User source, Model.Account destination)
		{
			destination.AvatarUrl = source.AvatarUrl;
			destination.ChangedPassword = source.ChangedPassword;
			destination.Created = MapUnixTime(source.Created);
			destination.Email = source.Email;
			destination.FacebookId = source.FacebookId;
			destination.Firstname = source.Firstname;
			destination.Language = source.Language;
			destination.Lastname = source.Lastname;
			destination.Mobile = source.Mobile;
			destination.Permissions = source.Permissions;
			destination.TimeZone = source.TimeZone;
			// The key set is replaced as a whole, so keys that exist only locally are dropped.
			destination.UserKeySet = ServiceMap(source.UserKeys);
		}

		/// <summary>
		/// Maps a <see cref="Shared.Model.Contact"/> to a <see cref="Ixdetec.Client.ClientService.Model.Contact"/>.
		/// </summary>
		/// <param name="source">The <see cref="Shared.Model.Contact"/> to be mapped.</param>
		public static Contact ServiceMap(Shared.Model.Contact source)
		{
			var destination = new Contact();
			// Avatar bytes travel as Base64 text. An empty or missing string gives null, and
			// malformed text throws FormatException and aborts the whole mapping.
			destination.AvatarData = MapBase64String(source.AvatarData);
			destination.AvatarUrl = source.AvatarUrl;
			destination.Created = MapUnixTime(source.Created);
			// The server field is Modified and the model field is LastModified; a zero Modified
			// becomes DateTime.MinValue, with no fallback to Created.
			destination.LastModified = MapUnixTime(source.Modified);
			destination.Email = source.Email;
			destination.ExternalId = source.ExternalId;
			destination.FacebookId = source.FacebookId;
			destination.Firstname = source.Firstname;
			destination.Id = source.Id;
			destination.IsActive = source.IsActive;
			destination.Lastname = source.Lastname;
			destination.MetaData = source.MetaData;
			destination.Mobile = source.Mobile;
			destination.UserId = source.UserId;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Shared.Model.Contact"/> to a <see cref="Ixdetec.Client.ClientService.Model.Contact"/>.
		/// </summary>
		/// <param name="source">The <see cref="Shared.Model.Contact"/> to be mapped.</param>
		/// <param name="destination">The <see cref="Model.Contact"/> to be mapped to.</param>
		public static void ServiceMap(Shared.Model.Contact source, Contact destination)
		{
			destination.AvatarData = MapBase64String(source.AvatarData);
			destination.AvatarUrl = source.AvatarUrl;
			destination.Created = MapUnixTime(source.Created);
			destination.LastModified = MapUnixTime(source.Modified);
			destination.Email = source.Email;
			destination.ExternalId = source.ExternalId;
			destination.FacebookId = source.FacebookId;
			destination.Firstname = source.Firstname;
			destination.Id = source.Id;
			destination.IsActive = source.IsActive;
			destination.Lastname = source.Lastname;
			destination.MetaData = source.MetaData;
			destination.Mobile = source.Mobile;
			destination.UserId = source.UserId;
		}

		/// <summary>
		/// Maps a <see cref="List{T}"/> of <see cref="Shared.Model.Contact"/> to a <see cref="Ixdetec.Client.ClientService.Model.ContactSet"/>.
		/// </summary>
		/// <param name="source">The <see cref="List{T}"/> of <see cref="Shared.Model.Contact"/> to be mapped.</param>
		public static ContactSet ServiceMap(List<Shared.Model.Contact> source)
		{
			var destination = new ContactSet();
			destination.AddRange(source.Select(Mapper.ServiceMap));
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Ixdetec.Client.ClientService.Model.Contact"/> to a <see cref="Shared.Model.Contact"/>.
		/// </summary>
		/// <param name="source">The <see cref="Ixdetec.Client.ClientService.Model.Contact"/> to be mapped.</param>
		public static Shared.Model.Contact ServiceMap(Contact source)
		{
			var destination = new Shared.Model.Contact();
			// A null or empty avatar is sent as null in both cases; see MapBase64String.
			destination.AvatarData = MapBase64String(source.AvatarData);
			destination.AvatarUrl = source.AvatarUrl;
			destination.Created = MapUnixTime(source.Created);
			// LastModified goes out under the server name Modified.
			destination.Modified = MapUnixTime(source.LastModified);
			destination.Email = source.Email;
			destination.ExternalId = source.ExternalId;
			destination.FacebookId = source.FacebookId;
			destination.Firstname = source.Firstname;
			destination.Id = source.Id;
			destination.IsActive = source.IsActive;
			destination.Lastname = source.Lastname;
			destination.MetaData = source.MetaData;
			destination.Mobile = source.Mobile;
			destination.UserId = source.UserId;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Ixdetec.Client.ClientService.Model.Contact"/> to a <see cref="Shared.Model.Contact"/>.
		/// </summary>
		/// <param name="source">The <see cref="Ixdetec.Client.ClientService.Model.Contact"/> to be mapped.</param>
		/// <param name="destination">The <see cref="Shared.Model.Contact"/> to be mapped to.</param>
		public static void ServiceMap(Contact source, Shared.Model.Contact destination)
		{
			destination.AvatarData = MapBase64String(source.AvatarData);
			destination.AvatarUrl = source.AvatarUrl;
			destination.Created = MapUnixTime(source.Created);
			destination.Modified = MapUnixTime(source.LastModified);
			destination.Email = source.Email;
			destination.ExternalId = source.ExternalId;
			destination.FacebookId = source.FacebookId;
			destination.Firstname = source.Firstname;
			destination.Id = source.Id;
			destination.IsActive = source.IsActive;
			destination.Lastname = source.Lastname;
			destination.MetaData = source.MetaData;
			destination.Mobile = source.Mobile;
			destination.UserId = source.UserId;
		}

		/// <summary>
		/// Maps a <see cref="ContactSet"/> to a <see cref="List{T}"/> of <see cref="Ixdetec.Shared.Model.Contact"/>.
		/// </summary>
		/// <param name="source">The <see cref="ContactSet"/> to be mapped.</param>
		public static List<Shared.Model.Contact> ServiceMap(ContactSet source)
		{
			return source.Select(Mapper.ServiceMap).ToList();
		}

		/// <summary>
		/// Maps a <see cref="UserKeyShared"/> to a <see cref="Model.UserKey"/>.
		/// </summary>
		/// <param name="source">The <see cref="UserKeyShared"/> to be mapped.</param>
		public static UserKey ServiceMap(UserKeyShared source)
		{
			var destination = new UserKey();
			destination.Created = MapUnixTime(source.Created);
			destination.Id = source.Id;
			destination.IsActive = source.IsActive;
			destination.Key = source.Key;
			destination.KeyType = source.KeyType;
			destination.Modified = MapUnixTime(source.Modified);
			destination.UserId = source.UserId;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="UserKeyShared"/> to a <see cref="Model.UserKey"/>.
		/// </summary>
		/// <param name="source">The <see cref="UserKeyShared"/> to be mapped.</param>
		/// <param name="destination">The <see cref="Model.UserKey"/> to be mapped to.</param>
		public static void ServiceMap(UserKeyShared source, UserKey destination)
		{
			destination.Created = MapUnixTime(source.Created);
			destination.Id = source.Id;
			destination.IsActive = source.IsActive;
			destination.Key = source.Key;
			destination.KeyType = source.KeyType;
			destination.Modified = MapUnixTime(source.Modified);
			destination.UserId = source.UserId;
		}

		/// <summary>
		/// Maps a <see cref="UserKeyShared"/> to a <see cref="Model.UserKeySet"/>.
		/// </summary>
		/// <param name="source">The <see cref="List{T}"/> of <see cref="UserKeyShared"/> to be mapped.</param>
		public static UserKeySet ServiceMap(List<UserKeyShared> source)
		{
			var destination = new UserKeySet();
			destination.AddRange(source.Select(ServiceMap));
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="UserKeySet"/> to a <see cref="Shared.Model.UserKeySet"/>.
		/// </summary>
		/// <param name="source">The <see cref="UserKeySet"/> to be mapped.</param>
		public static Shared.Model.UserKeySet ServiceMap(UserKeySet source)
		{
			var destination = new Shared.Model.UserKeySet();
			destination.AddRange(source.Select(Mapper.ServiceMap));
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Model.UserKey"/> to a <see cref="Shared.Model.UserKey"/>.
		/// </summary>
		/// <param name="source">The <see cref="Model.UserKey"/> to be mapped.</param>
		public static UserKeyShared ServiceMap(UserKey source)
		{
			var destination = new UserKeyShared();
			destination.Created = MapUnixTime(source.Created);
			destination.Id = source.Id;
			destination.IsActive = source.IsActive;
			destination.Key = source.Key;
			destination.KeyType = source.KeyType;
			destination.Modified = MapUnixTime(source.Modified);
			destination.UserId = source.UserId;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Model.UserKey"/> to a <see cref="Shared.Model.UserKey"/>.
		/// </summary>
		/// <param name="source">The <see cref="Model.UserKey"/> to be mapped.</param>
		/// <param name="destination">The <see cref="Shared.Model.UserKey"/> to be mapped to.</param>
		public static void ServiceMap(UserKey source, UserKeyShared destination)
		{
			destination.Created = MapUnixTime(source.Created);
			destination.Id = source.Id;
			destination.IsActive = source.IsActive;
			destination.Key = source.Key;
			destination.KeyType = source.KeyType;
			destination.Modified = MapUnixTime(source.Modified);
			destination.UserId = source.UserId;
		}

		/// <summary>
		/// Maps a <see cref="Account"/> to a <see cref="DbAccount"/>.
		/// </summary>
		/// <param name="source">The <see cref="Account"/> to be mapped.</param>
		public static DbAccount DatabaseMap(Account source)
		{
			var destination = new DbAccount();
			destination.AvatarUrl = source.AvatarUrl;
			destination.ContactAccessRequested = source.ContactAccessRequested;
			destination.Created = source.Created;
			destination.DeviceIdentifier = source.DeviceIdentifier;
			destination.Email = source.Email;
			destination.FacebookId = source.FacebookId;
			destination.Firstname = source.Firstname;
			destination.HasBeenSetup = source.HasBeenSetup;
			destination.HasSeenWelcomeScreen = source.HasSeenWelcomeScreen;
			// The database key column is Id and holds the model's AccountId, not UserId; the two
			// are separate values.
			destination.Id = source.AccountId;
			destination.Language = source.Language;
			destination.LastActivitiesRead = source.LastActivitiesRead;
			destination.LastFacebookContactUpdate = source.LastFacebookContactUpdate;
			destination.Lastname = source.Lastname;
			destination.LastPhoneContactUpdate = source.LastPhoneContactUpdate;
			destination.LastUsedVenueSearchCity = source.LastUsedVenueSearchCity;
			destination.LastUsedVenueSearchLatitude = source.LastUsedVenueSearchLatitude;
			destination.LastUsedVenueSearchLongitude = source.LastUsedVenueSearchLongitude;
			destination.LocationAccessRequested = source.LocationAccessRequested;
			destination.Mobile = source.Mobile;
			destination.Permissions = source.Permissions;
			destination.TimeZone = source.TimeZone;
			destination.UserId = source.UserId;
			// UserKeySet is not stored on DbAccount; keys are persisted separately through the
			// DbUserKey mappings.
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Account"/> to a <see cref="DbAccount"/>.
		/// </summary>
		/// <param name="source">The <see cref="Account"/> to be mapped.</param>
		/// <param name="destination">The <see cref="DbAccount"/> to be mapped to.</param>
		public static void DatabaseMap(Account source, DbAccount destination)
		{
			destination.AvatarUrl = source.AvatarUrl;
			destination.ContactAccessRequested = source.ContactAccessRequested;
			destination.Created = source.Created;
			destination.DeviceIdentifier = source.DeviceIdentifier;
			destination.Email = source.Email;
			destination.FacebookId = source.FacebookId;
			destination.Firstname = source.Firstname;
			destination.HasBeenSetup = source.HasBeenSetup;
			destination.HasSeenWelcomeScreen = source.HasSeenWelcomeScreen;
			destination.Id = source.AccountId;
			destination.Language = source.Language;
			destination.LastActivitiesRead = source.LastActivitiesRead;
			destination.LastFacebookContactUpdate = source.LastFacebookContactUpdate;
			destination.Lastname = source.Lastname;
			destination.LastPhoneContactUpdate = source.LastPhoneContactUpdate;
			destination.LastUsedVenueSearchCity = source.LastUsedVenueSearchCity;
			destination.LastUsedVenueSearchLatitude = source.LastUsedVenueSearchLatitude;
			destination.LastUsedVenueSearchLongitude = source.LastUsedVenueSearchLongitude;
			destination.LocationAccessRequested = source.LocationAccessRequested;
			destination.Mobile = source.Mobile;
			destination.Permissions = source.Permissions;
			destination.TimeZone = source.TimeZone;
			destination.UserId = source.UserId;
		}

		/// <summary>
		/// Maps a <see cref="Ixdetec.Client.ClientService.Database.Main.DbAccount"/> to a <see cref="Model.Account"/>.
		/// </summary>
		/// <param name="source">The <see cref="Ixdetec.Client.ClientService.Database.Main.DbAccount"/> to be mapped.</param>
		public static Model.Account DatabaseMap(DbAccount source)
		{
			var destination = new Model.Account();
			// The database Id becomes the model's AccountId; see the opposite mapping.
			destination.AccountId = source.Id;
			destination.AvatarUrl = source.AvatarUrl;
			destination.ContactAccessRequested = source.ContactAccessRequested;
			destination.Created = source.Created;
			destination.DeviceIdentifier = source.DeviceIdentifier;
			destination.Email = source.Email;
			destination.FacebookId = source.FacebookId;
			destination.Firstname = source.Firstname;
			destination.HasBeenSetup = source.HasBeenSetup;
			destination.HasSeenWelcomeScreen = source.HasSeenWelcomeScreen;
			destination.Language = source.Language;
			destination.LastActivitiesRead = source.LastActivitiesRead;
			destination.LastFacebookContactUpdate = source.LastFacebookContactUpdate;
			destination.Lastname = source.Lastname;
			destination.LastPhoneContactUpdate = source.LastPhoneContactUpdate;
			destination.LastUsedVenueSearchCity = source.LastUsedVenueSearchCity;
			destination.LastUsedVenueSearchLatitude = source.LastUsedVenueSearchLatitude;
			destination.LastUsedVenueSearchLongitude = source.LastUsedVenueSearchLongitude;
			destination.LocationAccessRequested = source.LocationAccessRequested;
			destination.Mobile = source.Mobile;
			destination.Permissions = source.Permissions;
			destination.TimeZone = source.TimeZone;
			destination.UserId = source.UserId;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Ixdetec.Client.ClientService.Database.Main.DbAccount"/> to a <see cref="Model.Account"/>.
		/// </summary>
		/// <param name="source">The <see cref="Ixdetec.Client.ClientService.Database.Main.DbAccount"/> to be mapped.</param>
		/// <param name="destination">The <see cref="Model.Account"/> to be mapped to.</param>
		public static void DatabaseMap(DbAccount source, Model.Account destination)
		{
			destination.AccountId = source.Id;
			destination.AvatarUrl = source.AvatarUrl;
			destination.ContactAccessRequested = source.ContactAccessRequested;
			destination.Created = source.Created;
			destination.DeviceIdentifier = source.DeviceIdentifier;
			destination.Email = source.Email;
			destination.FacebookId = source.FacebookId;
			destination.Firstname = source.Firstname;
			destination.HasBeenSetup = source.HasBeenSetup;
			destination.HasSeenWelcomeScreen = source.HasSeenWelcomeScreen;
			destination.Language = source.Language;
			destination.LastActivitiesRead = source.LastActivitiesRead;
			destination.LastFacebookContactUpdate = source.LastFacebookContactUpdate;
			destination.Lastname = source.Lastname;
			destination.LastPhoneContactUpdate = source.LastPhoneContactUpdate;
			destination.LastUsedVenueSearchCity = source.LastUsedVenueSearchCity;
			destination.LastUsedVenueSearchLatitude = source.LastUsedVenueSearchLatitude;
			destination.LastUsedVenueSearchLongitude = source.LastUsedVenueSearchLongitude;
			destination.LocationAccessRequested = source.LocationAccessRequested;
			destination.Mobile = source.Mobile;
			destination.Permissions = source.Permissions;
			destination.TimeZone = source.TimeZone;
			destination.UserId = source.UserId;
		}

		/// <summary>
		/// Maps a <see cref="Model.UserKey"/> to a <see cref="Database.Main.DbUserKey"/>.
		/// </summary>
		/// <param name="source">The <see cref="Model.UserKey"/> to be mapped.</param>
		public static DbUserKey DatabaseMap(UserKey source)
		{
			var destination = new DbUserKey();
			destination.Created = source.Created;
			destination.Id = source.Id;
			destination.IsActive = source.IsActive;
			destination.Key = source.Key;
			destination.KeyType = source.KeyType;
			destination.Modified = source.Modified;
			destination.UserId = source.UserId;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Model.UserKey"/> to a <see cref="Database.Main.DbUserKey"/>.
		/// </summary>
		/// <param name="source">The <see cref="Model.UserKey"/> to be mapped.</param>
		/// <param name="destination">The <see cref="Database.Main.DbUserKey"/> to be mapped to.</param>
		public static void DatabaseMap(UserKey source, DbUserKey destination)
		{
			destination.Created = source.Created;
			destination.Id = source.Id;
			destination.IsActive = source.IsActive;
			destination.Key = source.Key;
			destination.KeyType = source.KeyType;
			destination.Modified = source.Modified;
			destination.UserId = source.UserId;
		}

		/// <summary>
		/// Maps a <see cref="Model.UserKeySet"/> to a <see cref="Database.Main.DbUserKey"/> <see cref="List{T}"/>.
		/// </summary>
		/// <param name="source">The <see cref="Model.UserKeySet"/> to be mapped.</param>
		public static List<DbUserKey> DatabaseMap(UserKeySet source)
		{
			return source.Select(DatabaseMap).ToList();
		}

		/// <summary>
		/// Maps a <see cref="Database.Main.DbUserKey"/> to a <see cref="Model.UserKey"/>.
		/// </summary>
		/// <param name="source">The <see cref="Database.Main.DbUserKey"/> to be mapped.</param>
		public static UserKey DatabaseMap(DbUserKey source)
		{
			var destination = new UserKey();
			destination.Created = source.Created;
			destination.Id = source.Id;
			destination.IsActive = source.IsActive;
			destination.Key = source.Key;
			destination.KeyType = source.KeyType;
			destination.Modified = source.Modified;
			destination.UserId = source.UserId;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Database.Main.DbUserKey"/> to a <see cref="Model.UserKey"/>.
		/// </summary>
		/// <param name="source">The <see cref="Database.Main.DbUserKey"/> to be mapped.</param>
		/// <param name="destination">The <see cref="Model.UserKey"/> to be mapped to.</param>
		public static void DatabaseMap(DbUserKey source, UserKey destination)
		{
			destination.Created = source.Created;
			destination.Id = source.Id;
			destination.IsActive = source.IsActive;
			destination.Key = source.Key;
			destination.KeyType = source.KeyType;
			destination.Modified = source.Modified;
			destination.UserId = source.UserId;
		}

		/// <summary>
		/// Maps a <see cref="DbUserKey"/> <see cref="List{T}"/> to a <see cref="Model.UserKeySet"/>.
		/// </summary>
		/// <param name="source">The <see cref="DbUserKey"/> <see cref="List{T}"/> to be mapped.</param>
		public static UserKeySet DatabaseMap(List<DbUserKey> source)
		{
			var destination = new UserKeySet();
			destination.AddRange(source.Select(DatabaseMap));
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Model.Contact"/> to a <see cref="DbContact"/>.
		/// </summary>
		/// <param name="source">The <see cref="Model.Contact"/> to be mapped.</param>
		public static DbContact DatabaseMap(Contact source)
		{
			var destination = new DbContact();
			destination.AccountId = source.AccountId;
			destination.AvatarData = source.AvatarData;
			destination.AvatarUrl = source.AvatarUrl;
			destination.Created = source.Created;
			destination.Email = source.Email;
			destination.ExternalId = source.ExternalId;
			destination.FacebookId = source.FacebookId;
			destination.Firstname = source.Firstname;
			destination.Id = source.Id;
			destination.IsActive = source.IsActive;
			destination.Lastname = source.Lastname;
			destination.MetaData = source.MetaData;
			destination.Mobile = source.Mobile;
			destination.NeedsPushed = source.NeedsPushed;
			destination.UserId = source.UserId;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Model.Contact"/> to a <see cref="DbContact"/>.
		/// </summary>
		/// <param name="source">The <see cref="Model.Contact"/> to be mapped.</param>
		/// <param name="destination">The <see cref="DbContact"/> to be mapped to.</param>
		public static void DatabaseMap(Contact source, DbContact destination)
		{
			destination.AccountId = source.AccountId;
			destination.AvatarData = source.AvatarData;
			destination.AvatarUrl = source.AvatarUrl;
			destination.Created = source.Created;
			destination.Email = source.Email;
			destination.ExternalId = source.ExternalId;
			destination.FacebookId = source.FacebookId;
			destination.Firstname = source.Firstname;
			destination.Id = source.Id;
			destination.IsActive = source.IsActive;
			destination.Lastname = source.Lastname;
			destination.MetaData = source.MetaData;
			destination.Mobile = source.Mobile;
			destination.NeedsPushed = source.NeedsPushed;
			destination.UserId = source.UserId;
		}

		/// <summary>
		/// Maps a <see cref="ContactSet"/> to a <see cref="DbContact"/> <see cref="List{T}"/>.
		/// </summary>
		/// <param name="source">The <see cref="ContactSet"/> to be mapped.</param>
		public static List<DbContact> DatabaseMap(ContactSet source)
		{
			return source.Select(DatabaseMap).ToList();
		}

		/// <summary>
		/// Maps a <see cref="DbContact"/> to a <see cref="Model.Contact"/>.
		/// </summary>
		/// <param name="source">The <see cref="DbContact"/> to be mapped.</param>
		public static Model.Contact DatabaseMap(DbContact source)
		{
			var destination = new Model.Contact();
			destination.AccountId = source.AccountId;
			destination.AvatarData = source.AvatarData;
			destination.AvatarUrl = source.AvatarUrl;
			destination.Created = source.Created;
			destination.Email = source.Email;
			destination.ExternalId = source.ExternalId;
			destination.FacebookId = source.FacebookId;
			destination.Firstname = source.Firstname;
			destination.Id = source.Id;
			destination.IsActive = source.IsActive;
			destination.Lastname = source.Lastname;
			destination.MetaData = source.MetaData;
			destination.Mobile = source.Mobile;
			destination.NeedsPushed = source.NeedsPushed;
			destination.UserId = source.UserId;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="DbContact"/> to a <see cref="Model.Contact"/>.
		/// </summary>
		/// <param name="source">The <see cref="DbContact"/> to be mapped.</param>
		/// <param name="destination">The <see cref="Model.Contact"/> to be mapped to.</param>
		public static void DatabaseMap(DbContact source, Model.Contact destination)
		{
			destination.AccountId = source.AccountId;
			destination.AvatarData = source.AvatarData;
			destination.AvatarUrl = source.AvatarUrl;
			destination.Created = source.Created;
			destination.Email = source.Email;
			destination.ExternalId = source.ExternalId;
			destination.FacebookId = source.FacebookId;
			destination.Firstname = source.Firstname;
			destination.Id = source.Id;
			destination.IsActive = source.IsActive;
			destination.Lastname = source.Lastname;
			destination.MetaData = source.MetaData;
			destination.Mobile = source.Mobile;
			destination.NeedsPushed = source.NeedsPushed;
			destination.UserId = source.UserId;
		}

		/// <summary>
		/// Maps a <see cref="DbContact"/> <see cref="List{T}"/> to a <see cref="Model.ContactSet"/>.
		/// </summary>
		/// <param name="source">The <see cref="DbContact"/> <see cref="List{T}"/> to be mapped.</param>
		public static ContactSet DatabaseMap(List<DbContact> source)
		{
			var destination = new ContactSet();
			destination.AddRange(source.Select(DatabaseMap));
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Model.ContactForList"/> to a <see cref="DbContact"/>.
		/// </summary>
		/// <param name="source">The <see cref="Model.ContactForList"/> to be mapped.</param>
		public static DbContact DatabaseListMap(ContactForList source)
		{
			var destination = new DbContact();
			destination.AvatarData = source.AvatarData;
			destination.AvatarUrl = source.AvatarUrl;
			destination.Email = source.Email;
			destination.FacebookId = source.FacebookId;
			destination.Firstname = source.Firstname;
			destination.Id = source.Id;
			destination.Lastname = source.Lastname;
			destination.Mobile = source.Mobile;
			destination.UserId = source.UserId;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Model.ContactForList"/> to a <see cref="DbContact"/>.
		/// </summary>
		/// <param name="source">The <see cref="Model.ContactForList"/> to be mapped.</param>
		/// <param name="destination">The <see cref="DbContact"/> to be mapped to.</param>
		public static void DatabaseListMap(ContactForList source, DbContact destination)
		{
			destination.AvatarData = source.AvatarData;
			destination.AvatarUrl = source.AvatarUrl;
			destination.Email = source.Email;
			destination.FacebookId = source.FacebookId;
			destination.Firstname = source.Firstname;
			destination.Id = source.Id;
			destination.Lastname = source.Lastname;
			destination.Mobile = source.Mobile;
			destination.UserId = source.UserId;
		}

		/// <summary>
		/// Maps a <see cref="ContactForListSet"/> to a <see cref="DbContact"/> <see cref="List{T}"/>.
		/// </summary>
		/// <param name="source">The <see cref="ContactForListSet"/> to be mapped.</param>
		public static List<DbContact> DatabaseListMap(ContactForListSet source)
		{
			return source.Select(DatabaseListMap).ToList();
		}

		/// <summary>
		/// Maps a <see cref="DbContact"/> to a <see cref="Model.ContactForList"/>.
		/// </summary>
		/// <param name="source">The <see cref="DbContact"/> to be mapped.</param>
		public static Model.ContactForList DatabaseListMap(DbContact source)
		{
			var destination = new Model.ContactForList();
			destination.AvatarData = source.AvatarData;
			destination.AvatarUrl = source.AvatarUrl;
			destination.Email = source.Email;
			destination.FacebookId = source.FacebookId;
			destination.Firstname = source.Firstname;
			destination.Id = source.Id;
			destination.Lastname = source.Lastname;
			destination.Mobile = source.Mobile;
			destination.UserId = source.UserId;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="DbContact"/> to a <see cref="Model.ContactForList"/>.
		/// </summary>
		/// <param name="source">The <see cref="DbContact"/> to be mapped.</param>
		/// <param name="destination">The <see cref="Model.ContactForList"/> to be mapped to.</param>
		public static void DatabaseListMap(DbContact source, Model.ContactForList destination)
		{
			destination.AvatarData = source.AvatarData;
			destination.AvatarUrl = source.AvatarUrl;
			destination.Email = source.Email;
			destination.FacebookId = source.FacebookId;
			destination.Firstname = source.Firstname;
			destination.Id = source.Id;
			destination.Lastname = source.Lastname;
			destination.Mobile = source.Mobile;
			destination.UserId = source.UserId;
		}

		/// <summary>
		/// Maps a <see cref="DbContact"/> <see cref="List{T}"/> to a <see cref="Model.ContactForListSet"/>.
		/// </summary>
		/// <param name="source">The <see cref="DbContact"/> <see cref="List{T}"/> to be mapped.</param>
		public static ContactForListSet DatabaseListMap(List<DbContact> source)
		{
			var destination = new ContactForListSet();
			destination.AddRange(source.Select(DatabaseListMap));
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Model.Ixdetec"/> to a <see cref="DbIxdetec"/>.
		/// </summary>
		/// <param name="source">The <see cref="Model.Ixdetec"/> to be mapped.</param>
		public static DbIxdetec DatabaseMap(Model.Ixdetec source)
		{
			var destination = new DbIxdetec();
			destination.AcceptAction = source.AcceptAction;
			// A null AccountId is stored as Guid.Empty. When the row is read back it comes out as
			// Guid.Empty, not null, so "no account" becomes an empty Guid after a save and load.
			destination.AccountId = source.AccountId.GetValueOrDefault();
			destination.Action = source.Action;
			destination.ActionParameters = source.ActionParameters;
			// A null Created is stored as default(DateTime), which is DateTime.MinValue. That is
			// the same value MapUnixTime uses for a server timestamp of 0.
			destination.Created = source.Created.GetValueOrDefault();
			destination.DeclineAction = source.DeclineAction;
			destination.Description = source.Description;
			destination.DetailType = source.DetailType;
			destination.IxdetecId = source.IxdetecId;
			destination.IsActive = source.IsActive;
			// Coordinates are narrowed to float here, so the database row holds the precision
			// described at MapDoubleFloat. Reading the row back through DatabaseMap(DbIxdetec)
			// gives the rounded value, not the original double.
			destination.Latitude = MapDoubleFloat(source.Latitude);
			destination.LocationCountry = source.LocationCountry;
			destination.LocationIcon = source.LocationIcon;
			destination.LocationId = source.LocationId;
			destination.LocationName = source.LocationName;
			destination.LocationPlace = source.LocationPlace;
			destination.LocationTitle = source.LocationTitle;
			destination.LocationType = source.LocationType;
			// The same float narrowing as Latitude; a longitude step is twice as coarse because
			// its magnitude can go above 128.
			destination.Longitude = MapDoubleFloat(source.Longitude);
			destination.MyInviteStatus = source.MyInviteStatus;
			destination.OwnerAvatarUrl = source.OwnerAvatarUrl;
			destination.OwnerFirstname = source.OwnerFirstname;
			destination.OwnerIsMuted = source.OwnerIsMuted;
			destination.OwnerLastname = source.OwnerLastname;
			// A null OwnerUserId and a null UserId (below) are stored as their type's default
			// value. After reloading, they cannot be told apart from a real default value.
			destination.OwnerUserId = source.OwnerUserId.GetValueOrDefault();
			destination.QuestionType = source.QuestionType;
			destination.Seats = source.Seats;
			destination.Source = source.Source;
			destination.Start = source.Start;
			destination.Timezone = source.Timezone;
			destination.Type = source.Type;
			destination.Url = source.Url;
			destination.UserId = source.UserId.GetValueOrDefault();
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Model.Ixdetec"/> to a <see cref="DbIxdetec"/>.
		/// </summary>
		/// <param name="source">The <see cref="Model.Ixdetec"/> to be mapped.</param>
		/// <param name="destination">The <see cref="DbIxdetec"/> to be mapped to.</param>
		public static void DatabaseMap(Model.Ixdetec source, DbIxdetec destination)
		{
			destination.AcceptAction = source.AcceptAction;
			// The in-place overload applies the same null-to-default rules as the constructing
			// overload above. Keep the two in step when fields change.
			destination.AccountId = source.AccountId.GetValueOrDefault();
			destination.Action = source.Action;
			destination.ActionParameters = source.ActionParameters;
			destination.Created = source.Created.GetValueOrDefault();
			destination.DeclineAction = source.DeclineAction;
			destination.Description = source.Description;
			destination.DetailType = source.DetailType;
			destination.IxdetecId = source.IxdetecId;
			destination.IsActive = source.IsActive;
			destination.Latitude = MapDoubleFloat(source.Latitude);
			destination.LocationCountry = source.LocationCountry;
			destination.LocationIcon = source.LocationIcon;
			destination.LocationId = source.LocationId;
			destination.LocationName = source.LocationName;
			destination.LocationPlace = source.LocationPlace;
			destination.LocationTitle = source.LocationTitle;
			destination.LocationType = source.LocationType;
			destination.Longitude = MapDoubleFloat(source.Longitude);
			destination.MyInviteStatus = source.MyInviteStatus;
			destination.OwnerAvatarUrl = source.OwnerAvatarUrl;
			destination.OwnerFirstname = source.OwnerFirstname;
			destination.OwnerIsMuted = source.OwnerIsMuted;
			destination.OwnerLastname = source.OwnerLastname;
			destination.OwnerUserId = source.OwnerUserId.GetValueOrDefault();
			destination.QuestionType = source.QuestionType;
			destination.Seats = source.Seats;
			destination.Source = source.Source;
			destination.Start = source.Start;
			destination.Timezone = source.Timezone;
			destination.Type = source.Type;
			destination.Url = source.Url;
			destination.UserId = source.UserId.GetValueOrDefault();
		}

		/// <summary>
		/// Maps a <see cref="IxdetecSet"/> to a <see cref="DbIxdetec"/> <see cref="List{T}"/>.
		/// </summary>
		/// <param name="source">The <see cref="IxdetecSet"/> to be mapped.</param>
		public static List<DbIxdetec> DatabaseMap(IxdetecSet source)
		{
			return source.Select(DatabaseMap).ToList();
		}

		/// <summary>
		/// Maps a <see cref="DbIxdetec"/> to a <see cref="Model.Ixdetec"/>.
		/// </summary>
		/// <param name="source">The <see cref="DbIxdetec"/> to be mapped.</param>
		public static Model.Ixdetec DatabaseMap(DbIxdetec source)
		{
			var destination = new Model.Ixdetec();
			destination.AcceptAction = source.AcceptAction;
			// The database columns are not nullable, so the model gets a value even when the
			// original was null; see the GetValueOrDefault calls in the opposite direction.
			destination.AccountId = source.AccountId;
			destination.Action = source.Action;
			destination.ActionParameters = source.ActionParameters;
			destination.Created = source.Created;
			destination.DeclineAction = source.DeclineAction;
			destination.Description = source.Description;
			destination.DetailType = source.DetailType;
			destination.IxdetecId = source.IxdetecId;
			destination.IsActive = source.IsActive;
			// Widening back from the stored float; the digits lost when saving stay lost.
			destination.Latitude = MapDoubleFloat(source.Latitude);
			destination.LocationCountry = source.LocationCountry;
			destination.LocationIcon = source.LocationIcon;
			destination.LocationId = source.LocationId;
			destination.LocationName = source.LocationName;
			destination.LocationPlace = source.LocationPlace;
			destination.LocationTitle = source.LocationTitle;
			destination.LocationType = source.LocationType;
			destination.Longitude = MapDoubleFloat(source.Longitude);
			destination.MyInviteStatus = source.MyInviteStatus;
			destination.OwnerAvatarUrl = source.OwnerAvatarUrl;
			destination.OwnerFirstname = source.OwnerFirstname;
			destination.OwnerIsMuted = source.OwnerIsMuted;
			destination.OwnerLastname = source.OwnerLastname;
			destination.OwnerUserId = source.OwnerUserId;
			destination.QuestionType = source.QuestionType;
			destination.Seats = source.Seats;
			destination.Source = source.Source;
			destination.Start = source.Start;
			destination.Timezone = source.Timezone;
			destination.Type = source.Type;
			destination.Url = source.Url;
			destination.UserId = source.UserId;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="DbIxdetec"/> to a <see cref="Model.Ixdetec"/>.
		/// </summary>
		/// <param name="source">The <see cref="DbIxdetec"/> to be mapped.</param>
		/// <param name="destination">The <see cref="Model.Ixdetec"/> to be mapped to.</param>
		public static void DatabaseMap(DbIxdetec source, Model.Ixdetec destination)
		{
			destination.AcceptAction = source.AcceptAction;
			destination.AccountId = source.AccountId;
			destination.Action = source.Action;
			destination.ActionParameters = source.ActionParameters;
			destination.Created = source.Created;
			destination.DeclineAction = source.DeclineAction;
			destination.Description = source.Description;
			destination.DetailType = source.DetailType;
			destination.IxdetecId = source.IxdetecId;
			destination.IsActive = source.IsActive;
			destination.Latitude = MapDoubleFloat(source.Latitude);
			destination.LocationCountry = source.LocationCountry;
			destination.LocationIcon = source.LocationIcon;
			destination.LocationId = source.LocationId;
			destination.LocationName = source.LocationName;
			destination.LocationPlace = source.LocationPlace;
			destination.LocationTitle = source.LocationTitle;
			destination.LocationType = source.LocationType;
			destination.Longitude = MapDoubleFloat(source.Longitude);
			destination.MyInviteStatus = source.MyInviteStatus;
			destination.OwnerAvatarUrl = source.OwnerAvatarUrl;
			destination.OwnerFirstname = source.OwnerFirstname;
			destination.OwnerIsMuted = source.OwnerIsMuted;
			destination.OwnerLastname = source.OwnerLastname;
			destination.OwnerUserId = source.OwnerUserId;
			destination.QuestionType = source.QuestionType;
			destination.Seats = source.Seats;
			destination.Source = source.Source;
			destination.Start = source.Start;
			destination.Timezone = source.Timezone;
			destination.Type = source.Type;
			destination.Url = source.Url;
			destination.UserId = source.UserId;
		}

		/// <summary>
		/// Maps a <see cref="DbIxdetec"/> <see cref="List{T}"/> to a <see cref="IxdetecSet"/>.
		/// </summary>
		/// <param name="source">The <see cref="DbIxdetec"/> <see cref="List{T}"/> to be mapped.</param>
		public static IxdetecSet DatabaseMap(List<DbIxdetec> source)
		{
			var destination = new IxdetecSet();
			destination.AddRange(source.Select(DatabaseMap));
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Model.Invitee"/> to a <see cref="DbInvitee"/>.
		/// </summary>
		/// <param name="source">The <see cref="Model.Invitee"/> to be mapped.</param>
		public static DbInvitee DatabaseMap(Invitee source)
		{
			var destination = new DbInvitee();
			destination.AccountId = source.AccountId;
			destination.AvatarUrl = source.AvatarUrl;
			destination.ContactId = source.ContactId;
			destination.Created = source.Created;
			destination.IxdetecId = source.IxdetecId;
			destination.Firstname = source.Firstname;
			destination.InviterId = source.InviterId;
			destination.InviteStatus = source.InviteStatus;
			destination.IsMuted = source.IsMuted;
			destination.Lastname = source.Lastname;
			destination.UserId = source.UserId;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Model.Invitee"/> to a <see cref="DbInvitee"/>.
		/// </summary>
		/// <param name="source">The <see cref="Model.Invitee"/> to be mapped.</param>
		/// <param name="destination">The <see cref="DbInvitee"/> to be mapped to.</param>
		public static void DatabaseMap(Invitee source, DbInvitee destination)
		{
			destination.AccountId = source.AccountId;
			destination.AvatarUrl = source.AvatarUrl;
			destination.ContactId = source.ContactId;
			destination.Created = source.Created;
			destination.IxdetecId = source.IxdetecId;
			destination.Firstname = source.Firstname;
			destination.InviterId = source.InviterId;
			destination.InviteStatus = source.InviteStatus;
			destination.IsMuted = source.IsMuted;
			destination.Lastname = source.Lastname;
			destination.UserId = source.UserId;
		}

		/// <summary>
		/// Maps a <see cref="InviteeSet"/> to a <see cref="DbInvitee"/> <see cref="List{T}"/>.
		/// </summary>
		/// <param name="source">The <see cref="InviteeSet"/> to be mapped.</param>
		public static List<DbInvitee> DatabaseMap(InviteeSet source)
		{
			return source.Select(DatabaseMap).ToList();
		}

		/// <summary>
		/// Maps a <see cref="DbInvitee"/> to a <see cref="Model.Invitee"/>.
		/// </summary>
		/// <param name="source">The <see cref="DbInvitee"/> to be mapped.</param>
		public static Model.Invitee DatabaseMap(DbInvitee source)
		{
			var destination = new Model.Invitee();
			destination.AccountId = source.AccountId;
			destination.AvatarUrl = source.AvatarUrl;
			destination.ContactId = source.ContactId;
			destination.Created = source.Created;
			destination.IxdetecId = source.IxdetecId;
			destination.Firstname = source.Firstname;
			destination.InviterId = source.InviterId;
			destination.InviteStatus = source.InviteStatus;
			destination.IsMuted = source.IsMuted;
			destination.Lastname = source.Lastname;
			destination.UserId = source.UserId;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="DbInvitee"/> to a <see cref="Model.Invitee"/>.
		/// </summary>
		/// <param name="source">The <see cref="DbInvitee"/> to be mapped.</param>
		/// <param name="destination">The <see cref="Model.Invitee"/> to be mapped to.</param>
		public static void DatabaseMap(DbInvitee source, Model.Invitee destination)
		{
			destination.AccountId = source.AccountId;
			destination.AvatarUrl = source.AvatarUrl;
			destination.ContactId = source.ContactId;
			destination.Created = source.Created;
			destination.IxdetecId = source.IxdetecId;
			destination.Firstname = source.Firstname;
			destination.InviterId = source.InviterId;
			destination.InviteStatus = source.InviteStatus;
			destination.IsMuted = source.IsMuted;
			destination.Lastname = source.Lastname;
			destination.UserId = source.UserId;
		}

		/// <summary>
		/// Maps a <see cref="DbInvitee"/> <see cref="List{T}"/> to a <see cref="InviteeSet"/>.
		/// </summary>
		/// <param name="source">The <see cref="DbInvitee"/> <see cref="List{T}"/> to be mapped.</param>
		public static InviteeSet DatabaseMap(List<DbInvitee> source)
		{
			var destination = new InviteeSet();
			destination.AddRange(source.Select(DatabaseMap));
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Model.Activity"/> to a <see cref="DbActivity"/>.
		/// </summary>
		/// <param name="source">The <see cref="Model.Activity"/> to be mapped.</param>
		public static DbActivity DatabaseMap(Activity source)
		{
			var destination = new DbActivity();
			destination.AccountId = source.AccountId;
			destination.ContactId = source.ContactId;
			destination.Created = source.Created;
			destination.IxdetecId = source.IxdetecId;
			destination.Id = source.Id;
			destination.ResourceKey = source.ResourceKey;
			destination.ResourceParameters = source.ResourceParameters;
			destination.Type = source.Type;
			destination.UserId = source.UserId;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Model.Activity"/> to a <see cref="DbActivity"/>.
		/// </summary>
		/// <param name="source">The <see cref="Model.Activity"/> to be mapped.</param>
		/// <param name="destination">The <see cref="DbActivity"/> to be mapped to.</param>
		public static void DatabaseMap(Activity source, DbActivity destination)
		{
			destination.AccountId = source.AccountId;
			destination.ContactId = source.ContactId;
			destination.Created = source.Created;
			destination.IxdetecId = source.IxdetecId;
			destination.Id = source.Id;
			destination.ResourceKey = source.ResourceKey;
			destination.ResourceParameters = source.ResourceParameters;
			destination.Type = source.Type;
			destination.UserId = source.UserId;
		}

		/// <summary>
		/// Maps a <see cref="ActivitySet"/> to a <see cref="DbActivity"/> <see cref="List{T}"/>.
		/// </summary>
		/// <param name="source">The <see cref="ActivitySet"/> to be mapped.</param>
		public static List<DbActivity> DatabaseMap(ActivitySet source)
		{
			return source.Select(DatabaseMap).ToList();
		}

		/// <summary>
		/// Maps a <see cref="DbActivity"/> to a <see cref="Model.Activity"/>.
		/// </summary>
		/// <param name="source">The <see cref="DbActivity"/> to be mapped.</param>
		public static Model.Activity DatabaseMap(DbActivity source)
		{
			var destination = new Model.Activity();
			destination.AccountId = source.AccountId;
			destination.ContactId = source.ContactId;
			destination.Created = source.Created;
			destination.IxdetecId = source.IxdetecId;
			destination.Id = source.Id;
			destination.ResourceKey = source.ResourceKey;
			destination.ResourceParameters = source.ResourceParameters;
			destination.Type = source.Type;
			destination.UserId = source.UserId;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="DbActivity"/> to a <see cref="Model.Activity"/>.
		/// </summary>
		/// <param name="source">The <see cref="DbActivity"/> to be mapped.</param>
		/// <param name="destination">The <see cref="Model.Activity"/> to be mapped to.</param>
		public static void DatabaseMap(DbActivity source, Model.Activity destination)
		{
			destination.AccountId = source.AccountId;
			destination.ContactId = source.ContactId;
			destination.Created = source.Created;
			destination.IxdetecId = source.IxdetecId;
			destination.Id = source.Id;
			destination.ResourceKey = source.ResourceKey;
			destination.ResourceParameters = source.ResourceParameters;
			destination.Type = source.Type;
			destination.UserId = source.UserId;
		}

		/// <summary>
		/// Maps a <see cref="DbActivity"/> <see cref="List{T}"/> to a <see cref="ActivitySet"/>.
		/// </summary>
		/// <param name="source">The <see cref="DbActivity"/> <see cref="List{T}"/> to be mapped.</param>
		public static ActivitySet DatabaseMap(List<DbActivity> source)
		{
			var destination = new ActivitySet();
			destination.AddRange(source.Select(DatabaseMap));
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Setting"/> to a <see cref="DbSetting"/>.
		/// </summary>
		/// <param name="source">The <see cref="Setting"/> to be mapped.</param>
		public static DbSetting Map(Setting source)
		{
			var destination = new DbSetting();
			destination.IntroWatched = source.IntroWatched;
			destination.LastAccountId = source.LastAccountId;
			destination.LastMetaDataSync = source.LastMetaDataSync;
			destination.LastServerResourcesUpdate = source.LastServerResourcesUpdate;
			destination.LastUsedFacebookAccessToken = source.LastUsedFacebookAccessToken;
			destination.LastUsedLanguageCode = source.LastUsedLanguageCode;
			destination.LastUsedUserName = source.LastUsedUserName;
			destination.LocalAccountId = source.LocalAccountId;
			destination.ServiceUrl = source.ServiceUrl;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Setting"/> to a <see cref="DbSetting"/>.
		/// </summary>
		/// <param name="source">The <see cref="Setting"/> to be mapped.</param>
		/// <param name="destination">The <see cref="DbSetting"/> to be mapped to.</param>
		public static void Map(Setting source, DbSetting destination)
		{
			destination.IntroWatched = source.IntroWatched;
			destination.LastAccountId = source.LastAccountId;
			destination.LastMetaDataSync = source.LastMetaDataSync;
			destination.LastServerResourcesUpdate = source.LastServerResourcesUpdate;
			destination.LastUsedFacebookAccessToken = source.LastUsedFacebookAccessToken;
			destination.LastUsedLanguageCode = source.LastUsedLanguageCode;
			destination.LastUsedUserName = source.LastUsedUserName;
			destination.LocalAccountId = source.LocalAccountId;
			destination.ServiceUrl = source.ServiceUrl;
		}

		/// <summary>
		/// Maps a <see cref="DbSetting"/> to a <see cref="Setting"/>.
		/// </summary>
		/// <param name="source">The <see cref="DbSetting"/> to be mapped.</param>
		public static Setting Map(DbSetting source)
		{
			var destination = new Setting();
			destination.IntroWatched = source.IntroWatched;
			destination.LastAccountId = source.LastAccountId;
			destination.LastMetaDataSync = source.LastMetaDataSync;
			destination.LastServerResourcesUpdate = source.LastServerResourcesUpdate;
			destination.LastUsedFacebookAccessToken = source.LastUsedFacebookAccessToken;
			destination.LastUsedLanguageCode = source.LastUsedLanguageCode;
			destination.LastUsedUserName = source.LastUsedUserName;
			destination.LocalAccountId = source.LocalAccountId;
			destination.ServiceUrl = source.ServiceUrl;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="DbSetting"/>to a <see cref="Setting"/>.
		/// </summary>
		/// <param name="source">The <see cref="DbSetting"/> to be mapped.</param>
		/// <param name="destination">The <see cref="Setting"/> to be mapped to.</param>
		public static void Map(DbSetting source, Setting destination)
		{
			destination.IntroWatched = source.IntroWatched;
			destination.LastAccountId = source.LastAccountId;
			destination.LastMetaDataSync = source.LastMetaDataSync;
			destination.LastServerResourcesUpdate = source.LastServerResourcesUpdate;
			destination.LastUsedFacebookAccessToken = source.LastUsedFacebookAccessToken;
			destination.LastUsedLanguageCode = source.LastUsedLanguageCode;
			destination.LastUsedUserName = source.LastUsedUserName;
			destination.LocalAccountId = source.LocalAccountId;
			destination.ServiceUrl = source.ServiceUrl;
		}

		/// <summary>
		/// Maps a <see cref="Model.Revision"/> to a <see cref="DbRevision"/>.
		/// </summary>
		/// <param name="source">The <see cref="Model.Revision"/> to be mapped.</param>
		public static DbRevision DatabaseMap(Revision source)
		{
			var destination = new DbRevision();
			destination.Key = source.Key;
			destination.UserId = source.UserId;
			destination.Value = source.Value;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="Model.Revision"/> to a <see cref="DbRevision"/>.
		/// </summary>
		/// <param name="source">The <see cref="Model.Revision"/> to be mapped.</param>
		/// <param name="destination">The <see cref="DbRevision"/> to be mapped to.</param>
		public static void DatabaseMap(Revision source, DbRevision destination)
		{
			destination.Key = source.Key;
			destination.UserId = source.UserId;
			destination.Value = source.Value;
		}

		/// <summary>
		/// Maps a <see cref="RevisionSet"/> to a <see cref="DbRevision"/> <see cref="List{T}"/>.
		/// </summary>
		/// <param name="source">The <see cref="RevisionSet"/> to be mapped.</param>
		public static List<DbRevision> DatabaseMap(RevisionSet source)
		{
			return source.Select(DatabaseMap).ToList();
		}

		/// <summary>
		/// Maps a <see cref="DbRevision"/> to a <see cref="Model.Revision"/>.
		/// </summary>
		/// <param name="source">The <see cref="DbRevision"/> to be mapped.</param>
		public static Revision DatabaseMap(DbRevision source)
		{
			var destination = new Revision();
			destination.Key = source.Key;
			destination.UserId = source.UserId;
			destination.Value = source.Value;
			return destination;
		}

		/// <summary>
		/// Maps a <see cref="DbRevision"/> to a <see cref="Model.Revision"/>.
		/// </summary>
		/// <param name="source">The <see cref="DbRevision"/> to be mapped.</param>
		/// <param name="destination">The <see cref="Model.Revision"/> to be mapped to.</param>
		public static void DatabaseMap(DbRevision source, Revision destination)
		{
			destination.Key = source.Key;
			destination.UserId = source.UserId;
			destination.Value = source.Value;
		}

		/// <summary>
		/// Maps a <see cref="List{DbRevision}"/> to a <see cref="RevisionSet"/>.
		/// </summary>
		/// <param name="source">The <see cref="List{DbRevision}"/> to be mapped.</param>
		public static RevisionSet DatabaseMap(List<DbRevision> source)
		{
			var destination = new RevisionSet();
			destination.AddRange(source.Select(DatabaseMap));
			return destination;
		}

		#endregion Static Methods
	}
}
