// Stands in for the ABP framework (Volo.Abp, not served): only what the contract libraries use.
namespace Volo.Abp.Http;

public class RemoteServiceErrorResponse
{
    public RemoteServiceErrorInfo Error { get; set; }
}

public class RemoteServiceErrorInfo
{
    public string Message { get; set; }
}
