// Stand-in for the host's settings container control, which is not here: it shows its content
// with a description and Apply and Undo buttons that run the DataContext's Apply and Reset
// commands (its look is in Themes/Generic.xaml).
using System.Windows;
using System.Windows.Controls;

[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

namespace Zalvazo.WPF_ControlLib
{
    public class SettingsContentControl : ContentControl
    {
        public static readonly DependencyProperty SettingDescriptionProperty = DependencyProperty.Register("SettingDescription", typeof(string), typeof(SettingsContentControl));
        public static readonly DependencyProperty ApplyContentProperty = DependencyProperty.Register("ApplyContent", typeof(object), typeof(SettingsContentControl));
        public static readonly DependencyProperty ResetContentProperty = DependencyProperty.Register("ResetContent", typeof(object), typeof(SettingsContentControl));

        static SettingsContentControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SettingsContentControl), new FrameworkPropertyMetadata(typeof(SettingsContentControl)));
        }

        public string SettingDescription
        {
            get { return (string)GetValue(SettingDescriptionProperty); }
            set { SetValue(SettingDescriptionProperty, value); }
        }

        public object ApplyContent
        {
            get { return GetValue(ApplyContentProperty); }
            set { SetValue(ApplyContentProperty, value); }
        }

        public object ResetContent
        {
            get { return GetValue(ResetContentProperty); }
            set { SetValue(ResetContentProperty, value); }
        }
    }
}
