using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;

namespace CountdownAnniversary.ViewModel
{

    /// <summary>
    /// This class contains static references to all the view models in the
    /// application and provides an entry point for the bindings.
    /// <para>
    /// See http://www.mvvmlight.net
    /// </para>
    /// </summary>
    public class ViewModelLocator
    {
        public ViewModelLocator()
        {
            // Points ServiceLocator at SimpleIoc so that Main resolves from the same container.
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);

            // Only MainWindowViewModel is registered, and SimpleIoc hands back the same instance
            // on every Main call.
            SimpleIoc.Default.Register<MainWindowViewModel>();
        }


        public MainWindowViewModel Main => ServiceLocator.Current.GetInstance<MainWindowViewModel>();

        public static void Cleanup()
        {
        }
    }
}
