/*
 * Defines the request and reply messages that clients exchange with the service through
 * ServiceStack. Each request derives from BaseMessage and names its reply type through IReturn<T>,
 * and each reply derives from BaseMessageResponse. The classes hold no logic: a client fills a
 * request, the service answers with the paired reply, and the base classes add the caller's user
 * id, language, error code and revisions to every exchange. Many requests send a Revision and
 * their replies return one beside a model set, so a client can keep the last value it got and send
 * it back on its next call.
 */
using TelraTec;
using TelraTec.ServiceStack;

using Ixdetec.Shared.Model;
using ServiceStack;
using System;
using System.Collections.Generic;

namespace Ixdetec.ServiceInterface
{
  #region - Message Base Classes -

  /// <summary>
  /// BaseMessage itself declares IReturn&lt;BaseMessageResponse&gt;, so each derived request
  /// implements two IReturn&lt;T&gt; interfaces. C# generic inference from such a request finds no
  /// unique T, so a client call that infers the reply type from the request needs the type argument
  /// written out.
  /// </summary>
  public class BaseMessage : CxRequest, IReturn<BaseMessageResponse>
  {
    /// <summary>
    /// An explicit public parameterless constructor is repeated on each message here, so a
    /// deserializer can create the object first and then set its properties.
    /// </summary>
    public BaseMessage()
    {
    }

    /// <summary>
    /// This is nullable, so a request that omits it deserializes with null rather than Guid.Empty.
    /// </summary>
    public Guid? UserId { get; set; }
    /// <summary>
    /// This has no default and is null when the client does not send it.
    /// </summary>
    public string Language { get; set; }
  }

  public class BaseMessageResponse : CxResponse
  {
    public BaseMessageResponse()
    {
    }

    /// <summary>
    /// Revisions, ErrorCode and ErrorCodeParameter are declared on the base class, so each reply
    /// type here can carry them whatever its own payload is.
    /// </summary>
    public Revisions Revisions { get; set; }    
    public string ErrorCode { get; set; }
    public string ErrorCodeParameter { get; set; }
  }

  #endregion

  /**********************************************************************/
  /* Server Initialization
  /**********************************************************************/
  
  #region Initialize

  public class Initialize : BaseMessage, IReturn<InitializeResponse>
  {
    public Initialize()
    {
    }

    /// <summary>
    /// Initialize.Revision is an int, while the Revision on Register, Login and the List* replies
    /// is a long. A value above int.MaxValue (2,147,483,647) fits those replies but cannot be sent
    /// here.
    /// </summary>
    public int Revision { get; set; }
    public Device Device { get; set; }
    /// <summary>
    /// This is nullable, so a client with no account id sends null instead of Guid.Empty.
    /// </summary>
    public Guid? AccountId { get; set; }    
  }

  public class InitializeResponse : BaseMessageResponse
  {
    public InitializeResponse()
    {
    }

    public Guid? AccountId { get; set; }
    public User User { get; set; }
    /// <summary>
    /// Translations and Languages come back as two separate lists, the same pair that
    /// PostUserResponse and ListTranslationsResponse return.
    /// </summary>
    public List<CxTranslation> Translations { get; set; }
    public List<CxTranslationLanguage> Languages { get; set; }    
    public Settings Settings { get; set; }
  }
  
  #endregion
  
  #region PostDevice

  public class PostDevice : BaseMessage, IReturn<PostDeviceResponse>
  {
    public PostDevice()
    {
    }

    /// <summary>
    /// The whole Device model is sent on its own, the same type that Initialize, Register and Login
    /// carry.
    /// </summary>
    public Device Device { get; set; }
  }

  public class PostDeviceResponse : BaseMessageResponse
  {
    public PostDeviceResponse()
    {
    }
  }

  #endregion

  #region PostDeviceLog

  public class PostDeviceLog : BaseMessage, IReturn<PostDeviceLogResponse>
  {
    public PostDeviceLog()
    {
    }

    public string Log { get; set; }
    /// <summary>
    /// The device is named here by a string id, while other requests send the Device model as an
    /// object.
    /// </summary>
    public string DeviceId { get; set; }    
  }

  public class PostDeviceLogResponse : BaseMessageResponse
  {
    public PostDeviceLogResponse()
    {
    }
  }

  #endregion

  #region ListRevisions

  public class ListRevisions : BaseMessage, IReturn<ListRevisionsResponse>
  {
    public ListRevisions()
    {
    }
  }

  /// <summary>
  /// ListRevisionsResponse declares no members, so its revisions can come back only through the
  /// Revisions property it inherits.
  /// </summary>
  public class ListRevisionsResponse : BaseMessageResponse
  {
    public ListRevisionsResponse()
    {
    }
  }

  #endregion
  
  /**********************************************************************/
  /* Account
  /**********************************************************************/
  #region Register

  public class Register : BaseMessage, IReturn<RegisterResponse>
  {
    public Register()
    {
    }

    /// <summary>
    /// Email, Password and FacebookToken are separate optional strings, and nothing in this type
    /// requires one combination of them over another.
    /// </summary>
    public string Email { get; set; }
    public string Password { get; set; }
    public string FacebookToken { get; set; }
    public User User { get; set; }
    public Device Device { get; set; }
  }

  public class RegisterResponse : BaseMessageResponse
  {
    public RegisterResponse()
    {
    }

    public Guid? AccountId { get; set; }
    public User User { get; set; }
    /// <summary>
    /// Register, Login and PostAvatar replies return the revision as a long, not the int that
    /// Initialize sends.
    /// </summary>
    public long Revision { get; set; }
  }  
  #endregion

  #region Login

  public class Login : BaseMessage, IReturn<LoginResponse>
  {
    public Login()
    {
    }

    public string Email { get; set; }
    public string Password { get; set; }
    public Device Device { get; set; }    
  }

  public class LoginResponse : BaseMessageResponse
  {
    public LoginResponse()
    {
    }

    public Guid? AccountId { get; set; }
    public User User { get; set; }
    public long Revision { get; set; }
  }
  #endregion

  #region Logout

  public class Logout : BaseMessage, IReturn<LogoutResponse>
  {
    public Logout()
    {
    }

    /// <summary>
    /// Logout names the device by its string id rather than by the Device model.
    /// </summary>
    public string DeviceId { get; set; }    
  }

  public class LogoutResponse : BaseMessageResponse
  {
    public LogoutResponse()
    {
    }
  }
  #endregion

  #region ForgotPassword

  public class ForgotPassword : BaseMessage, IReturn<ForgotPasswordResponse>
  {
    public ForgotPassword()
    {
    }

    public string Email { get; set; }
  }

  public class ForgotPasswordResponse : BaseMessageResponse
  {
    public ForgotPasswordResponse()
    {
    }
  }
  #endregion

  #region PostAvatar

  public class PostAvatar : BaseMessage, IReturn<PostAvatarResponse>
  {
    public PostAvatar()
    {
    }

    /// <summary>
    /// The avatar travels as a raw byte array. ServiceStack's JSON serializer writes a byte[] as a
    /// Base64 string, so every 3 bytes become 4 characters and a 300 KB image grows to about 400 KB
    /// on the wire.
    /// </summary>
    public byte[] Data { get; set; }
  }

  public class PostAvatarResponse : BaseMessageResponse
  {
    public PostAvatarResponse()
    {
    }

    /// <summary>
    /// The reply returns a URL string for the stored image, not the image bytes.
    /// </summary>
    public string AvatarUrl { get; set; }
    public long Revision { get; set; }
  }
  #endregion
  
  /**********************************************************************/
  /* User
  /**********************************************************************/
  #region PostUser

  public class PostUser : BaseMessage, IReturn<PostUserResponse>
  {
    public PostUser()
    {
    }

    /// <summary>
    /// This AccountId and the UserId inherited from BaseMessage are separate fields, and one
    /// request can carry both.
    /// </summary>
    public Guid? AccountId { get; set; }
    public User User { get; set; }
    /// <summary>
    /// TranslationRevision is an int, like Initialize.Revision, while the Revision in the reply is
    /// a long.
    /// </summary>
    public int TranslationRevision { get; set; }
  }

  public class PostUserResponse : BaseMessageResponse
  {
    public PostUserResponse()
    {
    }

    public List<CxTranslationLanguage> Languages { get; set; }
    public List<CxTranslation> Translations { get; set; }
    public long Revision { get; set; }
  }  
  #endregion

  #region RetrieveUser

  /// <summary>
  /// RetrieveUser declares no fields of its own, so it carries only the inherited UserId and
  /// Language.
  /// </summary>
  public class RetrieveUser : BaseMessage, IReturn<RetrieveUserResponse>
  {
    public RetrieveUser()
    {
    }
  }

  public class RetrieveUserResponse : BaseMessageResponse
  {
    public RetrieveUserResponse()
    {
    }

    public User User { get; set; }
    public long Revision { get; set; }
  }  
  #endregion

  #region PostUserKey

  /// <summary>
  /// IReturn is written here as ServiceStack.IReturn. It resolves to the same interface that the
  /// other requests reach through the using directive.
  /// </summary>
  public class PostUserKey : BaseMessage, ServiceStack.IReturn<PostUserKeyResponse>
  {
    public PostUserKey()
    {
    }

    public UserKey UserKey { get; set; }
  }

  public class PostUserKeyResponse : BaseMessageResponse
  {
    public PostUserKeyResponse()
    {
    }

    public User User { get; set; }
    public long Revision { get; set; }
  }

  #endregion

  #region DeleteUserKey

  public class DeleteUserKey : BaseMessage, IReturn<DeleteUserKeyResponse>
  {
    public DeleteUserKey()
    {
    }

    /// <summary>
    /// UserKeyId is non-nullable, so an omitted id arrives as Guid.Empty. The same holds for
    /// ResendUserKey.
    /// </summary>
    public Guid UserKeyId { get; set; }
  }

  public class DeleteUserKeyResponse : BaseMessageResponse
  {
    public DeleteUserKeyResponse()
    {
    }

    public long Revision { get; set; }
  }
  #endregion
  
  #region ResendUserKey

  public class ResendUserKey : BaseMessage, ServiceStack.IReturn<ResendUserKeyResponse>
  {
    public ResendUserKey()
    {
    }

    public Guid UserKeyId { get; set; }
  }

  public class ResendUserKeyResponse : BaseMessageResponse
  {
    public ResendUserKeyResponse()
    {
    }
  }
  #endregion

  #region SearchUser

  public class SearchUser : BaseMessage, ServiceStack.IReturn<SearchUserResponse>
  {
    public SearchUser()
    {
    }

    /// <summary>
    /// This is a free-text string, and the reply returns the matches as a UserSet rather than a
    /// list.
    /// </summary>
    public string Search { get; set; }
  }

  public class SearchUserResponse : BaseMessageResponse
  {
    public SearchUserResponse()
    {
    }

    public UserSet Users { get; set; }
  }

  #endregion
  
  /**********************************************************************/
  /* Contact
  /**********************************************************************/
  #region PostContacts

  public class PostContacts : BaseMessage, IReturn<PostContactsResponse>
  {
    public PostContacts()
    {
    }

    /// <summary>
    /// This bool defaults to false when the client leaves it out.
    /// </summary>
    public bool WaitForProcessing { get; set; }
    public ContactSet Contacts { get; set; }
    /// <summary>
    /// Ids of contacts removed on the phone; the server marks them inactive. LastServerContactId is
    /// the contact revision the client last saw, and OnlyRead asks only for the changes after it.
    /// </summary>
    public List<Guid> DeletedContactIds { get; set; }
    public long LastServerContactId { get; set; }
    public bool OnlyRead { get; set; }
  }

  public class PostContactsResponse : BaseMessageResponse
  {
    public PostContactsResponse()
    {
    }

    public ContactSet Contacts { get; set; }
    /// <summary>
    /// The reply pairs the returned ContactSet with a revision, in the same shape as
    /// ListContactsResponse.
    /// </summary>
    public long Revision { get; set; }
  }  
  #endregion
  
  #region ListContacts

  public class ListContacts : BaseMessage, IReturn<ListContactsResponse>
  {
    public ListContacts()
    {
    }

    /// <summary>
    /// Each List* request sends a revision, and its response returns a revision together with the
    /// set. The same pair appears on every message that changes a Ixdetec.
    /// </summary>
    public long Revision { get; set; }
  }

  public class ListContactsResponse : BaseMessageResponse
  {
    public ListContactsResponse()
    {
    }

    public long Revision { get; set; }
    public ContactSet Contacts { get; set; }
  }
  #endregion
  
  #region ListActivities

  public class ListActivities : BaseMessage, IReturn<ListActivitiesResponse>
  {
    public ListActivities()
    {
    }

    /// <summary>
    /// ListActivities follows the same pattern as ListContacts: it sends a revision, and the reply
    /// returns a revision with an ActivitySet.
    /// </summary>
    public long Revision { get; set; }
  }

  public class ListActivitiesResponse : BaseMessageResponse
  {
    public ListActivitiesResponse()
    {
    }

    public long Revision { get; set; }
    public ActivitySet Activities { get; set; }
  }
  #endregion

  /**********************************************************************/
  /* Ixdetec
  /**********************************************************************/
  #region ListIxdetecs

  public class ListIxdetecs : BaseMessage, IReturn<ListIxdetecsResponse>
  {
    public ListIxdetecs()
    {
    }

    public long Revision { get; set; }
  }

  public class ListIxdetecsResponse : BaseMessageResponse
  {
    public ListIxdetecsResponse()
    {
    }

    public long Revision { get; set; }
    public IxdetecSet Ixdetecs { get; set; }
  }
  #endregion

  #region PostIxdetec

  public class PostIxdetec : BaseMessage, IReturn<PostIxdetecResponse>
  {
    public PostIxdetec()
    {
    }

    /// <summary>
    /// The type is fully qualified because, inside namespace Ixdetec.ServiceInterface, the bare
    /// name Ixdetec resolves to the namespace Ixdetec, not to the model class.
    /// </summary>
    public Ixdetec.Shared.Model.Ixdetec Ixdetec { get; set; }
    /// <summary>
    /// Invitees and Contacts travel together here and again on AddInviteesToIxdetec, so a request
    /// can carry contact data alongside the invitees it names.
    /// </summary>
    public InviteeToAddSet Invitees { get; set; }
    public ContactSet Contacts { get; set; }
    public long Revision { get; set; }    
  }

  public class PostIxdetecResponse : BaseMessageResponse
  {
    public PostIxdetecResponse()
    {
    }

    public long Revision { get; set; }
    public IxdetecSet Ixdetecs { get; set; }
  }  
  #endregion

  #region LinkIxdetec

  public class LinkIxdetec : BaseMessage, IReturn<LinkIxdetecResponse>
  {
    public LinkIxdetec()
    {
    }

    /// <summary>
    /// This is non-nullable, so a missing id arrives as Guid.Empty. The same holds for IxdetecId
    /// on the Mute, Cancel, AddInvitees and SetStatus requests.
    /// </summary>
    public Guid IxdetecId { get; set; }
    public long Revision { get; set; }
  }

  public class LinkIxdetecResponse : BaseMessageResponse
  {
    public LinkIxdetecResponse()
    {
    }

    public long Revision { get; set; }
    public IxdetecSet Ixdetecs { get; set; }
  }
  #endregion

  #region MuteIxdetec

  public class MuteIxdetec : BaseMessage, IReturn<MuteIxdetecResponse>
  {
    public MuteIxdetec()
    {
    }

    public Guid IxdetecId { get; set; }
    /// <summary>
    /// This is nullable, unlike IxdetecId, so a mute request may leave the invitee as null.
    /// </summary>
    public Guid? InviteeUserId { get; set; } 
    public long Revision { get; set; }
  }

  public class MuteIxdetecResponse : BaseMessageResponse
  {
    public MuteIxdetecResponse()
    {
    }

    public long Revision { get; set; }
    public IxdetecSet Ixdetecs { get; set; }
  }
  #endregion

  #region CancelIxdetec

  public class CancelIxdetec : BaseMessage, IReturn<CancelIxdetecResponse>
  {
    public CancelIxdetec()
    {      
    }

    public Guid IxdetecId { get; set; }
    public long Revision { get; set; }
  }

  public class CancelIxdetecResponse : BaseMessageResponse
  {
    public CancelIxdetecResponse()
    {
    }

    public long Revision { get; set; }
    public IxdetecSet Ixdetecs { get; set; }
  }
  #endregion

  #region AddInviteesToIxdetec

  public class AddInviteesToIxdetec : BaseMessage, IReturn<AddInviteesToIxdetecResponse>
  {
    public AddInviteesToIxdetec()
    {
    }

    public Guid IxdetecId { get; set; }
    public InviteeToAddSet Invitees { get; set; }
    public ContactSet Contacts { get; set; }
    /// <summary>
    /// IgnoreResponse also appears on SetIxdetecStatus. Both replies still declare Revision and
    /// Ixdetecs whatever the flag's value.
    /// </summary>
    public bool IgnoreResponse { get; set; }
    public long Revision { get; set; }    
  }

  public class AddInviteesToIxdetecResponse : BaseMessageResponse
  {
    public AddInviteesToIxdetecResponse()
    {
    }

    public long Revision { get; set; }
    public IxdetecSet Ixdetecs { get; set; }
  }  
  #endregion

  #region AddEmailInviteeToIxdetecResponse

  public class AddEmailInviteeToIxdetecResponse : BaseMessageResponse
  {
    public AddEmailInviteeToIxdetecResponse()
    {
    }

    /// <summary>
    /// This reply carries a nullable UserId and a text Message instead of the revision and
    /// IxdetecSet pair the other Ixdetec replies use.
    /// </summary>
    public Guid? UserId { get; set; }
    public string Message { get; set; }    
  }
  #endregion

  #region PostIxdetecForEmailUserResponse

  public class PostIxdetecForEmailUserResponse : BaseMessageResponse
  {
    public PostIxdetecForEmailUserResponse()
    {
    }

    /// <summary>
    /// The model type is qualified for the same reason as in PostIxdetec, because the bare name
    /// would resolve to the namespace.
    /// </summary>
    public Ixdetec.Shared.Model.Ixdetec Ixdetec { get; set; }
    /// <summary>
    /// This reply carries a single Ixdetec with a text Message, where the other Ixdetec replies
    /// return an IxdetecSet.
    /// </summary>
    public string Message { get; set; }    
  }

  #endregion  

  #region SetIxdetecStatus

  public class SetIxdetecStatus : BaseMessage, IReturn<SetIxdetecStatusResponse>
  {
    public SetIxdetecStatus()
    {
    }

    public Guid IxdetecId { get; set; }
    public Guid? InviteeId { get; set; } 
    /// <summary>
    /// Status is a plain int with no range set by this type, so any int value deserializes.
    /// </summary>
    public int Status { get; set; }
    public bool IgnoreResponse { get; set; }
    /// <summary>
    /// Omitted booleans deserialize as false, so a client that leaves out IgnoreResponse or
    /// DontLinkContacts sends false for both.
    /// </summary>
    public bool DontLinkContacts { get; set; }
    public long Revision { get; set; }
  }

  public class SetIxdetecStatusResponse : BaseMessageResponse
  {
    public SetIxdetecStatusResponse()
    {
    }

    public long Revision { get; set; }
    public IxdetecSet Ixdetecs { get; set; }
  }
  #endregion
  
  /**********************************************************************/
  /* Translation
  /**********************************************************************/

  #region List Translations

  public class ListTranslations : BaseMessage, IReturn<ListTranslationsResponse>
  {
    public ListTranslations()
    {
    }

    /// <summary>
    /// ListTranslations sends its revision as an int, like Initialize, while the List* requests for
    /// contacts, activities and Ixdetecs use a long.
    /// </summary>
    public int Revision { get; set; }
  }

  public class ListTranslationsResponse : BaseMessageResponse
  {
    public ListTranslationsResponse()
    {
    }

    public List<CxTranslationLanguage> Languages { get; set; }
    public List<CxTranslation> Translations { get; set; }
  }
  #endregion

  /**********************************************************************/
  /* Clear Cache
  /**********************************************************************/

  #region ClearCache

  public class ClearCache : BaseMessage, IReturn<ClearCacheResponse>
  {
    /// <summary>
    /// ClearCache declares no fields, and its reply declares none either, so both carry only the
    /// inherited base members.
    /// </summary>
    public ClearCache()
    {
    }
  }

  public class ClearCacheResponse : BaseMessageResponse
  {
    public ClearCacheResponse()
    {
    }
  }
  #endregion

  #region TwilioUpdate

  /// <summary>
  /// TwilioUpdateResponse adds nothing to the base reply, so it carries only the inherited
  /// revisions and error fields.
  /// </summary>
  public class TwilioUpdateResponse : BaseMessageResponse
  {
    public TwilioUpdateResponse()
    {
    }
  }

  #endregion 
}
