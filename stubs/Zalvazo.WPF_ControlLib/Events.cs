// Stand-in for the host program's events and localized strings, which are not here. The host
// raises LanguageChanged when the user picks another language; the strings are plain English.
using System;
using Zalvazo.CustomArgs;

namespace Zalvazo.CustomArgs
{
    public class NoArgs
    {
    }
}

namespace Zalvazo.ProfileEvents
{
    public class ProfileEvent<T>
    {
        private Action<T> m_handlers;

        public void Register(Action<T> handler)
        {
            m_handlers += handler;
        }

        public void Raise(T argument)
        {
            m_handlers?.Invoke(argument);
        }
    }

    public class EventsInstance
    {
        public static EventsInstance Events { get; } = new EventsInstance();

        public ProfileEvent<NoArgs> LanguageChanged { get; } = new ProfileEvent<NoArgs>();
    }
}

namespace Pr0fileEditorForms
{
    public static class Localize
    {
        public static string LightingOnOff => "Switch the mouse's lighting on or off.";
        public static string PollRateDescription => "How often the mouse reports to the computer.";
        public static string Apply => "Apply";
        public static string Undo => "Undo";
        public static string On => "On";
        public static string Off => "Off";
    }
}
