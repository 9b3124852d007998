// Stand-in for the Windows Phone 8 platform, not the app: location. The watcher reports the position
// the host names (PhoneStandIn.Device.Position), or nothing when it names none.
using System;

namespace System.Device.Location
{
	/// <summary>A latitude and longitude compared by value; serializable by DataContractSerializer.</summary>
	public class GeoCoordinate : IEquatable<GeoCoordinate>
	{
		public static readonly GeoCoordinate Unknown = new GeoCoordinate();

		public GeoCoordinate()
			: this(double.NaN, double.NaN)
		{
		}

		public GeoCoordinate(double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		/// <summary>
		/// Unlike the .NET GeoCoordinate, whose setters throw ArgumentOutOfRangeException for a
		/// latitude outside -90 to 90 or a longitude outside -180 to 180, this stub stores any
		/// value.
		/// </summary>
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public bool IsUnknown => Equals(Unknown);

		public bool Equals(GeoCoordinate other)
		{
			return other is not null && Latitude.Equals(other.Latitude) && Longitude.Equals(other.Longitude);
		}

		public override bool Equals(object obj) => Equals(obj as GeoCoordinate);
		public override int GetHashCode() => HashCode.Combine(Latitude, Longitude);
		public override string ToString() => IsUnknown ? "Unknown" : Latitude + ", " + Longitude;
		public static bool operator ==(GeoCoordinate left, GeoCoordinate right) => left is null ? right is null : left.Equals(right);
		public static bool operator !=(GeoCoordinate left, GeoCoordinate right) => !(left == right);
	}

	public class GeoPosition<T>
	{
		public GeoPosition(T location)
		{
			Location = location;
		}

		public T Location { get; set; }
	}

	public class GeoPositionChangedEventArgs<T> : EventArgs
	{
		public GeoPositionChangedEventArgs(GeoPosition<T> position)
		{
			Position = position;
		}

		public GeoPosition<T> Position { get; }
	}

	public enum GeoPositionPermission
	{
		Unknown = 0,
		Granted = 1,
		Denied = 2,
	}

	public class GeoCoordinateWatcher : IDisposable
	{
		bool started;

		public event EventHandler<GeoPositionChangedEventArgs<GeoCoordinate>> PositionChanged;
		public GeoPositionPermission Permission { get; private set; } = GeoPositionPermission.Unknown;

		/// <summary>Reports the host's position on the UI thread soon after.</summary>
		public void Start()
		{
			started = true;
			Permission = GeoPositionPermission.Granted;
			System.Windows.Deployment.Current.Dispatcher.BeginInvoke(() =>
			{
				double[] p = PhoneStandIn.Device.Position;
				if (started && p != null)
				{
					PositionChanged?.Invoke(this, new GeoPositionChangedEventArgs<GeoCoordinate>(new GeoPosition<GeoCoordinate>(new GeoCoordinate(p[0], p[1]))));
				}
			});
		}

		public void Stop()
		{
			started = false;
		}

		public void Dispose()
		{
			started = false;
		}
	}
}
