using Saitek.WPF_ControlLib.MVVM;

namespace RAT1.ViewModels.Settings
{
    /// <summary>
    /// What every setting page shares: its name, its Apply and Reset commands, and the device's
    /// PID and colour.
    /// </summary>
    public abstract class SettingViewModelBase : BindableBase, ISettingViewModel
    {
        public string Name { get; protected set; }

        public DelegateCommand Apply { get; protected set; }

        public DelegateCommand Reset { get; protected set; }

        public ushort Pid { get; set; }

        public Controller.DeviceColour Colour { get; set; }

        public abstract bool DeviceAvailable { get; }

        public abstract void GetLatestValues();

        public abstract void ResetToFactoryDefaults();

        protected void RaiseCanExecuteOnCommands()
        {
            Apply.RaiseCanExecuteChanged();
            Reset.RaiseCanExecuteChanged();
        }
    }
}
