/*
 * Keeps one application bar per main-page state and applies the right one to MainPage. The single
 * instance from sharedInstance builds all four bars up front into ApplicationBarDict.
 * updateMainPageAppBarProperties picks the bar for the current page, sets its visibility, mode and
 * opacity from the page conditions and assigns it to the frame's MainPage. Button and menu clicks
 * are forwarded to the app's MainPageViewModel or open addresses in the browser.
 */
using SyneTor.InfraStructure.Utilities;
using SyneTor.Model;
using SyneTor.ViewModel;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SyneTor.Common.Tasks;
using SyneTor.Infrastructure.Utilities;

namespace SyneTor.Managers
{
  public class MainPageAppBarManager
  {
    /// <summary>
    /// Created on the first sharedInstance call and reused afterwards, along with the bars and view
    /// model it captured then.
    /// </summary>
    private static MainPageAppBarManager manager = null;
    private MainPageViewModel mainPageViewModel;

    public static MainPageAppBarManager sharedInstance()
    {
      if(manager == null)
        manager = new MainPageAppBarManager();
      return manager;
    }

    /// <summary>
    /// Intializes the first state of App Bar
    /// </summary>
    private MainPageAppBarManager()
    {
      // Application.Current must be App; the view model is taken once here and used by every click
      // handler.
      mainPageViewModel = (System.Windows.Application.Current as App).ViewModel;
      
      //Instances of each state appbar
      IApplicationBar signInAppbar = createAppBarInstance(MainPageState.PageType.SignIn);
      IApplicationBar srpAppbar = createAppBarInstance(MainPageState.PageType.SRP);
      IApplicationBar browserAppbar = createAppBarInstance(MainPageState.PageType.ThirdParty);
      IApplicationBar homeAppbar = createAppBarInstance(MainPageState.PageType.Home);

      // Each PageType is added once; Add would throw on a duplicate key.
      ApplicationBarDict = new Dictionary<MainPageState.PageType, IApplicationBar>();
      ApplicationBarDict.Add(MainPageState.PageType.SignIn, signInAppbar);
      ApplicationBarDict.Add(MainPageState.PageType.SRP, srpAppbar);
      ApplicationBarDict.Add(MainPageState.PageType.ThirdParty, browserAppbar);
      ApplicationBarDict.Add(MainPageState.PageType.Home, homeAppbar);
    }

    /// <summary>
    /// Create application bar w/ respect to the page type.
    /// </summary>
    private IApplicationBar createAppBarInstance(MainPageState.PageType type)
    {
      IApplicationBar appBar = new ApplicationBar();
      appBar.IsMenuEnabled = true;

      // SignIn gets an empty bar, and updateMainPageAppBarProperties hides it in any case.
      if (type == MainPageState.PageType.SignIn)
      {        
        return appBar;
      }
      else
      {       
        // Home gets a voice-search button and no refresh or home items. SRP and ThirdParty get
        // refresh and home menu items, with open-in-browser between them only for ThirdParty.
        if (type == MainPageState.PageType.Home)
        {
          var appBarIconBtn = new ApplicationBarIconButton(new Uri("/icons/appbar_voice.png", UriKind.Relative));
          appBarIconBtn.Text = AppResources.VoiceSearch;
          appBarIconBtn.Click += new EventHandler(menuVoiceSearchClick);
          appBar.Buttons.Add(appBarIconBtn);
        }
        else
        {
          ApplicationBarMenuItem appBarMenuItemRefresh = new ApplicationBarMenuItem();
          appBarMenuItemRefresh.Text = AppResources.Refresh;
          appBarMenuItemRefresh.Click += new EventHandler(menuRefreshClick);
          appBar.MenuItems.Add(appBarMenuItemRefresh);

          if (type == MainPageState.PageType.ThirdParty)
          {
            //To open in browser only in Non-Search Google page "3rdPartyPageUrl"
            ApplicationBarMenuItem appBarMenuItemOpenInBrowser = new ApplicationBarMenuItem();
            appBarMenuItemOpenInBrowser.Text = AppResources.OpenInBrowser;
            appBarMenuItemOpenInBrowser.Click += new EventHandler(menuOpenInBrowserClick);
            appBar.MenuItems.Add(appBarMenuItemOpenInBrowser);
          }

          ApplicationBarMenuItem appBarMenuItemHome = new ApplicationBarMenuItem();
          appBarMenuItemHome.Text = AppResources.Home;
          appBarMenuItemHome.Click += new EventHandler(menuHomeClick);
          appBar.MenuItems.Add(appBarMenuItemHome);
        }

        // Settings, feedback and help end every bar except SignIn's; for example, the ThirdParty
        // menu reads refresh, open in browser, home, settings, feedback, help.
        ApplicationBarMenuItem appBarMenuItemSettings = new ApplicationBarMenuItem();
        appBarMenuItemSettings.Text = AppResources.Settings;
        appBarMenuItemSettings.Click += new EventHandler(menuSettingsClick);
        appBar.MenuItems.Add(appBarMenuItemSettings);

        ApplicationBarMenuItem appBarMenuItemFeedback = new ApplicationBarMenuItem();
        appBarMenuItemFeedback.Text = AppResources.Feedback;
        appBarMenuItemFeedback.Click += new EventHandler(menuFeedbackClick);
        appBar.MenuItems.Add(appBarMenuItemFeedback);

        ApplicationBarMenuItem appBarMenuItemHelp = new ApplicationBarMenuItem();
        appBarMenuItemHelp.Text = AppResources.HelpAndSupport;
        appBarMenuItemHelp.Click += new EventHandler(menuSupportClick);
        appBar.MenuItems.Add(appBarMenuItemHelp);  
      }
      return appBar;
    }

    /// <summary>
    /// Filled by the private constructor, so it is null until sharedInstance has run once.
    /// </summary>
    public static Dictionary<MainPageState.PageType, IApplicationBar> ApplicationBarDict;

    public IApplicationBar getAppBarByState(MainPageState.PageType type){
      IApplicationBar appBar;
      // A type with no entry leaves appBar null.
      ApplicationBarDict.TryGetValue(type, out appBar);
      return appBar;
    }

    private void menuVoiceSearchClick(object sender, EventArgs e) 
    {
      mainPageViewModel.OnVoiceSearch(sender);
    }

    private void menuSettingsClick(object sender, EventArgs e)
    {
      mainPageViewModel.HideAllViews();
      (System.Windows.Application.Current.RootVisual as PhoneApplicationFrame).Navigate(new Uri("/View/settings/Settings.xaml", UriKind.Relative));
    }

    private void menuSupportClick(object sender, EventArgs e)
    {
      BrowserTask.OpenUrl(BuildNonSearchGooglePageUrl.GetSupportUrl());
    }
    
    private void menuFeedbackClick(object sender, EventArgs e)
    {
      BrowserTask.OpenUrl(BuildNonSearchGooglePageUrl.GetFeedbackUrl());
    }

    private void menuRefreshClick(object sender, EventArgs e)
    {
      mainPageViewModel.ReloadCurrentPage();
    }

    private void menuOpenInBrowserClick(object sender, EventArgs e)
    {
      BrowserTask.OpenUrl(mainPageViewModel.CurrentBrowser.Source);
    }

    private void menuHomeClick(object sender, EventArgs e)
    {
      // After going home, focus is moved to the main page.
      mainPageViewModel.GoHome();
      (((PhoneApplicationFrame)Application.Current.RootVisual).Content as MainPage).Focus();
    }

    public void updateMainPageAppBarProperties(MainPageState conditions)
    {
      IApplicationBar applicationBar = MainPageAppBarManager.sharedInstance().getAppBarByState(conditions.Page);
      // The bar is hidden while an input has focus; the branches below may hide it further but
      // never show it again.
      applicationBar.IsVisible        = !conditions.IsInputFocused;

      // SRP and ThirdParty bars are fully opaque, minimized in portrait and full size in
      // landscape.
      if (conditions.Page == MainPageState.PageType.SRP || conditions.Page == MainPageState.PageType.ThirdParty)
      {
        applicationBar.Opacity      = 1.0D;
        applicationBar.Mode         = conditions.IsOrientationPortrait ? ApplicationBarMode.Minimized : ApplicationBarMode.Default;
      }
      else if (conditions.Page == MainPageState.PageType.SignIn)
      {
        applicationBar.IsVisible = false;
      }
      else if (conditions.IsOrientationPortrait)
      {
        applicationBar.Mode = ApplicationBarMode.Default;
        // Home in portrait uses 0.99 opacity, since a bar below full opacity overlays the page
        // instead of shrinking it. In landscape, Home uses 1.0 and takes its own space.
        applicationBar.Opacity = 0.99D;
      }
      else
      {
        applicationBar.Mode = ApplicationBarMode.Default;
        applicationBar.Opacity = 1.0D;
      }

      // The bar is assigned only when the frame is currently showing MainPage; on other pages only
      // its properties change.
      if (((((PhoneApplicationFrame)System.Windows.Application.Current.RootVisual).Content) as MainPage) != null)
      {
        ((((PhoneApplicationFrame)System.Windows.Application.Current.RootVisual).Content) as MainPage).ApplicationBar = applicationBar;
      } 
    }
  }
}
