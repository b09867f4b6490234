using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Saitek.Branding.MainstreamFirmwareUpdate;
using Saitek.Devices.FirmwareUpdate.I3000;

namespace RAT1
{
  /// <summary>
  /// Interaction logic for MainWindow.xaml
  /// </summary>
  public partial class MainWindow : Window
  {
    //Tabs
    Tab m_tabStart;
    Tab m_tabConnect;
    Tab m_tabReconnect;
    Tab m_tabUpdate;
    Tab m_tabFinish;
    Tab m_tabError;

    FirmwareTransfer m_firmwareTransfer;
    Connect m_connectPage;
    Reconnect m_reconnectPage;
    Progress m_updatePage;
    Error m_errorPage;

    /// <summary>
    /// Constructor.
    /// </summary>
    public MainWindow()
    {
      InitializeComponent();

      // The firmware image is embedded as a resource and handed to the transfer once, at
      // construction.
      m_firmwareTransfer = new FirmwareTransfer(Properties.Resources.Rat1v1_02);

      //Setup interface
      m_firmwareTransfer.VendorID = 0x0738;
      // These IDs tell the transfer which USB device to wait for. They must be set before Start is
      // called.
      m_firmwareTransfer.ProductID = 0x1726;

      //Setup callbacks
      m_firmwareTransfer.ProgressChanged += new ProgressChangedEventHandler(Event_FirmwareTransfer_ProgressChanged);
    }

    /// <summary>
    /// Called after all of the components in this window have been loaded.
    /// </summary>
    public override void OnApplyTemplate()
    {
      base.OnApplyTemplate();

      //Mainstream SDK
      I3000SDK.SDK.RestoreFiles();

      // The tabs are built here rather than in the constructor, after the template is applied and
      // after the SDK files are restored.
      SetupUI();
    }

    /// <summary>
    /// Event called when the user presses down the left mouse button somewhere on this window.
    /// </summary>
    protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
    {
      base.OnMouseLeftButtonDown(e);

      // DragMove lets the window be moved by dragging anywhere on it. It requires the left button
      // to be held down, which is true inside this handler.
      DragMove();
    }

    private void SetupUI()
    {
      //Add first page.
      m_tabStart = w_navigation.AddTab();
      m_tabStart.Header = "Before you begin";

      //Add before you begin page to Tab as the first instance of a page.
      m_tabStart.AddPage(new BeforeYouBegin());

      //Add EULA page to Tab.
      m_tabStart.AddPage(new Eula());

      //Example of handling a Next key press on this tab.
      m_tabStart.NextTab += new EventHandler<RoutedEventArgs>(Event_Next);

      //Add Connect page.
      m_tabConnect = w_navigation.AddTab();
      m_tabConnect.Header = "Connect your product";
      m_connectPage = new Connect();
      m_tabConnect.AddPage(m_connectPage);
      m_tabConnect.NextTab += new EventHandler<RoutedEventArgs>(Event_Next);

      //Add Reconnect page.
      m_tabReconnect = w_navigation.AddTab();
      m_tabReconnect.Header = "Reconnect your product";
      m_reconnectPage = new Reconnect();
      m_tabReconnect.AddPage(m_reconnectPage);
      m_tabReconnect.NextTab += new EventHandler<RoutedEventArgs>(Event_Next);

      //Add Update page.
      m_tabUpdate = w_navigation.AddTab();
      m_tabUpdate.Header = "Firmware update";
      m_updatePage = new Progress();
      m_tabUpdate.AddPage(m_updatePage);
      m_tabUpdate.NextTab += new EventHandler<RoutedEventArgs>(Event_Next);

      //Add Finished page.
      m_tabFinish = w_navigation.AddTab();
      m_tabFinish.Header = "Finished";
      m_tabFinish.AddPage(new Finished());
      m_tabFinish.NextTab += new EventHandler<RoutedEventArgs>(Event_Next);

      //Add Error page.
      m_tabError = w_navigation.AddTab();
      m_tabError.Header = "Error";
      m_errorPage = new Error();
      m_tabError.AddPage(m_errorPage);
      m_tabError.NextTab += new EventHandler<RoutedEventArgs>(Event_Next);
      // The error tab stays hidden and is reached only through the Error state. Leaving it through
      // Next hides it again.
      m_tabError.Visibility = Visibility.Hidden;

      //Select the first tab.
      m_tabStart.IsSelected = true;
    }

    /// <summary>
    /// Event called when the close minimal tray button is pressed.
    /// </summary>
    private void Event_Close(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Event called when the minimize minimal tray button is pressed.
    /// </summary>
    private void Event_Minimize(object sender, EventArgs e)
    {
      WindowState = System.Windows.WindowState.Minimized;
    }

    /// <summary>
    /// FirmwareTransfer.ProgressChanged event called when the firmware update process has updated.
    /// </summary>
    private void Event_FirmwareTransfer_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      //Make sure we access the UI thread, example: bgWorker_ProgressChanged may be called from another thread.
      Dispatcher.BeginInvoke(new Action(() =>
        {
          //Firmware transfer state changed
          if (e.UserState is FirmwareTransfer.State)
          {
            // The transfer's state, not the Next button, decides which tab is shown from the
            // connect step onward. Each state selects its tab and locks or unlocks Next.
            switch ((FirmwareTransfer.State)e.UserState)
            {
              case FirmwareTransfer.State.WaitingForSomeDevice:
                {
                  //Disable next button on any page using the connect to prevent navigation until a device has been found.
                  m_connectPage.IsNextEnabled = false;

                  //Navigate to tab
                  m_tabConnect.IsSelected = true;

                  break;
                }

              case FirmwareTransfer.State.WaitingForDfuDevice:
                {
                  //Disable next button on any page using the connect to prevent navigation until a device has been found.
                  m_reconnectPage.IsNextEnabled = false;

                  //Navigate to tab
                  m_tabReconnect.IsSelected = true;

                  break;
                }

              case FirmwareTransfer.State.UpdatingFirmware:
                {
                  //Navigate to tab
                  m_tabUpdate.IsSelected = true;

                  //Firmware update in progress, disable next button on the last page to prevent navigation until completed
                  m_updatePage.Page.IsNextEnabled = false;

                  //Update progress bar
                  m_updatePage.Maximum = 100;
                  // The footer is cleared during the transfer. Percentage text appears only when a
                  // string message or the Finished state sets it.
                  m_updatePage.ProgressFooter = null;
                  m_updatePage.Value = e.ProgressPercentage;

                  break;
                }

              case FirmwareTransfer.State.Finished:
                {
                  m_updatePage.Maximum = 100;
                  // Maximum is set first, so Value is pinned to 100 and the bar shows full on
                  // completion whatever the last reported percentage was.
                  m_updatePage.Value = m_updatePage.Maximum;
                  m_updatePage.ProgressFooter = "100%";
                  m_updatePage.ProgressMessage = "Firmware update complete.";
                  m_updatePage.ProgressHeader = string.Empty;

                  //Allow navigation onto the last page
                  m_updatePage.Page.IsNextEnabled = true;

                  break;
                }

              case FirmwareTransfer.State.Error:
                {
                  //Navigate to error page
                  m_tabError.IsSelected = true;
                  // The message comes from the transfer object rather than from the event, so it
                  // reflects whatever error the transfer recorded last.
                  m_errorPage.Text = m_firmwareTransfer.ErrorMessage;

                  break;
                }
            }

            //All done
            return;
          }

          //Text based messages received to update the UI
          if (e.UserState is string)
          {
            // Text updates assume ProgressPercentage is 0 to 100, matching the Maximum of 100 set
            // in the other states.
            m_updatePage.ProgressMessage = (string)e.UserState;
            m_updatePage.Value = e.ProgressPercentage;
            m_updatePage.ProgressFooter = string.Format("{0}%", e.ProgressPercentage);
          }
        }));
    }

    /// <summary>
    /// Event called when we should navigate to the next item.
    /// </summary>
    private void Event_Next(object sender, RoutedEventArgs e)
    {
      //Error page is visible
      if (sender == m_tabError)
      {
        //Hide error page
        m_tabError.Visibility = Visibility.Hidden;

        //Back to the start
        m_tabStart.IsSelected = true;
      }

      //Starting work
      else if (sender == m_tabStart)
      {
        // Next on the start tab only starts the transfer and selects no tab itself. The
        // WaitingForSomeDevice state then moves the wizard to the connect tab.
        m_firmwareTransfer.Start();
      }

      //Final page
      else if (sender == m_tabUpdate)
      {
        // The update tab's Next only becomes enabled in the Finished state, so reaching the finish
        // tab implies a completed transfer.
        m_tabFinish.IsSelected = true;
      }

      //Close the app
      else if (sender == m_tabFinish)
      {
        Close();
      }
    }
  }
}
