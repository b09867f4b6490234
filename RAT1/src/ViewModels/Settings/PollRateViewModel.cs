/*
 * Edits the device poll rate with the same pattern as the LED setting: a PollRateModel holds the
 * working Hz value, m_localValue holds the last value synchronised with the hardware, and Apply
 * and Reset are enabled only while they differ. Unlike the LED setting there is no Pid check, so
 * every hardware call runs whatever device is attached.
 */
using System;
using System.Collections.Generic;
using Saitek.Branding.Mainstream.Services.Settings;
using Saitek.WPF_ControlLib.MVVM;
using static Saitek.Devices.Sensors.PollRate;
using RAT1.Models.Settings;

namespace RAT1.ViewModels.Settings
{
    public class PollRateViewModel : SettingViewModelBase
    {
        private ISettingsAccess m_access;
        private Hz m_localValue;
        private PollRateModel m_model;

        /// <summary>
        /// Filled once in the constructor with every member of the Hz enum, in the order
        /// Enum.GetValues returns them, which is sorted by underlying value.
        /// </summary>
        public List<Hz> AvailableValues
        {
            get;
            private set;
        }

        public PollRateViewModel()
            : base()
        {
        }

        public PollRateViewModel( ISettingsAccess access, PollRateModel model)
            :base()
        {
            m_access = access;

            this.Apply = new DelegateCommand(this.Command_Apply, this.IsDifferentFromHardware);
            this.Reset = new DelegateCommand(this.Command_Reset, this.IsDifferentFromHardware);
            
            m_model = model;
            m_model.ValueChanged += Event_ValueChanged;

            Array values = Enum.GetValues(typeof(Hz));
            AvailableValues = new List<Hz>();
            foreach (Hz hz in values)
            {
                AvailableValues.Add(hz);
            }

            Name = "PollRate";
        }

        public Hz Value
        {
            get { return m_model.Value; }
            // The setter raises no PropertyChanged itself; the notification for Value comes from
            // Event_ValueChanged when the model raises ValueChanged.
            set 
            {
                if (value == m_model.Value)
                {
                    return;
                }
                m_model.Value = value;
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
            OnPropertyChanged("DeviceAvailable");

            m_access.Read(m_model);
            m_localValue = m_model.Value;

            base.RaiseCanExecuteOnCommands();
        }

        /// <summary>
        /// Writes defaults to the device without SaveCurrentHardware; SettingsViewModel saves once
        /// after resetting every setting page.
        /// </summary>
        public override void ResetToFactoryDefaults()
        {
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
            // The snapshot is refreshed only after both hardware calls return, so a failed write
            // leaves Apply and Reset enabled.
            m_access.Write(m_model);
            m_access.SaveCurrentHardware();

            m_localValue = m_model.Value;
            
            base.RaiseCanExecuteOnCommands();
        }

        /// <summary>
        /// Reset discards the edit by reading the hardware value back into the model.
        /// </summary>
        private void Command_Reset(Object arg)
        {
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
