/*
 * Province record with a display name and a province code.
 */
namespace MelbeLor.Shared.Models;

public class ProvinceModel
{
    public string Name { get; set; }

    public string ProvinceCode { get; set; }
}
