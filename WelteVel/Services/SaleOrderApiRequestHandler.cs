/*
 * HTTP message handler that, when a request path does not already begin with "/" plus the
 * lowercased tenant, rebuilds the URL from the configured base URL, the tenant and the original
 * path and query. It then forwards the request down the handler chain.
 */
using WelteVel.States.Global;

namespace WelteVel.Services;

public class SaleOrderApiRequestHandler : DelegatingHandler
{
    private readonly string _baseUrl;
    private readonly GlobalState _globalState;
    
    public SaleOrderApiRequestHandler(GlobalState globalState, Microsoft.Extensions.Configuration.IConfiguration configuration)
    {
        _globalState = globalState;
        // If the SaleOrderApiBaseUrl setting is missing, a fixed default is used.
        _baseUrl = configuration["SaleOrderApiBaseUrl"] ?? "https://order.example";
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var pathAndQuery = request.RequestUri!.PathAndQuery;
    
        // The check uses the lowercased tenant, but the rewrite keeps its original casing; for
        // tenant "Abc", "/orders?x=1" becomes base + "/Abc/orders?x=1".
        if (!pathAndQuery.StartsWith("/" + _globalState.Tenant.ToLower()))
        {
            request.RequestUri = new Uri(_baseUrl + "/" + _globalState.Tenant + pathAndQuery);
        }

        if (request.Headers.TryGetValues("IsPublic", out var values) && values.FirstOrDefault() == "true")
        {
            return await base.SendAsync(request, cancellationToken);
        }
        
        return await base.SendAsync(request, cancellationToken);
    }
}
