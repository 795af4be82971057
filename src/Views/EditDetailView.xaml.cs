/*
 * Code-behind of the event editor window; it only loads its markup.
 */
using System.Windows;

namespace CountdownAnniversary.Views
{
    public partial class EditDetailView : Window
    {
        public EditDetailView()
        {
            InitializeComponent();
        }
    }
}
