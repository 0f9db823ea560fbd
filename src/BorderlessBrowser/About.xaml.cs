/*
 * Shows the executing assembly's version in a small window that its button closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BorderlessBrowser
{
    public partial class About : Window
    {
        public About()
        {
            InitializeComponent();

            // ToString joins the version's defined parts with dots.
            var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

            VersionText.Text = version.ToString();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
