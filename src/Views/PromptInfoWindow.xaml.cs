/*
 * Shows the given message; MessageText exists only once InitializeComponent has loaded the markup.
 */
using System.Windows;

namespace CountdownAnniversary.Views
{
    public partial class PromptInfoWindow : Window
    {
        public PromptInfoWindow(string message)
        {
            InitializeComponent();
            MessageText.Text = message;
        }
    }
}
