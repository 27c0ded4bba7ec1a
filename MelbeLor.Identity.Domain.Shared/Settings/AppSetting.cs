/*
 * Settings object holding a Jwt section with its secret key.
 */
namespace MelbeLor.Identity.Settings
{
    public class AppSetting
    {
        public JwtSetting Jwt { get; set; }
    }

    public class JwtSetting
    {
        public string SecretKey { get; set; }
    }
}
