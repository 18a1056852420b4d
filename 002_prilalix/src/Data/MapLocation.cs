/*
 * Copies a Windows.Services.Maps location and its address into local classes with settable
 * properties, so the rest of the code need not hold the platform types. MapLocation builds its
 * nested MapAddress from the source Address in its constructor.
 */
using Windows.Devices.Geolocation;

namespace prilalix.Data {
  public class MapLocation {

    /// <summary>
    /// Values are read once here, so later changes to the source object do not reach this copy.
    /// </summary>
    public MapLocation(Windows.Services.Maps.MapLocation map_location) {
      Address = new MapAddress(map_location.Address);
      Description = map_location.Description;
      DisplayName = map_location.DisplayName;
      Point = map_location.Point;
    }

    public MapAddress Address { get; set; }
    public string Description { get; set; }
    public string DisplayName { get; set; }
    public Geopoint Point { get; set; }
  }


  public class MapAddress {

    /// <summary>
    /// Copies all fifteen string fields one to one, so empty or null parts stay as the platform
    /// gives them.
    /// </summary>
    public MapAddress(Windows.Services.Maps.MapAddress address) {
      BuildingFloor = address.BuildingFloor;
      BuildingName = address.BuildingName;
      BuildingRoom = address.BuildingRoom;
      BuildingWing = address.BuildingWing;
      Continent = address.Continent;
      Country = address.Country;
      CountryCode = address.CountryCode;
      District = address.District;
      Neighborhood = address.Neighborhood;
      PostCode = address.PostCode;
      Region = address.Region;
      RegionCode = address.RegionCode;
      Street = address.Street;
      StreetNumber = address.StreetNumber;
      Town = address.Town;
    }
    
    public string BuildingFloor { get; set; }
    public string BuildingName { get; set; }
    public string BuildingRoom { get; set; }
    public string BuildingWing { get; set; }
    public string Continent { get; set; }
    public string Country { get; set; }
    public string CountryCode { get; set; }
    public string District { get; set; }
    public string Neighborhood { get; set; }
    public string PostCode { get; set; }
    public string Region { get; set; }
    public string RegionCode { get; set; }
    public string Street { get; set; }
    public string StreetNumber { get; set; }
    public string Town { get; set; }
  }
}
