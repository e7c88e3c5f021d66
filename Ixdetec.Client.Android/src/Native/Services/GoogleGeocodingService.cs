/*
 * Data contracts shaped like the JSON of Google's Geocoding and Places search responses, for use
 * with DataContractJsonSerializer. Each DataMember name is the JSON key, so snake_case keys such
 * as formatted_address fill PascalCase properties. A result holds its address parts, types and a
 * geometry whose location carries the coordinates. Every class has an empty constructor and one
 * that sets all its members, and the PropertyName constants hold C# property names, not JSON keys.
 */
using System.Net.Http;
using System.Collections.Generic;
using Ixdetec.Client.ClientService;
using Ixdetec.Client.ClientService.Model;
using Ixdetec.Client.ClientService.Platform;
using Ixdetec.Client.Native.Services;
using System.Net.Http.Headers;
using Xamarin.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using TelraTec.Client;

namespace Ixdetec.Client.Native.Services
{
/// <summary>
/// Top level of a geocoding reply: the results array, left null when the key is absent.
/// </summary>
[DataContract]
public class GoogleGeocoding
{
	public GoogleGeocoding() {}
	public GoogleGeocoding(List<GoogleGeocodingSearchResult> results)
	{
		Results = results;
	}

	public const string ResultsPropertyName = "Results";

	[DataMember(Name="results")]
	public List<GoogleGeocodingSearchResult> Results { get; set; }

}

[DataContract]
public class GoogleGeocodingSearchResult
{
	public GoogleGeocodingSearchResult() {}
	public GoogleGeocodingSearchResult(List<GoogleGeocodingAddressComponent> addressComponents, string[] types, GoogleGeometry geometry, string formattedAddress)
	{
		AddressComponents = addressComponents;
		Types = types;
		Geometry = geometry;
		FormattedAddress = formattedAddress;
	}

	/// <summary>
	/// These constants name the properties, not the JSON keys: FormattedAddressPropertyName is
	/// "FormattedAddress", while the key read is "formatted_address".
	/// </summary>
	public const string AddressComponentsPropertyName = "AddressComponents";
	public const string TypesPropertyName = "Types";
	public const string GeometryPropertyName = "Geometry";
	public const string FormattedAddressPropertyName = "FormattedAddress";

	[DataMember(Name="address_components")]
	public List<GoogleGeocodingAddressComponent> AddressComponents { get; set; }

	[DataMember(Name="types")]
	public string[] Types { get; set; }

	[DataMember(Name="geometry")]
	public GoogleGeometry Geometry { get; set; }

	[DataMember(Name="formatted_address")]
	public string FormattedAddress { get; set; }

}
/// <summary>
/// One part of an address, in long and short forms with its types; here the property names match
/// the JSON keys.
/// </summary>
[DataContract]
public class GoogleGeocodingAddressComponent
{
	public GoogleGeocodingAddressComponent() {}
	public GoogleGeocodingAddressComponent(string long_name, string short_name, string[] types)
	{
		this.long_name = long_name;
		this.short_name = short_name;
		Types = types;
	}

	public const string long_namePropertyName = "long_name";
	public const string short_namePropertyName = "short_name";
	public const string TypesPropertyName = "Types";

	[DataMember(Name="long_name")]
	public string long_name { get; set; }

	[DataMember(Name="short_name")]
	public string short_name { get; set; }

	[DataMember(Name="types")]
	public string[] Types { get; set; }

}
/// <summary>
/// Top level of a places search reply, with the same shape as GoogleGeocoding but holding place
/// results.
/// </summary>
[DataContract]
public class GooglePlaces
{
	public GooglePlaces() {}
	public GooglePlaces(List<GooglePlacesSearchResult> results)
	{
		Results = results;
	}

	public const string ResultsPropertyName = "Results";

	[DataMember(Name="results")]
	public List<GooglePlacesSearchResult> Results { get; set; }

}

/// <summary>
/// A place adds icon, id and name to the geometry and address fields it shares with geocoding
/// results.
/// </summary>
[DataContract]
public class GooglePlacesSearchResult
{
	public GooglePlacesSearchResult() {}
	public GooglePlacesSearchResult(string icon, string id, string name, string[] types, GoogleGeometry geometry, string formattedAddress)
	{
		Icon = icon;
		Id = id;
		Name = name;
		Types = types;
		Geometry = geometry;
		FormattedAddress = formattedAddress;
	}

	public const string IconPropertyName = "Icon";
	public const string IdPropertyName = "Id";
	public const string NamePropertyName = "Name";
	public const string TypesPropertyName = "Types";
	public const string GeometryPropertyName = "Geometry";
	public const string FormattedAddressPropertyName = "FormattedAddress";

	[DataMember(Name="icon")]
	public string Icon { get; set; }

	[DataMember(Name="id")]
	public string Id { get; set; }

	[DataMember(Name="name")]
	public string Name { get; set; }

	[DataMember(Name="types")]
	public string[] Types { get; set; }

	[DataMember(Name="geometry")]
	public GoogleGeometry Geometry { get; set; }

	[DataMember(Name="formatted_address")]
	public string FormattedAddress { get; set; }

}
/// <summary>
/// Used by both result types; only the location point is mapped.
/// </summary>
[DataContract]
public class GoogleGeometry
{
	public GoogleGeometry() {}
	public GoogleGeometry(GoogleGeometryLocation location)
	{
		Location = location;
	}

	public const string LocationPropertyName = "Location";

	[DataMember(Name="location")]
	public GoogleGeometryLocation Location { get; set; }

}
[DataContract]
public class GoogleGeometryLocation
{
	public GoogleGeometryLocation() {}
	public GoogleGeometryLocation(float latitude, float longitude)
	{
		Latitude = latitude;
		Longitude = longitude;
	}

	public const string LatitudePropertyName = "Latitude";
	public const string LongitudePropertyName = "Longitude";

	/// <summary>
	/// Coordinates are single-precision floats with about seven significant digits, so 52.5200066
	/// is held as roughly 52.52001.
	/// </summary>
	[DataMember(Name="lat")]
	public float Latitude { get; set; }

	[DataMember(Name="lng")]
	public float Longitude { get; set; }

}
}
