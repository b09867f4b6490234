// Stand-in for the firmware updaters' shared wizard library, which is not here: a window frame
// with minimize and close buttons, tabs that show their pages one at a time with a Next button,
// and the updater's pages, each with its own short text.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Saitek.Branding.MainstreamFirmwareUpdate
{
    public class Main : DockPanel
    {
        public event EventHandler Minimize;
        public event EventHandler Close;

        public Main()
        {
            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            Button minimize = new Button { Content = "_", Width = 24 };
            minimize.Click += (sender, e) => Minimize?.Invoke(this, EventArgs.Empty);
            Button close = new Button { Content = "X", Width = 24 };
            close.Click += (sender, e) => Close?.Invoke(this, EventArgs.Empty);
            buttons.Children.Add(minimize);
            buttons.Children.Add(close);
            SetDock(buttons, Dock.Top);
            Children.Add(buttons);
        }
    }

    public class Navigation : TabControl
    {
        public Tab AddTab()
        {
            Tab tab = new Tab();
            Items.Add(tab);
            return tab;
        }
    }

    public class Tab : TabItem
    {
        private readonly List<WizardPage> m_pages = new List<WizardPage>();
        private readonly ContentControl m_page = new ContentControl();
        private readonly Button m_next = new Button { Content = "Next", Width = 80, HorizontalAlignment = HorizontalAlignment.Right };
        private int m_index;

        public event EventHandler<RoutedEventArgs> NextTab;

        public Tab()
        {
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(m_next, Dock.Bottom);
            panel.Children.Add(m_next);
            panel.Children.Add(m_page);
            Content = panel;
            m_next.Click += Event_Next;
        }

        public void AddPage(WizardPage page)
        {
            m_pages.Add(page);
            if (m_pages.Count == 1)
            {
                Show(0);
            }
        }

        private void Show(int index)
        {
            m_index = index;
            m_page.Content = m_pages[index];
            m_next.SetBinding(IsEnabledProperty, new Binding("IsNextEnabled") { Source = m_pages[index] });
        }

        private void Event_Next(object sender, RoutedEventArgs e)
        {
            if (m_index < m_pages.Count - 1)
            {
                Show(m_index + 1);
            }
            else
            {
                NextTab?.Invoke(this, e);
            }
        }
    }

    public class WizardPage : ContentControl
    {
        public static readonly DependencyProperty IsNextEnabledProperty = DependencyProperty.Register("IsNextEnabled", typeof(bool), typeof(WizardPage), new PropertyMetadata(true));

        public WizardPage(string text)
        {
            Content = new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap };
        }

        public bool IsNextEnabled
        {
            get { return (bool)GetValue(IsNextEnabledProperty); }
            set { SetValue(IsNextEnabledProperty, value); }
        }
    }

    public class BeforeYouBegin : WizardPage
    {
        public BeforeYouBegin() : base("This wizard updates your mouse's firmware. Close every other program that uses the mouse, then press Next.") { }
    }

    public class Eula : WizardPage
    {
        public Eula() : base("By pressing Next you accept the licence agreement that came with your product.") { }
    }

    public class Connect : WizardPage
    {
        public Connect() : base("Connect your mouse to a USB port.") { }
    }

    public class Reconnect : WizardPage
    {
        public Reconnect() : base("Unplug your mouse and plug it in again.") { }
    }

    public class Finished : WizardPage
    {
        public Finished() : base("Your mouse's firmware is up to date. Press Next to close.") { }
    }

    public class Error : WizardPage
    {
        public Error() : base(string.Empty) { }

        public string Text
        {
            get { return ((TextBlock)Content).Text; }
            set { ((TextBlock)Content).Text = value; }
        }
    }

    public class Progress : WizardPage
    {
        private readonly TextBlock m_header = new TextBlock();
        private readonly ProgressBar m_bar = new ProgressBar { Height = 20 };
        private readonly TextBlock m_message = new TextBlock();
        private readonly TextBlock m_footer = new TextBlock();

        public Progress() : base(string.Empty)
        {
            m_header.Text = "Updating the firmware. Do not unplug your mouse.";
            Content = new StackPanel { Children = { m_header, m_bar, m_message, m_footer } };
        }

        public WizardPage Page
        {
            get { return this; }
        }

        public double Maximum
        {
            get { return m_bar.Maximum; }
            set { m_bar.Maximum = value; }
        }

        public double Value
        {
            get { return m_bar.Value; }
            set { m_bar.Value = value; }
        }

        public string ProgressHeader
        {
            get { return m_header.Text; }
            set { m_header.Text = value; }
        }

        public string ProgressMessage
        {
            get { return m_message.Text; }
            set { m_message.Text = value; }
        }

        public string ProgressFooter
        {
            get { return m_footer.Text; }
            set { m_footer.Text = value; }
        }
    }
}
