/*
 * Carries a position, its address text and the time it was recorded.
 */
using System;
using System.Device.Location;

namespace SyneTor.Location
{
  public class LocationInfo
  {
    public String Address { get; set; }

    public GeoCoordinate Position { get; set; }

    public DateTime Date { get; set; }
  }
}
