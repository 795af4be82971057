using CountdownAnniversary.Utils;
using System.Windows;
using System.Windows.Navigation;

namespace CountdownAnniversary.Views
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The links of the about section open through LinkService.
        /// </summary>
        private void OpenLink(object sender, RequestNavigateEventArgs e)
        {
            new LinkService().Link(e.Uri.OriginalString);
            e.Handled = true;
        }
    }
}
