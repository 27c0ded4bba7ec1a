/*
 * Renders the details of a completed order as a stack of Card components: invoice number and date,
 * the ordered items, the billing contact with the payment method, and a totals breakdown. Nothing
 * is rendered until Order is set with a non-empty Id, so a parent can place this before the order
 * has loaded. Each Card gets its content as RenderFragment delegates, which read Order when the
 * Card renders them rather than when this method runs. Amounts are shown as the order supplies
 * them; this component only formats them with ToCurrency and does no arithmetic.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Pelvevo.TenantApp.SaleOrder.Dtos;
using MelbeLor.Shared.Helpers;
using WelteVel.Shared;

namespace WelteVel.Pages.Components
{
    public class OrderInfo : ComponentBase
    {
        /// <summary>
        /// Nullable. A null Order, or one whose Id is Guid.Empty, produces no output.
        /// </summary>
        [Parameter] public OrderDto? Order { get; set; }
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            // Once this check passes, OrderPayments, OrderItems and AdditionalFees must be
            // non-null, because they are enumerated below without null checks.
            if (Order is not null && Order.Id != Guid.Empty)
            {
                // Only the first payment is considered. With several payments, the first one's
                // method is shown; with none, no payment line appears.
                var orderPayment = Order.OrderPayments.FirstOrDefault();
                __builder.OpenElement(0, "div");
                __builder.AddAttribute(1, "class", "order-detail-container");
                __builder.AddAttribute(2, "b-nwjri0i5oh");
                __builder.OpenComponent<Card>(3);
                __builder.AddAttribute(4, "ChildContent", (RenderFragment)(__builder2 => {
                    __builder2.OpenElement(5, "div");
                    __builder2.AddAttribute(6, "b-nwjri0i5oh");
                    __builder2.AddContent(7, "Invoice Number: ");
                    __builder2.OpenElement(8, "b");
                    __builder2.AddAttribute(9, "b-nwjri0i5oh");
                    __builder2.AddContent(10, "#");
                    __builder2.AddContent(11, Order.OrderNumber);
                    __builder2.CloseElement();
                    __builder2.CloseElement();
                    __builder2.AddMarkupContent(12, "\n            ");
                    __builder2.OpenElement(13, "div");
                    __builder2.AddAttribute(14, "b-nwjri0i5oh");
                    __builder2.AddContent(15, "Order Date: ");
                    __builder2.OpenElement(16, "b");
                    __builder2.AddAttribute(17, "b-nwjri0i5oh");
                    // Uses a 12-hour clock with an AM/PM marker, so a creation time of 14:05
                    // prints as 02:05 PM after the month/day/year part. No time zone conversion
                    // happens here.
                    __builder2.AddContent(18, Order.CreationTime.ToString("MM/dd/yyyy hh:mm tt"));
                    __builder2.CloseElement();
                    __builder2.CloseElement();
                }));
                __builder.CloseComponent();
                __builder.AddMarkupContent(19, "\n        ");
                __builder.OpenComponent<Card>(20);
                __builder.AddAttribute(21, "HeaderTemplate", (RenderFragment)(__builder2 => {
                    __builder2.AddMarkupContent(22, "\n                Order Information\n            ");
                }));
                __builder.AddAttribute(23, "ChildContent", (RenderFragment)(__builder2 => {
                    __builder2.OpenElement(24, "div");
                    __builder2.AddAttribute(25, "class", "order-items-container");
                    __builder2.AddAttribute(26, "b-nwjri0i5oh");

                    // Adds one OrderItem component per item, in the collection's order. Sequence
                    // numbers 27 and 28 repeat on each iteration, so items are diffed by position.
                    foreach (var orderItem in Order.OrderItems)
                    {
                        __builder2.OpenComponent<WelteVel.Shared.OrderItem>(27);
                        __builder2.AddComponentParameter(28, "Item", orderItem);
                        __builder2.CloseComponent();
                    }
                    __builder2.CloseElement();
                }));
                __builder.CloseComponent();
                __builder.AddMarkupContent(29, "\n        ");
                __builder.OpenComponent<Card>(30);
                __builder.AddAttribute(31, "HeaderTemplate", (RenderFragment)(__builder2 => {
                    __builder2.AddMarkupContent(32, "\n                Billing Address\n            ");
                }));
                __builder.AddAttribute(33, "ChildContent", (RenderFragment)(__builder2 => {
                    __builder2.OpenElement(34, "div");
                    __builder2.AddAttribute(35, "b-nwjri0i5oh");
                    __builder2.OpenElement(36, "b");
                    __builder2.AddAttribute(37, "b-nwjri0i5oh");
                    // Shows the last name before the first name, both upper-cased. A null part
                    // contributes nothing, but the separating space is still written.
                    __builder2.AddContent(38, Order.LastName?.ToUpper());
                    __builder2.AddContent(39, " ");
                    __builder2.AddContent(40, Order.FirstName?.ToUpper());
                    __builder2.CloseElement();
                    __builder2.CloseElement();
                    __builder2.AddMarkupContent(41, "\n                ");
                    __builder2.OpenElement(42, "div");
                    __builder2.AddAttribute(43, "b-nwjri0i5oh");
                    __builder2.AddContent(44, "Phone: ");
                    __builder2.OpenElement(45, "b");
                    __builder2.AddAttribute(46, "b-nwjri0i5oh");
                    // A null phone number renders empty instead of calling ToPhoneFormat.
                    __builder2.AddContent(47, Order.PhoneNumber?.ToPhoneFormat());
                    __builder2.CloseElement();
                    __builder2.CloseElement();
                    if(orderPayment is not null)
                    {
                        // Only GiftCard gets its own label; every other PaymentMethodEnum value is
                        // shown as "Card".
                        if(orderPayment.PaymentMethod == Pelvevo.TenantApp.SaleOrder.Enums.PaymentMethodEnum.GiftCard)
                        {
                            __builder2.AddMarkupContent(48, "<div b-nwjri0i5oh>Payment Method: <b b-nwjri0i5oh>Gift Card</b></div>");
                        }
                        else
                        {
                            __builder2.AddMarkupContent(49, "<div b-nwjri0i5oh>Payment Method: <b b-nwjri0i5oh>Card</b></div>");
                        }
                    }
                }));
                __builder.CloseComponent();
                __builder.AddMarkupContent(50, "\n        ");
                __builder.OpenComponent<Card>(51);
                __builder.AddAttribute(52, "HeaderTemplate", (RenderFragment)(__builder2 => {
                    __builder2.AddMarkupContent(53, "\n                TOTAL\n            ");
                }));
                __builder.AddAttribute(54, "ChildContent", (RenderFragment)(__builder2 => {
                    __builder2.OpenElement(55, "div");
                    __builder2.AddAttribute(56, "class", "amount-items-container");
                    __builder2.AddAttribute(57, "b-nwjri0i5oh");
                    __builder2.OpenComponent<WelteVel.Shared.AmountItem>(58);
                    __builder2.AddComponentParameter(59, "Class", "border-bottom");
                    __builder2.AddAttribute(60, "LabelTemplate", (RenderFragment)(__builder3 => {
                        __builder3.AddMarkupContent(61, "\n                            Sub Total\n                        ");
                    }));
                    __builder2.AddAttribute(62, "PriceTemplate", (RenderFragment)(__builder3 => {
                        __builder3.AddContent(63, Order.SubTotal.ToCurrency());
                    }));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(64, "\n                    ");
                    __builder2.OpenComponent<WelteVel.Shared.AmountItem>(65);
                    __builder2.AddComponentParameter(66, "Class", "border-bottom");
                    __builder2.AddAttribute(67, "LabelTemplate", (RenderFragment)(__builder3 => {
                        __builder3.AddMarkupContent(68, "\n                            Sales Tax\n                        ");
                    }));
                    __builder2.AddAttribute(69, "PriceTemplate", (RenderFragment)(__builder3 => {
                        __builder3.AddContent(70, Order.Taxes.ToCurrency());
                    }));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(71, "\n                    ");
                    __builder2.OpenComponent<WelteVel.Shared.AmountItem>(72);
                    __builder2.AddComponentParameter(73, "Class", "border-bottom");
                    __builder2.AddAttribute(74, "LabelTemplate", (RenderFragment)(__builder3 => {
                        __builder3.AddMarkupContent(75, "\n                            Discount\n                        ");
                    }));
                    __builder2.AddAttribute(76, "PriceTemplate", (RenderFragment)(__builder3 => {
                        // The minus sign is added here, not taken from the amount. A
                        // DiscountAmount of 5 shows "-" followed by the formatted 5, while 0 or
                        // less shows no sign.
                        __builder3.AddContent(77, Order.DiscountAmount > 0 ? "-" : "");
                        __builder3.AddContent(78, Order.DiscountAmount.ToCurrency());
                    }));
                    __builder2.CloseComponent();
                    // The tips row appears only when TipAmount is above zero. The subtotal, tax
                    // and discount rows always appear, even at zero.
                    if(Order.TipAmount > 0)
                    {
                        __builder2.OpenComponent<WelteVel.Shared.AmountItem>(79);
                        __builder2.AddComponentParameter(80, "Class", "border-bottom");
                        __builder2.AddAttribute(81, "LabelTemplate", (RenderFragment)(__builder3 => {
                            __builder3.AddMarkupContent(82, "\n                                Tips\n                            ");
                        }));
                        __builder2.AddAttribute(83, "PriceTemplate", (RenderFragment)(__builder3 => {
                            __builder3.AddContent(84, Order.TipAmount.ToCurrency());
                        }));
                        __builder2.CloseComponent();
                    }
                    // Adds one row per additional fee, labelled with the fee's own name. Each
                    // lambda captures that iteration's fee, so every row shows its own name and
                    // amount.
                    foreach (var fee in Order.AdditionalFees)
                    {
                        __builder2.OpenComponent<WelteVel.Shared.AmountItem>(85);
                        __builder2.AddComponentParameter(86, "Class", "border-bottom");
                        __builder2.AddAttribute(87, "LabelTemplate", (RenderFragment)(__builder3 => {
                            __builder3.AddContent(88, fee.Name);
                        }));
                        __builder2.AddAttribute(89, "PriceTemplate", (RenderFragment)(__builder3 => {
                            __builder3.AddContent(90, fee.FeeAmount.ToCurrency());
                        }));
                        __builder2.CloseComponent();
                    }
                    // The total uses the "large" class instead of a bottom border. It shows
                    // Order.TotalAmount as supplied and is not summed from the rows above.
                    __builder2.OpenComponent<WelteVel.Shared.AmountItem>(91);
                    __builder2.AddComponentParameter(92, "Class", "large");
                    __builder2.AddAttribute(93, "LabelTemplate", (RenderFragment)(__builder3 => {
                        __builder3.AddMarkupContent(94, "\n                            Total\n                        ");
                    }));
                    __builder2.AddAttribute(95, "PriceTemplate", (RenderFragment)(__builder3 => {
                        __builder3.OpenElement(96, "span");
                        __builder3.AddAttribute(97, "class", "text-primary");
                        __builder3.AddAttribute(98, "b-nwjri0i5oh");
                        __builder3.AddContent(99, Order.TotalAmount.ToCurrency());
                        __builder3.CloseElement();
                    }));
                    __builder2.CloseComponent();
                    __builder2.CloseElement();
                }));
                __builder.CloseComponent();
                __builder.CloseElement();
            }
        }
    }
}
