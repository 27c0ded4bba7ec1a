/*
 * District record carrying its own code plus its province's code and name.
 */
namespace MelbeLor.Shared.Models;

public class DistrictModel
{
    public string Name { get; set; }

    public string DistrictCode { get; set; }

    public string ProvinceCode { get; set; }

    public string ProvinceName { get; set; }
}
