/*
 * Code-behind for the poll rate setting: once the template is applied, it registers for the shared
 * language-changed event and writes the localized description and upper-cased apply/undo captions
 * into the settings container, repeating this on each language change.
 */
using System.Windows;
using Zalvazo.CustomArgs;
using Zalvazo.ProfileEvents;

namespace RAT1.Views.Settings
{
	/// <summary>
	/// Interaction logic for PollRateView.xaml
	/// </summary>
	public partial class PollRateView
	{
		#region public methods

		public PollRateView()
		{
			InitializeComponent();
		}

		#endregion

		#region override methods

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			Zalvazo.ProfileEvents.EventsInstance.Events.LanguageChanged.Register(Event_LanguageChanged);
			// Called right after registering so the captions are filled before any language change
			// is raised.
			ApplyLocalizationStrings();
		}

		#endregion

		#region private methods

		private void ApplyLocalizationStrings()
		{
			w_settingsContainer.SettingDescription = Pr0fileEditorForms.Localize.PollRateDescription;
			w_settingsContainer.ApplyContent = Pr0fileEditorForms.Localize.Apply.ToUpper();
			w_settingsContainer.ResetContent = Pr0fileEditorForms.Localize.Undo.ToUpper();
		}
		
		#endregion

		#region event methods

		private void Event_LanguageChanged(NoArgs argument)
		{
			ApplyLocalizationStrings();
		}

		#endregion
	}
}
