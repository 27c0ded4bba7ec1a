/*
 * Country with code and name; a new instance's States list starts empty, not null.
 */
using System.Collections.Generic;

namespace MelbeLor.Shared.Models;

public class CountryModel
{
    public string CountryCode { get; set; }

    public string Name { get; set; }

    public List<StateModel> States { get; set; } = new List<StateModel>();
}
