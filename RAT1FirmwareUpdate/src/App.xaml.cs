using System.Windows;

namespace RAT1
{
  /// <summary>
  /// The firmware updater's start: opens the wizard window.
  /// </summary>
  public partial class App : Application
  {
    protected override void OnStartup(StartupEventArgs e)
    {
      base.OnStartup(e);
      new MainWindow().Show();
    }
  }
}
