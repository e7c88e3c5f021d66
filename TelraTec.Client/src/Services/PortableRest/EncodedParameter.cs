/*
 * Holds a request key and value with the encoding to apply; GetEncodedValue turns the value into a
 * string or byte array according to that encoding.
 */
using System;
using System.IO;

namespace TelraTec.Client.Services.PortableRest
{
  public class EncodedParameter
  {
    internal string Key { get; set; }
    internal object Value { get; set; }
    internal ParameterEncoding Encoding { get; set; }

    /// <summary>
    /// Without an explicit encoding the value is URI-encoded.
    /// </summary>
    internal EncodedParameter(string key, object value) { Key = key; Value = value; Encoding = ParameterEncoding.UriEncoded; }
    internal EncodedParameter(string key, object value, ParameterEncoding encoding) : this(key, value) { Encoding = encoding; }

    /// <summary>
    /// Base64 and ByteArray need a Stream value and throw ArgumentException otherwise; the string
    /// cases call Value.ToString, so Value must not be null there. UriEncoded turns "a b&amp;c"
    /// into "a%20b%26c". An unlisted encoding leaves the result null.
    /// </summary>
    internal object GetEncodedValue()
    {
      object encodedValue = null;

      switch (Encoding)
      {

        case ParameterEncoding.Base64:

          if (!(Value is Stream))
            throw new ArgumentException("ByteArray encoded objects must be passed in as a stream.");

          byte[] bytesOfStreamBase64 = (Value as Stream).ToArray();
          encodedValue = Convert.ToBase64String(bytesOfStreamBase64);

          break;

        case ParameterEncoding.ByteArray:

          if (!(Value is Stream))
            throw new ArgumentException("ByteArray encoded objects must be passed in as a stream.");

          byte[] bytesOfStreamByteArray = (Value as Stream).ToArray();
          encodedValue = bytesOfStreamByteArray;

          break;

        case ParameterEncoding.Unencoded:

          encodedValue = Value.ToString();
          break;

        case ParameterEncoding.UriEncoded:

          encodedValue = Uri.EscapeDataString(Value.ToString());
          break;

      }

      return encodedValue;
    }

  }

}
