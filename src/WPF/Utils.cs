/*
 * Static UI helpers: four HandyControl message boxes sharing the MessageBoxCustom style, three
 * global growl notifications, and a theme switcher. The switcher reorders already merged theme
 * dictionaries and remembers the choice in LocalConfig.
 */
using HandyControl.Controls;
using HandyControl.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace CallClient.WPF
{
    public class Utils
    {
        /// <summary>
        /// Blocks until the user picks Yes or No and returns that choice; the caption defaults to
        /// "确认".
        /// </summary>
        public static MessageBoxResult Confirm(string text, string caption = "确认")
        {
            return HandyControl.Controls.MessageBox.Show(new MessageBoxInfo
            {
                Message = text,
                Caption = caption,
                Button = MessageBoxButton.YesNo,
                IconBrushKey = ResourceToken.AccentBrush,
                IconKey = ResourceToken.AskGeometry,
                StyleKey = "MessageBoxCustom"
            });
        }

        /// <summary>
        /// Alert, AlertWarning and AlertError each show one OK button under the fixed caption "提示"
        /// and differ only in icon and brush.
        /// </summary>
        public static MessageBoxResult Alert(string text) 
        {
            return HandyControl.Controls.MessageBox.Show(new MessageBoxInfo
            {
                Message = text,
                Caption = "提示",
                Button = MessageBoxButton.OK,
                IconBrushKey = ResourceToken.PrimaryBrush,
                IconKey = ResourceToken.InfoGeometry,
                StyleKey = "MessageBoxCustom"
            });
        }

        public static MessageBoxResult AlertWarning(string text)
        {
            return HandyControl.Controls.MessageBox.Show(new MessageBoxInfo
            {
                Message = text,
                Caption = "提示",
                Button = MessageBoxButton.OK,
                IconBrushKey = ResourceToken.WarningBrush,
                IconKey = ResourceToken.WarningGeometry,
                StyleKey = "MessageBoxCustom"
            });
        }

        public static MessageBoxResult AlertError(string text)
        {
            return HandyControl.Controls.MessageBox.Show(new MessageBoxInfo
            {
                Message = text,
                Caption = "提示",
                Button = MessageBoxButton.OK,
                IconBrushKey = ResourceToken.AccentBrush,
                IconKey = ResourceToken.ErrorGeometry,
                StyleKey = "MessageBoxCustom"
            });
        }


        /// <summary>
        /// Warn, Info and Error differ only in severity; all three use the same WaitTime of 10000.
        /// </summary>
        public static void Warn(string text)
        {
            HandyControl.Controls.Growl.WarningGlobal(new GrowlInfo()
            {
                Message = text,
                WaitTime = 10000,
            });
        }
        public static void Info(string text)
        {
            HandyControl.Controls.Growl.InfoGlobal(new GrowlInfo()
            {
                Message = text,
                WaitTime = 10000,
            });
        }
        public static void Error(string text)
        {
            HandyControl.Controls.Growl.ErrorGlobal(new GrowlInfo()
            {
                Message = text,
                WaitTime = 10000,
            });
        }


        /// <summary>
        /// The theme is the argument, else the saved theme, else "light". Example: null with a
        /// saved "dark" requests Theme.dark.xaml. The dictionary is only moved, never loaded, so a
        /// theme that is not yet merged changes nothing.
        /// </summary>
        public static void SwitchTheme(string theme) 
        {
            string defaultTheme = "light";
            string templateUri = "/CallClient;component/WPF/Themes/Theme.{0}.xaml";
            string localTheme = LocalConfig.Load().Theme;
            if (theme == null)
            {
                if (!string.IsNullOrEmpty(localTheme))
                {
                    defaultTheme = localTheme;
                }
            }
            else
            {
                defaultTheme = theme;
            }
            // 取出现有的切换用ResourceDictionary
            var existedResources = new List<ResourceDictionary>();
            // A snapshot of the merged dictionaries to search.
            foreach (var item in Application.Current.Resources.MergedDictionaries)
            {
                existedResources.Add(item);
            }
            // 移除现有的切换用ResourceDictionary
            var requestedResource = string.Format(templateUri, defaultTheme);
            var specifiedResourceDictionary = existedResources.Where
                (
                    d => d.Source != null
                    && !string.IsNullOrEmpty(d.Source.OriginalString)
                    && d.Source.OriginalString.Equals(requestedResource)
                )
                .FirstOrDefault();
            if (specifiedResourceDictionary != null)
            {
                // Removing and re-adding moves the dictionary to the end. WPF resolves duplicate
                // keys from the last merged dictionary, so its resources win.
                Application.Current.Resources.MergedDictionaries.Remove(specifiedResourceDictionary);
                Application.Current.Resources.MergedDictionaries.Add(specifiedResourceDictionary);
            }
            // Only an explicit theme that differs from the saved one is written back; a null
            // argument never saves.
            if (theme != null && theme != localTheme)
            {
                LocalConfig config = LocalConfig.Load();
                config.Theme = theme;
                config.Save();
            }
        }
    }
}
