/*
 * Holds one state's code and display name, as listed in CountryModel.States.
 */
namespace MelbeLor.Shared.Models;

public class StateModel
{
    public string StateCode { get; set; }

    public string Name { get; set; }
}
