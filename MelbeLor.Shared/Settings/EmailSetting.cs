/*
 * Mail server connection settings: host, port, user name and password, default-credentials and SSL
 * flags, and the sender address.
 */
using System.ComponentModel.DataAnnotations;

namespace MelbeLor.Shared.Settings;

public class EmailSetting
{
    public string Host { get; set; }
    public int Port { get; set; }
    public string UserName { get; set; }
    public string Password { get; set; }
    public bool UseDefaultCredentials { get; set; }
    public bool EnableSsl { get; set; }
    public string FromAddress { get; set; }
}
