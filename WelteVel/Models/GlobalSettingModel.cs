/*
 * Holds the current tenant, branch and device as nullable strings.
 */
namespace WelteVel.Models;

public class GlobalSettingModel
{
    public string? CurrentTenant { get; set; }
    public string? CurrentBranch { get; set; }
    public string? CurrentDevice { get; set; }
} 
