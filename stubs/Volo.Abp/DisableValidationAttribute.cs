// Stands in for the ABP framework (Volo.Abp, not served): only what the contract libraries use.
namespace Volo.Abp.Validation;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Parameter)]
public class DisableValidationAttribute : Attribute
{
}
