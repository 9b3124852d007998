/*
 * Turns a coordinate into a readable address by sending a reverse-geocoding GET request and
 * reading the JSON reply. ResolveAddress creates the pending LocationInfo in the location field,
 * formats the coordinates with the invariant culture and starts the request.
 * serviceresponse_ResponseReceived then runs on the UI thread, fills in Address through
 * parseResponse and raises ResolveAddressCompleted. That event carries the LocationInfo on
 * success, and null for an unknown position or when parsing fails.
 */
using System;
using System.Device.Location;
using System.Globalization;
using SyneTor.InfraStructure.Utilities;
using SyneTor.Model;

namespace SyneTor.Location
{
  public class AddressResolver
  {
    public delegate void ResolveCompletedEventHandler(LocationInfo location);
    public event ResolveCompletedEventHandler ResolveAddressCompleted;

    LocationInfo location = null;

    public void ResolveAddress(GeoCoordinate p)
    {
      try
      {
        // An unknown coordinate has no latitude or longitude to send, so completion is raised at
        // once with null and no request is made.
        if (p.IsUnknown)
        {
          ResolveAddressCompleted(null);
          return;
        }

        location = new LocationInfo();
        location.Position = p;

        // reverse geocoding request
        // https://maps.googleapis.com/maps/api/geocode/json?sensor=true&latlng=[ LAT ],[ LONG ]
        String reverseGeoCodingAPIURL = String.Format(CultureInfo.InvariantCulture, "{0}{1},{2}", "https://maps.googleapis.com/maps/api/geocode/json?sensor=true&latlng=", p.Latitude, p.Longitude);

        SyneTorServiceRequestResponse serviceresponse = new SyneTorServiceRequestResponse();
        serviceresponse.ResponseReceived += new SyneTorServiceRequestResponse.ResponseReceivedEventHandler(serviceresponse_ResponseReceived);
        serviceresponse.InitiateHttpWebRequest(reverseGeoCodingAPIURL);
      }
      catch (Exception e)
      {
        e.Message.ToString();
      }
    }

    private String parseResponse(String strResponse)
    {

      LocationResponse responseObj =  SyneTorJsonConverter.Deserialize<LocationResponse>(strResponse);

      // Select the formatted address of the results with type "locality"
      String strAddress = String.Empty;
      // Every type of every result is checked and the address is overwritten on each match, so the
      // last result tagged locality wins. For results [A: route] and [B: locality, political], B's
      // formatted address is returned; with no locality match the result is an empty string.
      for (int i = responseObj.Results.GetLowerBound(0); i <= responseObj.Results.GetUpperBound(0); i++ )
      {
        for (int j = responseObj.Results[i].LocationTypes.GetLowerBound(0); j <= responseObj.Results[i].LocationTypes.GetUpperBound(0); j++)
        {
          String type = responseObj.Results[i].LocationTypes[j];
          if (type == "locality")
          {
            strAddress = responseObj.Results[i].FormattedAddress;
          }
        }
      }

      return strAddress;
    }

    private void serviceresponse_ResponseReceived(String strResponse)
    {
      try
      {
        // A failed request yields an empty body, which fails to parse; the request then completes
        // with null, as for an unknown position.
        location.Address = parseResponse(strResponse);
        ResolveAddressCompleted(location);
      }
      catch (Exception e)
      {
        e.Message.ToString();
        if (ResolveAddressCompleted != null)
        {
          ResolveAddressCompleted(null);
        }
      }
    }
  }
}
