/*
 * Plain data holder for a Google account's profile details, access token and secret, filled
 * through the eight-argument constructor or by setting properties after the empty one.
 */
namespace TelraTec
{
	public class CxGoogleAccount
	{
		public CxGoogleAccount()
		{
			// default: do nothing
		}

		/// <summary>
		/// Arguments are assigned in order to the matching properties without checks, so nulls pass
		/// straight through.
		/// </summary>
		public CxGoogleAccount(string username, string displayName, string language, string pictureUrl, string id, string accessToken, string accessTokenSecret, string authData)
		{
			this.Username = username;
			this.DisplayName = displayName;
			this.Language = language;
			this.PictureUrl = pictureUrl;
			this.Id = id;
			this.AccessToken = accessToken;
			this.AccessTokenSecret = accessTokenSecret;
			this.AuthData = authData;
		}

		public string Username { get; set; }

		public string DisplayName { get; set; }

		public string Language { get; set; }

		public string PictureUrl { get; set; }

		public string Id { get; set; }

		public string AccessToken { get; set; }

		public string AccessTokenSecret { get; set; }

		public string AuthData { get; set; }
	}
}
