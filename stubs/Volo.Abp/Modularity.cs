// Stands in for the ABP framework (Volo.Abp, not served): only what the contract libraries use.
namespace Volo.Abp.Modularity;

public abstract class AbpModule
{
    public virtual void ConfigureServices(ServiceConfigurationContext context)
    {
    }
}

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class DependsOnAttribute : Attribute
{
    public DependsOnAttribute(params Type[] dependedTypes)
    {
        DependedTypes = dependedTypes ?? Type.EmptyTypes;
    }

    public Type[] DependedTypes { get; }
}

public class ServiceConfigurationContext
{
}
