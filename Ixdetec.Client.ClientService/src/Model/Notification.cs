/*
 * Notification and NotificationData are DataContract types: only members marked DataMember are
 * serialized, under the lowercase names given, such as "message", "data" and "newstatus".
 * Notification holds a text message and one NotificationData, which carries a type, a timestamp,
 * an Ixdetec id, a user id and a new status. The constant names below refer to the C# properties,
 * not to the serialized keys.
 */
using System;
using System.Runtime.Serialization;
namespace Ixdetec.Client.ClientService.Model
{
    [DataContract]
    public class Notification
    {
        #region Construction

        public Notification() { }
        public Notification(string message, NotificationData data) 
        { 
            Message = message;
            Data = data;
        }

        #endregion
        #region Properties

        [DataMember(Name = "message")]
        public string Message { get; set; }

        /// <summary>
        /// The nested NotificationData is read from the "data" key; when that key is absent, Data
        /// stays null.
        /// </summary>
        [DataMember(Name = "data")]
        public NotificationData Data { get; set; }

        #endregion
        #region Property Names

        public const string MessagePropertyName = "Message";
        public const string DataPropertyName = "Data";
        #endregion
    }

    [DataContract]
    public class NotificationData
    {
        #region Construction

        public NotificationData() { }
        /// <summary>
        /// The ids and the status are kept as plain strings, not Guids or numbers, so callers must
        /// parse them and deal with any that are missing or malformed.
        /// </summary>
        public NotificationData(string type,  DateTime timeStamp, string ixdetecId, string userId, string newStatus) 
        { 
            Type = type;
            TimeStamp = timeStamp;
            IxdetecId = ixdetecId;
            UserId = userId;
            NewStatus = newStatus;
        }

        #endregion
        #region Properties

        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "timestamp")]
        public DateTime TimeStamp { get; set; }

        [DataMember(Name = "ixdetecid")]
        public string IxdetecId { get; set; }

        [DataMember(Name = "userid")]
        public string UserId { get; set; }

        [DataMember(Name = "newstatus")]
        public string NewStatus { get; set; }

        #endregion
        #region Property Names

        /// <summary>
        /// These constants hold the C# property names; the serialized keys are the lowercase
        /// DataMember names, such as "timestamp" for TimeStamp.
        /// </summary>
        public const string TypePropertyName = "Type";
        public const string TimeStampPropertyName = "TimeStamp";
        public const string IxdetecIdPropertyName = "IxdetecId";
        public const string UserIdPropertyName = "UserId";
        public const string NewStatusPropertyName = "NewStatus";
        #endregion
    }

}
