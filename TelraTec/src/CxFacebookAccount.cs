/*
 * Plain data holder for a Facebook account's profile fields, access token and token expiry, filled
 * either through the full constructor or by setting properties after the empty one.
 */
using System;

namespace TelraTec
{
	public class CxFacebookAccount
	{
		public CxFacebookAccount()
		{
			// default: do nothing
		}

		public CxFacebookAccount(DateTime? birthday, string email, string firstName, string gender, string id, string lastName, string locale, string accessToken, DateTime accessTokenExpiry, string pictureUrl, string username, string authData)
		{
			this.Birthday = birthday;
			this.Email = email;
			this.FirstName = firstName;
			this.Gender = gender;
			this.Id = id;
			this.LastName = lastName;
			this.Locale = locale;
			this.AccessToken = accessToken;
			this.AccessTokenExpiry = accessTokenExpiry;
			this.PictureUrl = pictureUrl;
			this.Username = username;
			this.AuthData = authData;
		}

		/// <summary>
		/// Nullable, so an account can carry no birthday; AccessTokenExpiry is not nullable and
		/// stays DateTime.MinValue when left unset.
		/// </summary>
		public DateTime? Birthday { get; set; }

		public string Email { get; set; }

		public string FirstName { get; set; }

		public string Gender { get; set; }

		public string Id { get; set; }

		public string LastName { get; set; }

		public string Locale { get; set; }

		public string AccessToken { get; set; }

		public DateTime AccessTokenExpiry { get; set; }

		public string PictureUrl { get; set; }

		public string Username { get; set; }

		public string AuthData { get; set; }
	}
}
