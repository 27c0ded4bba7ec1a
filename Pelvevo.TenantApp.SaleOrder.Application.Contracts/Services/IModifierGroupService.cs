/*
 * Contract for modifier groups keyed by int. GetListAsync takes a nullable restaurant menu id.
 * CreateAsync returns an int of the same type that GetAsync and RemoveAsync accept.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IModifierGroupService : IApplicationService
{
    Task<IEnumerable<ModifierGroupDto>> GetListAsync(int? restaurantMenuId);

    Task<int> CreateAsync(CreatedModifierGroupDto createModifierGroupDto);

    Task UpdateAsync(UpdatedModifierGroupDto updateModifierGroup);
    
    Task<ModifierGroupDto> GetAsync(int id);
    
    Task RemoveAsync(int id);
}
