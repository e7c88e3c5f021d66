/*
 * Describes a service reply's outcome as data contracts: ResponseStatus holds an error code,
 * message, stack trace and a list of ResponseError entries, each with its own code, field name and
 * message, in the Order given.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TelraTec.Client.Services
{
  [DataContract]
  public class ResponseStatus
  {
    public ResponseStatus() { }
    public ResponseStatus(string errorCode) 
    {
      ErrorCode = errorCode;
    }
    public ResponseStatus(string errorCode, string message) 
      : this(errorCode)
    {
      Message = message;
    }

    [DataMember(Order = 1)]
    public string ErrorCode { get; set; }

    [DataMember(Order = 2)]
    public string Message { get; set; }

    [DataMember(Order = 3)]
    public string StackTrace { get; set; }

    [DataMember(Order = 4)]
    public List<ResponseError> Errors { get; set; }
  }

  [DataContract]
  public class ResponseError
  {
    /// <summary>
    /// EmitDefaultValue false leaves null members out of serialized output, and IsRequired false
    /// lets them be absent when read.
    /// </summary>
    [DataMember(Order = 1, IsRequired = false, EmitDefaultValue = false)]
    public string ErrorCode { get; set; }

    [DataMember(Order = 2, IsRequired = false, EmitDefaultValue = false)]
    public string FieldName { get; set; }

    [DataMember(Order = 3, IsRequired = false, EmitDefaultValue = false)]
    public string Message { get; set; }
  }
}
