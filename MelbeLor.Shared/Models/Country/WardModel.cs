/*
 * Ward record carrying its own name and code plus the codes and names of its district and
 * province.
 */
namespace MelbeLor.Shared.Models;

public class WardModel
{
    public string Name { get; set; }

    public string WardCode { get; set; }

    public string DistrictCode { get; set; }
    public string DistrictName { get; set; }

    public string ProvinceCode { get; set; }

    public string ProvinceName { get; set; }
}
