/*
 * Carries a list of entity ids of id type T.
 */
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace MelbeLor.Shared.Models;

public class RemovedEntityModel<T>
{
    public IList<T> IdList { get; set; }
}
