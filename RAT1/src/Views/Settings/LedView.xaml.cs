/*
 * Code-behind for the lighting on/off setting: once the template is applied, it subscribes to the
 * shared language-changed event and fills the settings container's description and apply/undo
 * captions with localized, upper-cased text. The checkbox caption is recomputed on each language
 * change and each check change, so it follows the checked state in the current language.
 */
using System.Windows;
using Zalvazo.CustomArgs;
using Zalvazo.ProfileEvents;

namespace RAT1.Views.Settings
{
	/// <summary>
	/// Interaction logic for LedView.xaml
	/// </summary>
	public partial class LedView
	{
		public LedView()
		{
			InitializeComponent();
		}

		#region override methods

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			Zalvazo.ProfileEvents.EventsInstance.Events.LanguageChanged.Register(Event_LanguageChanged);
			ApplyLocalizationStrings();
		}

		#endregion

		#region private methods

		private void ApplyLocalizationStrings()
		{
			w_settingsContainer.SettingDescription = Pr0fileEditorForms.Localize.LightingOnOff;
			w_settingsContainer.ApplyContent = Pr0fileEditorForms.Localize.Apply.ToUpper();
			w_settingsContainer.ResetContent = Pr0fileEditorForms.Localize.Undo.ToUpper();
			UpdateCheckBox();
		}

		private void UpdateCheckBox()
		{
			// IsChecked is a nullable bool, so an indeterminate (null) state shows the Off
			// caption.
			if (w_ledOn.IsChecked == true)
			{
				w_ledOn.Content = Pr0fileEditorForms.Localize.On.ToUpper();
			}
			else
			{
				w_ledOn.Content = Pr0fileEditorForms.Localize.Off.ToUpper();
			}
		}

		#endregion

		#region event methods

		private void Event_LanguageChanged(NoArgs argument)
		{
			ApplyLocalizationStrings();
		}

		private void Event_CheckBox_CheckChanged(object sender, RoutedEventArgs e)
		{
			UpdateCheckBox();
		}

		#endregion
	}
}
