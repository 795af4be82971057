using CountdownAnniversary.Utils;
using System.Windows;

namespace CountdownAnniversary
{
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // The language dictionaries are merged by now, and the main window opens after this.
            SettingService.Instance.Language = LanguageHelper.Getlanguage;
            base.OnStartup(e);
        }
    }
}
