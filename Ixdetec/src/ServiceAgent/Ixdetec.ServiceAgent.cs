/*
 * Exposes each remote operation of the service as one awaitable method on a client built over the
 * CxTokenClientService base. Every endpoint method hands its request object to InternalPost, which
 * calls either PostWithRetry or Post on the base class, and passes any exception to
 * HandleWebServiceException. All connection state lives in the base class, which the constructor
 * sets up with the service URL and Config.ServiceSecret, so a Client must be constructed before
 * any call. Each request type implements IReturn of its response type, which ties every request to
 * its matching response in the generic calls.
 */
namespace Ixdetec.ServiceAgent
{
	using System;
	using System.Threading.Tasks;
	using TelraTec.ServiceStack;
	using Ixdetec.ServiceInterface;
	using Ixdetec.Shared;
	using ServiceStack;

	/// <summary>
	/// Declares no fields of its own, so every endpoint works only through members inherited from
	/// the base class.
	/// </summary>
	public class Client :
	CxTokenClientService

	{

		/// <summary>
		/// The caller supplies only the address; the secret always comes from Config.ServiceSecret,
		/// so every instance built here shares it.
		/// </summary>
		public Client(string url)
		: base(url, Config.ServiceSecret)
		{
			// Sets the inherited Logging flag on every instance, since no constructor path leaves
			// it unset.
			Logging = true;
		}

		/// <summary>
		/// Returns the inherited Online value unchanged, so reading it here gives the same answer
		/// as reading it on the base.
		/// </summary>
		public bool Online {
			get {
				return base.Online;
			}
		}
		private void HandleWebServiceException(Exception webServiceException)
		{
		}
		/// <summary>
		/// The one route by which every endpoint reaches the server. With withRetry left at its
		/// default of false the request goes through plain Post; only a caller that passes true
		/// uses PostWithRetry instead.
		/// </summary>
		private async Task<TOutput> InternalPost<TOutput>(IReturn<TOutput> input, bool withRetry = false) where TOutput : class
		{
			TOutput output;
			// Exceptions from either base call are not caught here; they travel up to the endpoint
			// method that awaited this one, which is where they are caught.
			if (withRetry) {
				output = await PostWithRetry<TOutput>(input);
			} else {
				output = await Post<TOutput>(input);
			}
			return output;
		}
		
		#region Endpoints

		public async Task<AddInviteesToIxdetecResponse> AddInviteesToIxdetec(AddInviteesToIxdetec input)
		{
			// Starts at null so that when the post throws, the method still returns, and the
			// caller receives null instead of a response. Every endpoint below that returns a
			// value repeats this pattern, so callers should test the result for null before
			// reading it.
			AddInviteesToIxdetecResponse result = null;
			try {
				result = await InternalPost<AddInviteesToIxdetecResponse>(input);
			} catch (Exception webServiceException) {
				// Execution carries on past the handler, so the method finishes normally and falls
				// through to the return.
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		public async Task<CancelIxdetecResponse> CancelIxdetec(CancelIxdetec input)
		{
			// Same shape as AddInviteesToIxdetec: one plain Post, with null returned when the call
			// throws.
			CancelIxdetecResponse result = null;
			try {
				result = await InternalPost<CancelIxdetecResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		public async Task<DeleteUserKeyResponse> DeleteUserKey(DeleteUserKey input)
		{
			DeleteUserKeyResponse result = null;
			try {
				result = await InternalPost<DeleteUserKeyResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		public async Task<ForgotPasswordResponse> ForgotPassword(ForgotPassword input)
		{
			ForgotPasswordResponse result = null;
			try {
				result = await InternalPost<ForgotPasswordResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		/// <summary>
		/// The first endpoint here whose call differs from the rest in how it is sent.
		/// </summary>
		public async Task<InitializeResponse> Initialize(Initialize input)
		{
			InitializeResponse result = null;
			try {
				// Initialize is the only endpoint that passes true, so it alone goes through
				// PostWithRetry; every other endpoint uses plain Post.
				result = await InternalPost<InitializeResponse>(input, true);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		public async Task<LinkIxdetecResponse> LinkIxdetec(LinkIxdetec input)
		{
			LinkIxdetecResponse result = null;
			try {
				result = await InternalPost<LinkIxdetecResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		public async Task<ListActivitiesResponse> ListActivities(ListActivities input)
		{
			ListActivitiesResponse result = null;
			try {
				result = await InternalPost<ListActivitiesResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		public async Task<ListContactsResponse> ListContacts(ListContacts input)
		{
			ListContactsResponse result = null;
			try {
				result = await InternalPost<ListContactsResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		public async Task<ListIxdetecsResponse> ListIxdetecs(ListIxdetecs input)
		{
			ListIxdetecsResponse result = null;
			try {
				result = await InternalPost<ListIxdetecsResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		public async Task<ListRevisionsResponse> ListRevisions(ListRevisions input)
		{
			ListRevisionsResponse result = null;
			try {
				result = await InternalPost<ListRevisionsResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		public async Task<ListTranslationsResponse> ListTranslations(ListTranslations input)
		{
			ListTranslationsResponse result = null;
			try {
				result = await InternalPost<ListTranslationsResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		/// <summary>
		/// The response is handed back exactly as the base deserialised it; nothing in Client reads
		/// or keeps any part of it.
		/// </summary>
		public async Task<LoginResponse> Login(Login input)
		{
			LoginResponse result = null;
			try {
				result = await InternalPost<LoginResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		/// <summary>
		/// Returns a bare Task because the response is not needed. The type argument LogoutResponse
		/// is still supplied so the generic call matches the request's IReturn contract.
		/// </summary>
		public async Task Logout(Logout input)
		{
			try {
				// The awaited value is discarded. A caught exception leaves the task completed
				// normally, so an awaiting caller sees no error either way.
				await InternalPost<LogoutResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}
		}
		
		public async Task<MuteIxdetecResponse> MuteIxdetec(MuteIxdetec input)
		{
			MuteIxdetecResponse result = null;
			try {
				result = await InternalPost<MuteIxdetecResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		/// <summary>
		/// Sent through plain Post like the other endpoints; Client adds no special handling for
		/// this request.
		/// </summary>
		public async Task<PostAvatarResponse> PostAvatar(PostAvatar input)
		{
			PostAvatarResponse result = null;
			try {
				result = await InternalPost<PostAvatarResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		public async Task<PostContactsResponse> PostContacts(PostContacts input)
		{
			PostContactsResponse result = null;
			try {
				result = await InternalPost<PostContactsResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		public async Task<PostDeviceResponse> PostDevice(PostDevice input)
		{
			PostDeviceResponse result = null;
			try {
				result = await InternalPost<PostDeviceResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		public async Task<PostDeviceLogResponse> PostDeviceLog(PostDeviceLog input)
		{
			PostDeviceLogResponse result = null;
			try {
				result = await InternalPost<PostDeviceLogResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		public async Task<PostIxdetecResponse> PostIxdetec(PostIxdetec input)
		{
			PostIxdetecResponse result = null;
			try {
				result = await InternalPost<PostIxdetecResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		public async Task<PostUserResponse> PostUser(PostUser input)
		{
			PostUserResponse result = null;
			try {
				result = await InternalPost<PostUserResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		public async Task<PostUserKeyResponse> PostUserKey(PostUserKey input)
		{
			PostUserKeyResponse result = null;
			try {
				result = await InternalPost<PostUserKeyResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}

		/// <summary>
		/// Follows the common pattern: one plain Post, result returned unchanged, null when the
		/// call throws.
		/// </summary>
		public async Task<RegisterResponse> Register(Register input)
		{
			RegisterResponse result = null;
			try {
				result = await InternalPost<RegisterResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		public async Task<ResendUserKeyResponse> ResendUserKey(ResendUserKey input)
		{
			ResendUserKeyResponse result = null;
			try {
				result = await InternalPost<ResendUserKeyResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		
		/// <summary>
		/// RetrieveUser and SearchUser have the same shape, each returning the typed response or
		/// null.
		/// </summary>
		public async Task<RetrieveUserResponse> RetrieveUser(RetrieveUser input)
		{
			RetrieveUserResponse result = null;
			try {
				result = await InternalPost<RetrieveUserResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		public async Task<SearchUserResponse> SearchUser(SearchUser input)
		{
			SearchUserResponse result = null;
			try {
				result = await InternalPost<SearchUserResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			return result;
		}
		
		/// <summary>
		/// The last endpoint follows the same pattern, so any endpoint added to this region can
		/// copy its shape and choose withRetry as needed.
		/// </summary>
		public async Task<SetIxdetecStatusResponse> SetIxdetecStatus(SetIxdetecStatus input)
		{
			SetIxdetecStatusResponse result = null;
			try {
				result = await InternalPost<SetIxdetecStatusResponse>(input);
			} catch (Exception webServiceException) {
				HandleWebServiceException(webServiceException);
			}

			// Reached both after a successful post and after a caught exception; in the second
			// case result still holds its initial null.
			return result;
		}
		
		#endregion

	}
}
