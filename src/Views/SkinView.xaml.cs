/*
 * Code-behind of the SkinView window, which only loads its markup.
 */
using System.Windows;

namespace CountdownAnniversary.Views
{
    public partial class SkinView : Window
    {
        public SkinView()
        {
            InitializeComponent();
        }
    }
}
