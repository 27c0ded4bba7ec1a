/*
 * Application class that loads its XAML resources and sets MainPage as the root page.
 */
using WelteVel.States.Global;

namespace WelteVel;

public partial class App : Application
{
    public App()
    {
        InitializeComponent();

        MainPage = new MainPage();
    }
}
