using System;
using System.Device.Location;
using System.Windows.Threading;

namespace SyneTor.Location
{
  /// <summary>
  /// Takes a single position fix, reporting null on denial, timeout or unknown location.
  /// </summary>
  public class LocationProvider
  {
    public delegate void LocationProviderEventHandler(LocationInfo location);
    public event LocationProviderEventHandler LocationUpdated;

    GeoCoordinateWatcher watcher = null;
    Double timeout = 5;

    private DispatcherTimer timer;
    // The tick handler of the last request, dropped before the next request adds its own.
    private EventHandler handler;

    public GeoPositionPermission GetLocationPermission()
    {
      if (watcher == null)
      {
        watcher = new GeoCoordinateWatcher();
      }
      // The watcher is started only to read the permission and is disposed straight away.
      watcher.Start();
      GeoPositionPermission permission = watcher.Permission;
      StopWatcher();

      return permission;
    }

    public void UpdateLocation()
    {
      if (watcher == null)
      {
        watcher = new GeoCoordinateWatcher();
      }
      watcher.PositionChanged += onPositionChanged;
      watcher.Start();

      // Check permission
      if (watcher.Permission == GeoPositionPermission.Denied)
      {
        if (LocationUpdated != null)
        {
          LocationUpdated(null);
        }
        StopWatcher();
        return;
      }

      // Start timer, if no location is obtained for 5 seconds, finish
      startObtainedTimer();
    }

    private void startObtainedTimer()
    {
      if (timer == null)
      {
        timer = new DispatcherTimer();
      }
      timer.Interval = TimeSpan.FromSeconds(timeout);
      // A handler left attached by a request that a fix ended is removed here, and each handler
      // removes itself when it runs, so restarting the timer never stacks handlers.
      timer.Tick -= handler;
      handler = ((o, args) =>
        {
          timer.Tick -= handler;
          timer.Stop();
          if (LocationUpdated != null)
          {
            LocationUpdated(null);
          }
          StopWatcher();
        });
      timer.Tick += handler;
      timer.Start();
    }

    private void stopObtainedTimer()
    {
      if (timer != null)
      {
        timer.Stop();
      }
    }

    private void onPositionChanged(object sender, GeoPositionChangedEventArgs<GeoCoordinate> e)
    {
      stopObtainedTimer();

      // Stopping after the first change makes this a one-shot fix.
      StopWatcher();

      GeoCoordinate location = e.Position.Location;
      if (!location.IsUnknown)
      {
        LocationInfo info = new LocationInfo { Position = location, Date = DateTime.Now, Address = string.Empty };
        if (LocationUpdated != null)
        {
          LocationUpdated(info);
        }
      }
      else
      {
        if (LocationUpdated != null)
        {
          LocationUpdated(null);
        }
      }
    }

    private void StopWatcher()
    {
      if (watcher != null)
      {
        // Dispose and null, so the next call builds a fresh watcher and reattaches the handler.
        watcher.Stop();
        watcher.Dispose();
        watcher = null;
      }
    }
  }
}
