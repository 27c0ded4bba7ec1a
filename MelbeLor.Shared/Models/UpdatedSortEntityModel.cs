/*
 * Pairs an entity id of type T with an integer sort value.
 */
namespace MelbeLor.Shared.Models;

public class UpdatedSortEntityModel<T>
{
    public T Id { get; set; }

    public int Sort { get; set; }
}
