/*
 * Native page created by App as its root; its content comes from its XAML.
 */
namespace WelteVel;

public partial class MainPage : ContentPage
{
    public MainPage()
    {
        InitializeComponent();
    }
}
