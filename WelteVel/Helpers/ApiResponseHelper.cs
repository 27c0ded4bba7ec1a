/*
 * Turns any exception into a display message: only an ApiException with a non-empty response body
 * can yield a server-provided message, and every other case returns the same generic text.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Helpers;
using Refit;
using System;

namespace WelteVel.Helpers;

public static class ApiResponseHelper
{
    public static string GetErrorString(this Exception exception)
    {
        if (exception is not ApiException exceptionApi)
        {
            return "Oops, the system is experiencing an issue.";
        }

        if (!string.IsNullOrEmpty(exceptionApi.Content))
        {
            var rawErrors = JsonSerializerHelper.Deserialize<Volo.Abp.Http.RemoteServiceErrorResponse>(exceptionApi.Content);
            // The body is read as an ABP remote service error; a missing error object or message
            // falls back to the generic text.
            return rawErrors?.Error?.Message ?? "Oops, the system is experiencing an issue.";
        }

        return "Oops, the system is experiencing an issue.";
    }
}
