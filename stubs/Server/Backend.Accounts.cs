// Stands in for the app's backend service: accounts (PBKDF2 password hashes), users and their user keys.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Ixdetec.ServiceInterface;
using Ixdetec.Shared.Model;
using Ixdetec.Shared.Resources;
using PhoneNumbers;

namespace Ixdetec.Server
{
    public partial class Backend
    {
        private static byte[] Hash(string password, byte[] salt) =>
            Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(password), salt, 100000, HashAlgorithmName.SHA256, 32);

        private static void SetPassword(AccountRecord account, string password)
        {
            account.Salt = RandomNumberGenerator.GetBytes(16);
            account.Hash = Hash(password, account.Salt);
        }

        private static bool PasswordMatches(AccountRecord account, string password) =>
            account.Hash != null && password != null && CryptographicOperations.FixedTimeEquals(account.Hash, Hash(password, account.Salt));

        /// <summary>E-mail lower-cased, mobile in E.164 (null when not a valid number), anything else trimmed.</summary>
        private static string NormalizeKey(KeyType type, string key)
        {
            key = key?.Trim();
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            if (type == KeyType.Email)
            {
                return key.ToLowerInvariant();
            }
            if (type != KeyType.Mobile)
            {
                return key;
            }
            var digits = new string(key.Where(char.IsDigit).ToArray());
            digits = digits.StartsWith("00") ? digits.Substring(2) : digits;
            try
            {
                var util = PhoneNumberUtil.GetInstance();
                var number = util.Parse("+" + digits, null);
                return util.IsValidNumber(number) ? util.Format(number, PhoneNumberFormat.E164) : null;
            }
            catch (NumberParseException)
            {
                return null;
            }
        }

        /// <summary>The user holding the key; with activeOnly, only through a confirmed key (sign-in), else any (conflicts).</summary>
        private UserRecord KeyOwner(KeyType type, string key, bool activeOnly = false) =>
            key == null ? null : _users.Values.FirstOrDefault(u => u.User.UserKeys.Any(k => k.KeyType == type.ToStringValue() && k.Key == key && (k.IsActive || !activeOnly)));

        private static string Name(User user) => ((user.Firstname ?? string.Empty) + " " + (user.Lastname ?? string.Empty)).Trim();

        private UserKey AddKey(UserRecord user, KeyType type, string key, bool active, Guid id = default(Guid))
        {
            var now = Now();
            return user.User.UserKeys.Add(id == Guid.Empty ? Guid.NewGuid() : id, user.User.Id, key, type.ToStringValue(), now, now, active);
        }

        private void Touch(UserRecord user)
        {
            user.User.Modified = Now();
            user.Revision = Next();
        }

        private UserRecord NewUser(User given, Device device, Call call, out AccountRecord account)
        {
            var now = Now();
            var user = new UserRecord
            {
                User = new User(Guid.NewGuid(), null, given?.Firstname, null, null, null, given?.Lastname, null, null, given?.Language, now, now, null, new UserKeySet()),
            };
            Touch(user);
            _users[user.User.Id] = user;
            account = new AccountRecord { Id = Guid.NewGuid(), UserId = user.User.Id, State = AccountState.Active };
            _accounts[account.Id] = account;
            Device(device, call).UserId = user.User.Id;
            return user;
        }

        private RegisterResponse Register(Register m, Call call)
        {
            var email = NormalizeKey(KeyType.Email, m.Email);
            if (email == null || string.IsNullOrEmpty(m.Password))
            {
                return (RegisterResponse)Fail(new RegisterResponse(), UserResponseErrorCode.LoginPasswordIncorrect);
            }
            if (KeyOwner(KeyType.Email, email) != null)
            {
                return (RegisterResponse)Fail(new RegisterResponse(), UserResponseErrorCode.AccountAlreadyExists);
            }
            var user = NewUser(m.User, m.Device, call, out var account);
            user.User.Email = email;
            AddKey(user, KeyType.Email, email, true);
            SetPassword(account, m.Password);
            Joined(user);
            return new RegisterResponse { AccountId = account.Id, User = user.User, Revision = user.Revision, Revisions = Revisions(user, m.Language) };
        }

        /// <summary>There is no Facebook here: the token itself stands for the Facebook identity; an empty one is refused (auth4).</summary>
        private RegisterResponse RegisterFacebook(Register m, Call call)
        {
            var token = m.FacebookToken.Trim();
            if (token.Length == 0)
            {
                return (RegisterResponse)Fail(new RegisterResponse(), UserResponseErrorCode.FacebookBlocked);
            }
            var facebookId = token;
            var user = KeyOwner(KeyType.FacebookId, facebookId);
            AccountRecord account;
            if (user == null)
            {
                user = NewUser(m.User, m.Device, call, out account);
                user.User.FacebookId = facebookId;
                AddKey(user, KeyType.FacebookId, facebookId, true);
                Joined(user);
            }
            else
            {
                account = _accounts.Values.First(a => a.UserId == user.User.Id);
                var refused = Refused(account);
                if (refused.HasValue)
                {
                    return (RegisterResponse)Fail(new RegisterResponse(), refused.Value);
                }
                Device(m.Device, call).UserId = user.User.Id;
            }
            return new RegisterResponse { AccountId = account.Id, User = user.User, Revision = user.Revision, Revisions = Revisions(user, m.Language) };
        }

        private static UserResponseErrorCode? Refused(AccountRecord account) =>
            account.State == AccountState.Blocked ? UserResponseErrorCode.AccountBlocked
            : account.State == AccountState.NotYetActive ? UserResponseErrorCode.NotYetActive : (UserResponseErrorCode?)null;

        private LoginResponse Login(Login m, Call call)
        {
            var user = KeyOwner(KeyType.Email, NormalizeKey(KeyType.Email, m.Email), true);
            if (user == null)
            {
                return (LoginResponse)Fail(new LoginResponse(), UserResponseErrorCode.AccountDoesNotExist);
            }
            var account = _accounts.Values.First(a => a.UserId == user.User.Id);
            var refused = Refused(account);
            if (refused.HasValue || !PasswordMatches(account, m.Password))
            {
                return (LoginResponse)Fail(new LoginResponse(), refused ?? UserResponseErrorCode.LoginPasswordIncorrect);
            }
            Device(m.Device, call).UserId = user.User.Id;
            return new LoginResponse { AccountId = account.Id, User = user.User, Revision = user.Revision, Revisions = Revisions(user, m.Language) };
        }

        private ForgotPasswordResponse ForgotPassword(ForgotPassword m, Call call)
        {
            var email = NormalizeKey(KeyType.Email, m.Email);
            var user = KeyOwner(KeyType.Email, email, true);
            if (user == null)
            {
                return (ForgotPasswordResponse)Fail(new ForgotPasswordResponse(), UserResponseErrorCode.AccountDoesNotExist);
            }
            var account = _accounts.Values.First(a => a.UserId == user.User.Id);
            var link = Link(call, "reset", () =>
            {
                var password = Convert.ToBase64String(RandomNumberGenerator.GetBytes(9));
                SetPassword(account, password);
                return "Your new ixdetec password: " + password;
            });
            Send(email, "Open this link to get a new ixdetec password: " + link);
            return new ForgotPasswordResponse();
        }

        private PostUserResponse PostUser(PostUser m, UserRecord user)
        {
            var given = m.User ?? new User();
            var stored = user.User;
            var languageChanged = given.Language != null && given.Language != stored.Language;
            stored.Firstname = given.Firstname ?? stored.Firstname;
            stored.Lastname = given.Lastname ?? stored.Lastname;
            stored.Email = given.Email ?? stored.Email;
            stored.Mobile = given.Mobile ?? stored.Mobile;
            stored.Language = given.Language ?? stored.Language;
            if (!string.IsNullOrEmpty(given.ChangedPassword))
            {
                SetPassword(_accounts.Values.First(a => a.UserId == stored.Id), given.ChangedPassword);
                AddActivity(user, NotificationsKeys.PasswordHasChanged, stored.Id, null, null, ActivityType.Orange, Name(stored));
            }
            Touch(user);
            var response = new PostUserResponse { Revision = user.Revision };
            if (languageChanged || TranslationVersion(stored.Language) > m.TranslationRevision)
            {
                response.Translations = TranslationVersion(stored.Language) > 0 ? Translations(stored.Language) : null;
                response.Languages = Languages();
            }
            return response;
        }

        private PostAvatarResponse PostAvatar(PostAvatar m, UserRecord user, Call call)
        {
            user.User.AvatarUrl = m.Data == null || m.Data.Length == 0 ? null : StoreBlob("avatars/" + user.User.Id.ToString("N"), m.Data, call);
            Touch(user);
            return new PostAvatarResponse { AvatarUrl = user.User.AvatarUrl ?? string.Empty, Revision = user.Revision };
        }

        private string StoreBlob(string prefix, byte[] data, Call call)
        {
            var name = prefix + "-" + Next() + ".jpg";
            _blobs[name] = data;
            return call.BaseUrl + "blob/" + name;
        }

        private BaseMessageResponse PostUserKey(PostUserKey m, UserRecord user, Call call)
        {
            KeyType type;
            try
            {
                type = (m.UserKey?.KeyType).ToKeyType();
            }
            catch (ArgumentException)
            {
                return new PostUserKeyResponse { User = user.User, Revision = user.Revision };
            }
            var key = NormalizeKey(type, m.UserKey.Key);
            if (key == null)
            {
                return type == KeyType.Mobile ? Fail(new PostUserKeyResponse(), UserResponseErrorCode.InvalidMobileNumber)
                    : new PostUserKeyResponse { User = user.User, Revision = user.Revision };
            }
            var owner = KeyOwner(type, key);
            if (owner != null)
            {
                var mine = owner == user;
                return Fail(new PostUserKeyResponse(), type == KeyType.Email
                    ? (mine ? UserResponseErrorCode.EmailUserKeyExistsForThisUser : UserResponseErrorCode.EmailUserKeyExistsForOtherUser)
                    : type == KeyType.Mobile
                        ? (mine ? UserResponseErrorCode.MobileUserKeyExistsForThisUser : UserResponseErrorCode.MobileUserKeyExistsForOtherUser)
                        : (mine ? UserResponseErrorCode.FacebookUserKeyExistsForThisUser : UserResponseErrorCode.FacebookUserKeyExistsForOtherUser));
            }
            var added = AddKey(user, type, key, type == KeyType.FacebookId, m.UserKey.Id);
            if (type == KeyType.FacebookId)
            {
                user.User.FacebookId = key;
                Joined(user);
            }
            else
            {
                SendVerification(user, added, call);
            }
            Touch(user);
            return new PostUserKeyResponse { User = user.User, Revision = user.Revision };
        }

        private void SendVerification(UserRecord user, UserKey key, Call call)
        {
            var link = Link(call, "verify", () =>
            {
                if (!user.User.UserKeys.Contains(key))
                {
                    return null;
                }
                key.IsActive = true;
                key.Modified = Now();
                Touch(user);
                Joined(user);
                return key.Key + " is now linked to your ixdetec account.";
            });
            Send(key.Key, "Open this link to confirm " + key.Key + " for ixdetec: " + link);
        }

        private DeleteUserKeyResponse DeleteUserKey(DeleteUserKey m, UserRecord user)
        {
            if (user.User.UserKeys.RemoveAll(k => k.Id == m.UserKeyId) > 0)
            {
                Touch(user);
            }
            return new DeleteUserKeyResponse { Revision = user.Revision };
        }

        private ResendUserKeyResponse ResendUserKey(ResendUserKey m, UserRecord user, Call call)
        {
            var key = user.User.UserKeys.FirstOrDefault(k => k.Id == m.UserKeyId);
            if (key != null && !key.IsActive)
            {
                SendVerification(user, key, call);
            }
            return new ResendUserKeyResponse();
        }

        private SearchUserResponse SearchUser(SearchUser m, UserRecord caller)
        {
            var search = m.Search?.Trim().ToLowerInvariant();
            var found = new UserSet();
            if (!string.IsNullOrEmpty(search))
            {
                var email = NormalizeKey(KeyType.Email, search);
                var mobile = NormalizeKey(KeyType.Mobile, search);
                found.AddRange(_users.Values
                    .Where(u => u != caller && (Name(u.User).ToLowerInvariant().Contains(search)
                        || u.User.UserKeys.Any(k => k.IsActive && (k.Key == email || k.Key == mobile))))
                    .Take(PageSize)
                    .Select(u => new User { Id = u.User.Id, Firstname = u.User.Firstname, Lastname = u.User.Lastname, AvatarUrl = u.User.AvatarUrl }));
            }
            return new SearchUserResponse { Users = found };
        }
    }
}
