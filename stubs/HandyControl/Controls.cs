// Stand-in for the HandyControl library: a plain WPF Window, a message box, growl notes and a
// dialog, with only the members the program uses.
using HandyControl.Data;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;

[assembly: XmlnsDefinition("https://handyorg.github.io/handycontrol", "HandyControl.Controls")]

namespace HandyControl.Controls
{
    public class Window : System.Windows.Window
    {
    }

    public static class MessageBox
    {
        public static MessageBoxResult Show(MessageBoxInfo info)
        {
            MessageBoxImage image = info.IconKey == ResourceToken.AskGeometry ? MessageBoxImage.Question
                : info.IconKey == ResourceToken.WarningGeometry ? MessageBoxImage.Warning
                : info.IconKey == ResourceToken.ErrorGeometry ? MessageBoxImage.Error
                : MessageBoxImage.Information;
            return System.Windows.MessageBox.Show(info.Message, info.Caption, info.Button, image);
        }
    }

    /// <summary>Short notes in the top right corner of the screen that close themselves. They may
    /// be asked for from any thread. No WPF type stands outside the method bodies, so code that
    /// calls Growl loads where WPF is missing.</summary>
    public static class Growl
    {
        public static void InfoGlobal(string message) => InfoGlobal(new GrowlInfo { Message = message });
        public static void WarningGlobal(string message) => WarningGlobal(new GrowlInfo { Message = message });
        public static void ErrorGlobal(string message) => ErrorGlobal(new GrowlInfo { Message = message });
        public static void InfoGlobal(GrowlInfo info) => Show(info, "#326CF3");
        public static void WarningGlobal(GrowlInfo info) => Show(info, "#E9AF20");
        public static void ErrorGlobal(GrowlInfo info) => Show(info, "#DB3340");

        private static void Show(GrowlInfo info, string color)
        {
            var dispatcher = Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher;
            dispatcher.BeginInvoke(new Action(() =>
            {
                var note = new System.Windows.Window
                {
                    WindowStyle = WindowStyle.None,
                    ResizeMode = ResizeMode.NoResize,
                    SizeToContent = SizeToContent.WidthAndHeight,
                    Topmost = true,
                    ShowInTaskbar = false,
                    ShowActivated = false,
                    Background = (Brush)new BrushConverter().ConvertFromString(color),
                    Content = new TextBlock { Text = info.Message, Foreground = Brushes.White, Margin = new Thickness(12), MaxWidth = 320, TextWrapping = TextWrapping.Wrap }
                };
                note.Loaded += (s, e) =>
                {
                    note.Left = SystemParameters.WorkArea.Right - note.ActualWidth - 10;
                    note.Top = SystemParameters.WorkArea.Top + 10;
                };
                note.MouseDown += (s, e) => note.Close();
                var timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(info.WaitTime) };
                timer.Tick += (s, e) => { timer.Stop(); note.Close(); };
                note.Show();
                timer.Start();
            }));
        }
    }

    public static class Dialog
    {
        /// <summary>Shows the content in a modal window over the main window (token names the
        /// host element in the library; here there is one host).</summary>
        public static void Show(object content, string token = "")
        {
            var dialog = new System.Windows.Window
            {
                Content = content is string text ? new TextBlock { Text = text, Margin = new Thickness(20), TextWrapping = TextWrapping.Wrap } : content,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Owner = Application.Current?.MainWindow
            };
            dialog.ShowDialog();
        }
    }
}

namespace HandyControl.Data
{
    public class MessageBoxInfo
    {
        public string Message { get; set; }
        public string Caption { get; set; }
        public MessageBoxButton Button { get; set; } = MessageBoxButton.OK;
        public string IconBrushKey { get; set; }
        public string IconKey { get; set; }
        public string StyleKey { get; set; }
    }

    public class GrowlInfo
    {
        public string Message { get; set; }
        /// <summary>How long the note stays, in milliseconds.</summary>
        public int WaitTime { get; set; } = 6000;
    }

    /// <summary>Keys of the library's brushes and icons.</summary>
    public static class ResourceToken
    {
        public const string AccentBrush = "AccentBrush";
        public const string PrimaryBrush = "PrimaryBrush";
        public const string WarningBrush = "WarningBrush";
        public const string AskGeometry = "AskGeometry";
        public const string InfoGeometry = "InfoGeometry";
        public const string WarningGeometry = "WarningGeometry";
        public const string ErrorGeometry = "ErrorGeometry";
    }
}
