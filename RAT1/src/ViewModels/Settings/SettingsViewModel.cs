/*
 * Backs the settings page: it holds the device Pid and Colour for binding and exposes commands to
 * open main.cpl and to reset every setting page. Reset calls ResetToFactoryDefaults on each child
 * view model in list order, then saves the hardware once so all the defaults are persisted
 * together.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Diagnostics;

using Saitek.Branding.Mainstream.Services.Settings;
using Saitek.WPF_ControlLib.MVVM;


namespace RAT1.ViewModels.Settings
{
    public class SettingsViewModel : BindableBase
    {
        private List<ISettingViewModel> m_viewModels;

        // settings variables
        private ISettingsAccess m_access;

        private Controller.DeviceColour m_colour;
        private UInt16 m_pid;

        //Properties
        public UInt16 Pid
        {
            get { return m_pid; }
            set
            {
                // The setter notifies even when the value is unchanged.
                m_pid = value;
                OnPropertyChanged("Pid");
            }
        }
        public Controller.DeviceColour Colour
        {
            get { return m_colour; }
            set
            {
                m_colour = value;
                OnPropertyChanged("Colour");
            }
        }
        // Commands
        public DelegateCommand SettingsCommand { get; private set; }
        public DelegateCommand ResetCommand { get; private set; }
        public DelegateCommand SettingsUnloadedCommand { get; private set; }

        public SettingsViewModel()
            : base()
        {
        }

        /// <summary>
        /// The list reference is stored as passed, so pages added to that list afterwards are also
        /// reset by Command_Reset.
        /// </summary>
        public SettingsViewModel( ISettingsAccess access, List<ISettingViewModel> viewModels  )
            : base()
        {
            m_viewModels = viewModels;

            m_access = access;

            // init commands
            SettingsCommand = new DelegateCommand( Command_Settings );
            ResetCommand = new DelegateCommand(Command_Reset);
            SettingsUnloadedCommand = new DelegateCommand(Command_Settings_Unloaded);
        }

        private void Command_Settings(Object arg)
        {
            // Process.Start hands the .cpl name to the shell, which opens that Control Panel item.
            Process.Start("main.cpl");
        }

        private void Command_Reset(Object arg)
        {
            foreach (ISettingViewModel item in m_viewModels)
            {
                item.ResetToFactoryDefaults();
            }
          
            // One save after all resets, because each child's ResetToFactoryDefaults writes to the
            // device without saving.
            m_access.SaveCurrentHardware();
        }

        private void Command_Settings_Unloaded(Object arg)
        {
        }
    }
}
