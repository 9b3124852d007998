/*
 * Runs two network checks through SyneTorServiceRequestResponse. CheckUpdates downloads a
 * latest-version text; when it names a newer major or minor version than AppConfiguration.Version,
 * it offers a dialog that opens the app's store page. FetchRLZ reuses a code kept in persistent
 * storage, or else requests one and stores it when the reply contains it. Both replies arrive in
 * static handlers on the UI thread.
 */
using System;
using System.Collections.Generic;
using SyneTor.Common;
using SyneTor.Infrastructure.Utilities;
using SyneTor.InfraStructure.Utilities.DataStorage;
using SyneTor.InfraStructure.Utilities;
using SyneTor.Model;
using Microsoft.Phone.Tasks;
using SyneTor.Constants;

namespace SyneTor.Managers
{
  public sealed class ConfigManager
  {
    private static String s_RlzKey = "googleRLZ";

    public static String RLZCode { get; set; }

    public static void CheckUpdates()
    {
      // Without a network, no request is made and no dialog appears.
      if (NetworkAvailability.IsNetworkAvailable)
      {
        SyneTorServiceRequestResponse serviceresponse = new SyneTorServiceRequestResponse();
        serviceresponse.ResponseReceived += new SyneTorServiceRequestResponse.ResponseReceivedEventHandler(googleService_ResponseReceived);
        serviceresponse.InitiateHttpWebRequest(BuildRequestUrl.ToServerBase("https://updates.example/apps/versions/search/wp7/latest.txt"), null);
      }
    }

    public static void FetchRLZ()
    {
      try
      {
        // A stored code skips the request, so the ping is sent only until one code has been saved.
        if (PersistentDataStorage.Contains(s_RlzKey))
        {
          RLZCode = PersistentDataStorage.Select<string>(s_RlzKey);
        }
        else
        {
          Dictionary<string, string> rlzRequestParameters = new Dictionary<string, string>
          {
            { "as", "googlemobile" },
            { "brand", "GYWN" },
            { "events", "MII" },
            { "hl", RlzConstants.RlzLangCode },
            { "rep", "1" },
            { "rlz", "MI:" }
          };
          String rlzRequest = BuildRequestUrl.ToServerBase(BuildRequestUrl.GetRequestUrl("https://ping.example/tools/pso/ping", rlzRequestParameters, true));
          SyneTorServiceRequestResponse serviceresponse = new SyneTorServiceRequestResponse();
          serviceresponse.ResponseReceived += new SyneTorServiceRequestResponse.ResponseReceivedEventHandler(rlzService_ResponseReceived);
          serviceresponse.InitiateHttpWebRequest(rlzRequest, null);
        }
      }
      catch (Exception)
      {
      }
    }

    private static void googleService_ResponseReceived(String strResponse)
    {
      // The trimmed body must parse as a Version; a body that does not, such as the empty body sent
      // on any request failure, means no update.
      if (isUpdateAvailable(strResponse.Trim()))
      {
        // The dialog is queued on the root frame's dispatcher and shown only for a newer version;
        // Cancel does nothing.
        var dispatcher = ((Microsoft.Phone.Controls.PhoneApplicationFrame)System.Windows.Application.Current.RootVisual).Dispatcher;     
        dispatcher.BeginInvoke(() =>
        {
          var result = System.Windows.MessageBox.Show(AppResources.NewVersionIsAvailable, AppResources.Update, System.Windows.MessageBoxButton.OKCancel);

          if (result == System.Windows.MessageBoxResult.OK)
          {
            MarketplaceDetailTask marketplaceDetailTask = new MarketplaceDetailTask();
            marketplaceDetailTask.ContentIdentifier = AppConfiguration.ApplicationId;
            marketplaceDetailTask.Show();
          }

          return;
        });          
      }
    }

    /// <returns>true if server version is greater than current</returns>
    private static Boolean compareVersions(Version current, Version server)
    {
      // Only Major and Minor are compared: current 1.2 against server 1.3 gives true, 1.2.5
      // against 1.2.9 gives false, and 2.0 against 1.9 gives false.
      if (current.Major < server.Major)
      {
        return true;
      }
      else if ((current.Major == server.Major) && (current.Minor < server.Minor))
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    private static Boolean isUpdateAvailable(String serverConfigVersion)
    {
      // Version.TryParse needs at least two parts, so a body such as "3", or plain text, counts as
      // no update.
      return (!(String.IsNullOrEmpty(serverConfigVersion)) && Version.TryParse(serverConfigVersion, out Version server) && compareVersions(AppConfiguration.Version, server));
    }

    private static void rlzService_ResponseReceived(String strResponse)
    {
      String code = null;

      String rlzPrefix = "rlzMI: ";
      // If the seven-character prefix is found at index 10, the code is read from index 17, but
      // only when at least RlzLen characters follow it; otherwise RLZCode becomes null.
      Int32 rlzIndex = strResponse.IndexOf(rlzPrefix);
      if (rlzIndex != -1 && (strResponse.Length >= rlzIndex + rlzPrefix.Length + RlzConstants.RlzLen))
      {
        code = strResponse.Substring(rlzIndex + rlzPrefix.Length, RlzConstants.RlzLen);
      }
      
      RLZCode = code;

      // Only a non-empty code is stored, so after a failed or unparsable reply the next FetchRLZ
      // sends the request again.
      if(!String.IsNullOrEmpty(RLZCode))
      {
        PersistentDataStorage.Insert(s_RlzKey, RLZCode);
      }
    }
  }
}
