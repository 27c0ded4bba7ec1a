/*
 * Contract that acts on a single order payment identified by Guid. Refund takes a
 * RefundOrderRequestDto as well, while VoidCard takes only the payment Guid.
 */
using Pelvevo.TenantApp.SaleOrder.Dtos;

namespace Pelvevo.TenantApp.SaleOrder.Services;

public interface IOrderPaymentService : IApplicationService
{
    Task Refund(Guid orderPaymentId, RefundOrderRequestDto refundOrderRequestDto);
    
    Task VoidCard(Guid orderPaymentId);
}
