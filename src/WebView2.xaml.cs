/*
 * Hosts a WebView2 browser window that loads the URL setting and is sized from the Width and
 * Height settings. The constructor starts browser setup without waiting for it, so sizing happens
 * while the engine loads. The close button only hides the window, while a real close clears
 * Current and disposes the browser control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using LormeDor.Front.LorvoVik.Properties;
using Microsoft.Web.WebView2.Core;
using Resto.Front.Api;
using Screen = System.Windows.Forms.Screen;

namespace LormeDor.Front.LorvoVik
{
    public partial class WebView2
    {
        /// <summary>The window that the plugins-menu button shows, until it really closes.</summary>
        internal static WebView2 Current;

        public WebView2()
        {
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string cacheFolder = System.IO.Path.Combine(folderPath, "WindowsFormsWebView2");
            PluginContext.Log.Info($"folderPath: {folderPath}; cacheFolder {cacheFolder}");
            InitializeComponent();
            InitializeAsync(cacheFolder);
            // Get screen x size
            var screen = Screen.PrimaryScreen;
            var screenWidth = screen.Bounds.Width;
            var screenHeight = screen.Bounds.Height;
            // If either setting exceeds the primary screen bounds, both dimensions fall back to
            // screen size minus 150; on an 800x600 screen the default 1000x400 becomes 650x450.
            if (Settings.Default.Width > screenWidth || Settings.Default.Height > screenHeight)
            {
                Width = screenWidth - 150;
                Height = screenHeight- 150;
            }
            else
            {
                Width = Settings.Default.Width;
                Height = Settings.Default.Height;
            }
            CloseBrowser.Visibility = Visibility.Visible;
            Closed += WebView2_Closed;
        }

        private void WebView2_Closed(object sender, EventArgs e)
        {
            // Unsubscribing first keeps the handler from holding the window after it closes; the
            // next press of the menu button builds a new one.
            Closed -= WebView2_Closed;
            Current = null;
            webView.Dispose();
        }

        private async void InitializeAsync(string path)
        {
            // The cache folder becomes the user data folder, and the null browser folder means the
            // installed runtime is used.
            var env = await CoreWebView2Environment.CreateAsync(null, path);
            await webView.EnsureCoreWebView2Async(env);
            webView.Source = new Uri(Settings.Default.URL);
        }

        private void CloseBrowser_Click(object sender, RoutedEventArgs e)
        {
            // Hiding keeps Current and the loaded page, so the menu button shows this same window
            // again.
            Hide();
        }
    }
}
