/*
 * Edits the LED on/off setting. An LedModel holds the working value, and m_localValue holds the
 * value last read from or written to the hardware. Apply and Reset are enabled only while the two
 * differ; after each hardware read or write the snapshot is refreshed and the commands
 * re-evaluated. Every hardware operation returns early unless Pid passes the IsDeviceValid check.
 */
using System;
using System.Windows;

using Saitek.Branding.Mainstream.Models.Device;
using Saitek.Branding.Mainstream.Services.Settings;
using Saitek.WPF_ControlLib.MVVM;


using RAT1.Models.Settings;



namespace RAT1.ViewModels.Settings
{
    public class LedViewModel : SettingViewModelBase
    {
        private ISettingsAccess m_access;
        
        /// <summary>
        /// Value last synchronised with the hardware; comparing it with m_model.Value is what marks
        /// the setting as having unapplied edits.
        /// </summary>
        private Boolean m_localValue;
        private LedModel m_model;

        public LedViewModel()
            : base()
        {
        }

        public LedViewModel( ISettingsAccess access, LedModel model)
            :base()
        {
            m_access = access;

            // Both commands share IsDifferentFromHardware as their CanExecute, so they are enabled
            // and disabled together.
            this.Apply = new DelegateCommand(this.Command_Apply, this.IsDifferentFromHardware);
            this.Reset = new DelegateCommand(this.Command_Reset, this.IsDifferentFromHardware);

            m_model = model;
            m_model.ValueChanged += Event_ValueChanged;
            Name = "LED";
        }

        public Boolean IsDeviceValid
        {
            get
            {
                // Only a Pid of 42790 qualifies; for any other id the read, reset and apply
                // methods below do nothing.
                return Pid == 42790;
            }
        }

        public Boolean Value
        {
            get { return m_model.Value; }
            set 
            {
                if (value == m_model.Value)
                {
                    return;
                }

                m_model.Value = value;
                OnPropertyChanged("Value");
            }
        }

        public override Boolean DeviceAvailable
        {
            get
            {
               return m_access.HardwareAvailable;
            }
        }

        public override void GetLatestValues()
        {
            if (IsDeviceValid == false)
            {
                return;
            }

            OnPropertyChanged("DeviceAvailable");

            m_access.Read(m_model);
            m_localValue = m_model.Value;

            base.RaiseCanExecuteOnCommands();
        }

        public override void ResetToFactoryDefaults()
        {
            if (IsDeviceValid == false)
            {
                return;
            }

            // Restores defaults in the model, writes them to the device and re-syncs the snapshot,
            // but does not call SaveCurrentHardware; SettingsViewModel saves once after resetting
            // all pages.
            m_model.FactoryDefault();
            m_access.Write(m_model);
            m_localValue = m_model.Value;

            base.RaiseCanExecuteOnCommands();
        }

        public Boolean IsDifferentFromHardware(Object arg)
        {
            return m_localValue != m_model.Value;
        }

        // ---------------------------------------
        // ALL COMMANDS
        //

        private void Command_Apply(Object arg)
        {
            if (IsDeviceValid == false)
            {
                return;
            }

            // Write sends the value and SaveCurrentHardware then persists it; the snapshot is
            // updated only after both, so if either throws the command stays enabled.
            m_access.Write(m_model);
            m_access.SaveCurrentHardware();

            m_localValue = m_model.Value;
            
            base.RaiseCanExecuteOnCommands();
        }

        private void Command_Reset(Object arg)
        {
            if (IsDeviceValid == false)
            {
                return;
            }

            // Discards the edit by re-reading the hardware value into the model rather than
            // copying the old snapshot back.
            m_access.Read(m_model);
            m_localValue = m_model.Value;

            base.RaiseCanExecuteOnCommands();
        }

        private void Event_ValueChanged( object sender, EventArgs e )
        {
            base.RaiseCanExecuteOnCommands();
            OnPropertyChanged("Value");
        }
    }
}
