/*
 * Kiosk checkout page: it collects the customer's name, phone and optional email, takes payment by
 * terminal card or gift card, and shows the cart with its totals. On init it loads the branch
 * pickup settings and admin settings in parallel, subscribes to cart changes, and recomputes
 * promotion discounts and fees whenever the cart changes. Both payment paths place the order only
 * once, keep its id in _createdOrderId so a later attempt pays the same order, store the returned
 * order in _checkoutResponseDto and pass control to HandleWhenPaymentCreated. That method either
 * asks for a remaining balance by card or clears the cart and prints. The render tree shows an
 * order result once the stored order reports payment done, and the email modal's OK picks the
 * payment path from the cart's payment method.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using CommunityToolkit.Maui.Views;
using MelbeLor.Shared.Helpers;
using Pelvevo.TenantApp.GiftCard.Dtos;
using Pelvevo.TenantApp.SaleOrder.Dtos;
using Pelvevo.TenantApp.SaleOrder.Enums;
using Pelvevo.TenantApp.SaleOrder.SharedModel;
using WelteVel.Helpers;
using WelteVel.Pages.Components;
using WelteVel.Services;
using WelteVel.Shared;
using WelteVel.Shared.Modal;
using WelteVel.States.Global;
using WelteVel.States.ShoppingCart;
using System.Globalization;
using System.Text.RegularExpressions;

namespace WelteVel.Pages;

/// <summary>
/// Routable page component. It implements IDisposable so that Dispose can remove the cart-change
/// subscription made in OnInitializedAsync.
/// </summary>
[Route("/Checkout")]
public class Checkout : ComponentBase, IDisposable
{
    /// <summary>
    /// Bare attribute added to each element this component renders so that its scoped styles match
    /// them. The same value is also written literally inside the raw markup strings below, so both
    /// must change together.
    /// </summary>
    private const string ScopeAttribute = "b-pg0r4gbyr1";

    [Inject] private NavigationManager NavigationManager { get; set; } = null!;
    [Inject] private NotificationModalService NotificationModalService { get; set; } = null!;
    [Inject] private IGiftCardApi GiftCardApi { get; set; } = null!;
    [Inject] private ISaleOrderApi SaleOrderApi { get; set; } = null!;
    [Inject] private ShoppingCartStateAction ShoppingCartStateAction { get; set; } = null!;
    [Inject] private ShoppingCartState ShoppingCartState { get; set; } = null!;
    [Inject] private GlobalState GlobalState { get; set; } = null!;

    /// <summary>
    /// Discount-type promotions from the last promotion call. Their DiscountValue sum becomes the
    /// cart discount.
    /// </summary>
    private List<ApplyPromotionResponseModel> _applyPromotionResponse = [];
    /// <summary>
    /// Captured from the full name input during rendering and used to move focus there when the
    /// name is missing. It holds nothing usable until the first render, which is why the initial
    /// focus waits for OnAfterRenderAsync.
    /// </summary>
    private ElementReference _inputFirstNameElement;

    /// <summary>
    /// Result of the last gift card balance check. The payment method card reads its Balance to
    /// decide whether the number box is locked and whether Remove or Check Balance is shown.
    /// </summary>
    private ClientGiftCardDto _giftCardWallet = new();

    /// <summary>
    /// _loading covers an order payment in progress and _loadingApplyGiftCard covers a balance
    /// check. Either flag shows the loading overlay, and each adds its own message.
    /// </summary>
    private bool _loading;
    private bool _loadingApplyGiftCard;

    /// <summary>
    /// Id of the order placed on this page. Once set, later payment attempts reuse it instead of
    /// placing another order, so a failed or partial payment followed by a retry charges the same
    /// order.
    /// </summary>
    private Guid? _createdOrderId;
    /// <summary>
    /// Order returned by the last payment call. A non-null value blocks a new gift card payment,
    /// and PaymentDone being true switches the page to the order result view.
    /// </summary>
    private OrderDto? _checkoutResponseDto;

    /// <summary>
    /// Drives the email receipt modal. The proceed button sets it, and starting a payment or
    /// closing the modal clears it.
    /// </summary>
    private bool _recipientModal;

    /// <summary>
    /// Branch pickup settings. They supply the menu id for promotion calls and the printer settings
    /// for printing, and are loaded in OnInitializedAsync before anything reads them.
    /// </summary>
    private OrderPickupSettingModel? _orderPickupSettings;
    /// <summary>
    /// Admin settings passed to the cart action that recomputes additional fees after each discount
    /// update.
    /// </summary>
    private SaleOrderAdminSettingModel _saleOrderAdminSetting = new();

    /// <summary>
    /// Looks up the entered gift card and stores the result in _giftCardWallet, which on the next
    /// render locks the number box and shows the balance. If the balance is below the cart total,
    /// for example 20.00 against a 35.00 total, it asks whether to pay the rest by card. Cancelling
    /// that prompt drops the card and switches the method to Card. API errors become an error
    /// modal, and the loading flag is lowered in finally in every case.
    /// </summary>
    private async Task ApplyGiftCard()
    {
        try
        {
            _loadingApplyGiftCard = true;
            _giftCardWallet = await GiftCardApi.ApplyGiftCardAsync(
                new()
                {
                    GiftCardNumber = ShoppingCartState.ShoppingCart.GiftCardNumber!
                });

            // A balance equal to or above the total raises no prompt; the card then covers the
            // whole order.
            if (_giftCardWallet.Balance < ShoppingCartState.ShoppingCart.GetTotal())
            {
                NotificationModalService.ShowConfirm(
                    new()
                    {
                        Icon = "img/gift-card-success.png",
                        Message = $"Your gift card has {_giftCardWallet?.Balance.ToCurrency()} left, do you want to pay the remaining amount by card?",
                        OnCancel = () =>
                        {
                            // Cancelling undoes the lookup with the same three steps as
                            // ResetGiftCardPayment and re-renders so the Card selection shows.
                            _giftCardWallet = new();
                            ShoppingCartState.ShoppingCart.GiftCardNumber = string.Empty;
                            ShoppingCartState.ShoppingCart.PaymentMethod = PaymentMethodEnum.Card;
                            StateHasChanged();
                        }
                    });
            }
        }
        catch (Exception ex)
        {
            NotificationModalService.ShowError(ApiResponseHelper.GetErrorString(ex));
        }
        finally
        {
            _loadingApplyGiftCard = false;
        }
    }

    /// <summary>
    /// Gift card path, run from the email modal's OK. It checks, in order, that a name is present,
    /// a card number is entered, no payment result is stored yet, a kiosk device is set, and the
    /// email is empty or well formed. The first failed check shows a message and stops. It then
    /// places the order once, pays it with the gift card, clears the card fields and hands the
    /// result to HandleWhenPaymentCreated.
    /// </summary>
    private async Task GiftCardPayment()
    {
        if (string.IsNullOrEmpty(ShoppingCartState.ShoppingCart.CustomerInfo.FirstName))
        {
            HandleModalFocusEmptyFirstName();
            return;
        }

        if (string.IsNullOrEmpty(ShoppingCartState.ShoppingCart.GiftCardNumber))
        {
            NotificationModalService.ShowError("Please enter gift card number");
            return;
        }

        // A stored result means a payment already went through on this page, so a second gift card
        // charge is refused. A remainder is paid through ConfirmPayment instead.
        if (_checkoutResponseDto != null)
        {
            NotificationModalService.ShowError("Please complete payment");
            return;
        }

        // Guid.Empty here means global state has no kiosk device set.
        if (GlobalState.CurrentKioskDevice.Id == Guid.Empty)
        {
            NotificationModalService.ShowError("Kiosk Device Invalid");
            return;
        }

        // Email is optional, so only a non-empty value is format checked.
        if (!string.IsNullOrEmpty(ShoppingCartState.ShoppingCart.CustomerInfo.Email) && !StringHelper.IsEmail(ShoppingCartState.ShoppingCart.CustomerInfo.Email))
        {
            NotificationModalService.ShowError("Please enter email or email wrong format");
            return;
        }

        // The modal is closed and _loading raised before the calls, so the overlay covers the page
        // while they run.
        _recipientModal = false;
        _loading = true;

        try
        {
            OrderDto? orderResult;

            // Only the first attempt places an order; a retry after a failed payment call reuses
            // the stored id.
            if (_createdOrderId == null)
            {
                orderResult = await PlaceOrder();
                _createdOrderId = orderResult.Id;
            }

            OrderDto response = await SaleOrderApi.GiftCardOrderPayment(
                new()
                {
                    OrderId = _createdOrderId!.Value,
                    GiftCardNumber = ShoppingCartState.ShoppingCart.GiftCardNumber,
                });

            _checkoutResponseDto = response;
            // The card fields are cleared after paying, so the gift card panel starts empty if a
            // remainder must be paid by card.
            _giftCardWallet = new();
            ShoppingCartState.ShoppingCart.GiftCardNumber = string.Empty;

            // Not awaited: _loading is lowered below without waiting for printing or the
            // remaining-amount prompt.
            _ = HandleWhenPaymentCreated();
        }
        catch (Exception ex)
        {
            NotificationModalService.ShowError(ApiResponseHelper.GetErrorString(ex));
        }

        _loading = false;
    }

    /// <summary>
    /// Opens the camera popup over the app's main page and waits for a scanned code. A null or
    /// empty result leaves the number unchanged; otherwise the code becomes the gift card number
    /// and the page re-renders to show it.
    /// </summary>
    private async void ScannerGiftCard()
    {
        // The as-string cast yields null when the popup returns anything that is not a string,
        // which the check below treats like a cancel.
        var result = await Application.Current!.MainPage!.ShowPopupAsync<CameraPopup>(new CameraPopup()) as string;
        // if cancel => result is null or not returned a barcode
        if (result == null || string.IsNullOrEmpty(result))
        {
            return;
        }

        ShoppingCartState.ShoppingCart.GiftCardNumber = result;

        StateHasChanged();
    }

    /// <summary>
    /// Acts on the stored payment result. If the order is not fully paid, it shows the remaining
    /// amount as total minus paid (35.00 - 20.00 shows 15.00), and OK runs ConfirmPayment, which
    /// reuses the stored order id to charge the rest by card. If the order is paid, it closes any
    /// modal, clears the cart and prints kitchen tickets, then the customer receipt.
    /// </summary>
    private async Task HandleWhenPaymentCreated()
    {
        if (_checkoutResponseDto == null)
        {
            return;
        }

        if (!_checkoutResponseDto.PaymentDone)
        {
            NotificationModalService.ShowInfo(
                new()
                {
                    Title = "Notice",
                    Message = $"Please pay the remaining {(_checkoutResponseDto.TotalAmount - _checkoutResponseDto.PaidAmount).ToCurrency()}",
                    OnOk = async () =>
                    {
                        await ConfirmPayment();
                        StateHasChanged();
                    }
                });
            return;
        }

        // The cart is cleared before printing; what gets printed comes from _checkoutResponseDto,
        // not from the cart.
        NotificationModalService.Hide();
        ShoppingCartStateAction.ClearCart();
        try
        {
            // All kitchen printer tasks run together. WhenAll finishes when each one ends and
            // rethrows a failure, which the catch turns into the printer message. Because
            // everything is in one try, a kitchen failure also skips the customer receipt.
            await Task.WhenAll(await PrintHelper.GetListTaskKitchenPrinter(_checkoutResponseDto, _orderPickupSettings!.PrinterSetting));

            // The kiosk device's option chooses the local printer helper or the order API for the
            // customer receipt. Any value other than Sdk or Api prints no customer receipt.
            switch (GlobalState.CurrentKioskDevice.PrintCustomerReceiptOption)
            {
                case PrintCustomerReceiptOptionEnum.Sdk:
                    await Task.WhenAll(await PrintHelper.GetListTaskCustomerPrinter(_checkoutResponseDto, _orderPickupSettings!.PrinterSetting));
                    break;
                case PrintCustomerReceiptOptionEnum.Api:
                    {
                        await SaleOrderApi.OrderPrintCustomerReceipt(_checkoutResponseDto.Id);
                        break;
                    }
            }
        }
        catch
        {
            NotificationModalService.ShowError("Can not connect to the printer");
        }
    }

    /// <summary>
    /// Builds the order request from the cart and global state and sends it. The phone is reduced
    /// to digits only, so "(555) 123-4567" becomes "5551234567", and an empty phone is sent as
    /// empty. Each cart item maps to an order item whose modifiers become nested items with their
    /// own price, tax rate and quantity. The gateway code is "GiftCard" for the gift card method
    /// and "Kiosk" for any other method.
    /// </summary>
    private async Task<OrderDto> PlaceOrder()
    {
        string customerPhone = !string.IsNullOrEmpty(ShoppingCartState.ShoppingCart.CustomerInfo.Phone) ?
                               Regex.Replace(ShoppingCartState.ShoppingCart.CustomerInfo.Phone, @"\D", "") : string.Empty;

        ClientCreatedOrderRequestDto createdOrderRequestDto = new()
        {
            BranchId = GlobalState.CurrentBranch.Id,
            TotalAmount = ShoppingCartState.ShoppingCart.GetTotal(),
            PromotionCode = null,
            CartPromotions = null,
            OrderType = Pelvevo.TenantApp.SaleOrder.Enums.OrderTypeEnum.Online,
            RequestedPickupTime = null,
            ShippingType = Pelvevo.TenantApp.SaleOrder.Enums.ShippingTypeEnum.InStore,
            OrderItems = ShoppingCartState.ShoppingCart.Items.Select(m => new ClientCreatedOrderItemDto
            {
                ProductId = m.ProductId,
                Price = m.Price,
                Quantity = m.Quantity,
                TaxRate = m.TaxRate,
                Modifiers = m.Modifiers.Select(mo => new ClientCreatedOrderItemDto
                {
                    ProductId = mo.ProductId,
                    Price = mo.Price,
                    TaxRate = mo.TaxRate,
                    Quantity = mo.Quantity
                }).ToList(),
            }).ToList(),
            CustomerInfo = new()
            {
                FirstName = ShoppingCartState.ShoppingCart.CustomerInfo.FirstName,
                LastName = ShoppingCartState.ShoppingCart.CustomerInfo.LastName,
                Email = ShoppingCartState.ShoppingCart.CustomerInfo.Email,
                Phone = customerPhone,
            },
            KioskDeviceId = GlobalState.CurrentKioskDevice.Id,
            PaymentMethod = ShoppingCartState.ShoppingCart.PaymentMethod,
            PaymentGatewayCode = ShoppingCartState.ShoppingCart.PaymentMethod == PaymentMethodEnum.GiftCard ? "GiftCard" : "Kiosk",
        };

        return await SaleOrderApi.PlaceOrder(createdOrderRequestDto);
    }

    /// <summary>
    /// Card path. It runs the same checks as GiftCardPayment minus the card number and
    /// stored-result checks, which lets it also pay a remainder after a partial gift card payment.
    /// It places the order once, asks the API for a terminal payment printed through the payment
    /// API, stores the result and hands it to HandleWhenPaymentCreated.
    /// </summary>
    private async Task ConfirmPayment()
    {
        if (string.IsNullOrEmpty(ShoppingCartState.ShoppingCart.CustomerInfo.FirstName))
        {
            HandleModalFocusEmptyFirstName();
            return;
        }

        if (GlobalState.CurrentKioskDevice.Id == Guid.Empty)
        {
            NotificationModalService.ShowError("Kiosk Device Invalid");
            return;
        }

        if (!string.IsNullOrEmpty(ShoppingCartState.ShoppingCart.CustomerInfo.Email) && !StringHelper.IsEmail(ShoppingCartState.ShoppingCart.CustomerInfo.Email))
        {
            NotificationModalService.ShowError("Email format invalid");
            return;
        }

        _recipientModal = false;
        _loading = true;

        try
        {
            OrderDto? orderResult;

            // After a partial gift card payment the id is already set, so the card charge goes to
            // that same order.
            if (_createdOrderId == null)
            {
                orderResult = await PlaceOrder();
                _createdOrderId = orderResult.Id;
            }

            OrderDto response = await SaleOrderApi.CreatePayment(
                new KioskClientCreatedPaymentDto
                {
                    OrderId = _createdOrderId!.Value,
                    PrintMode = GPosTerminalTransactionPrintModeEnum.PrintByGposApi
                });

            // Replaces any earlier partial result with this response, which
            // HandleWhenPaymentCreated then checks again.
            _checkoutResponseDto = response;

            try
            {
                _ = HandleWhenPaymentCreated();
            }
            catch
            {
                NotificationModalService.ShowError("Failed Print");
            }
        }
        catch (Exception ex)
        {
            NotificationModalService.ShowError(ApiResponseHelper.GetErrorString(ex));
        }

        _loading = false;
    }

    /// <summary>
    /// InvokeAsync moves StateHasChanged onto the renderer's context, which is needed when the
    /// trigger is raised from outside the component's own event handling.
    /// </summary>
    private async Task HandleCurrentBranchChanged()
    {
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Recomputes the discount when the cart changes. The discount is zeroed first, so an empty
    /// cart keeps a zero discount and returns before the API call, the fee update and the
    /// re-render. Otherwise it sends product ids, quantities and the subtotal, keeps only
    /// Discount-type promotions and sums their values; promotions of 2.00 and 3.50 give a 5.50
    /// discount. Fees are then updated from the admin setting and the page re-renders.
    /// </summary>
    private async Task HandleCartItemChanged()
    {
        // reset discount amount
        ShoppingCartState.ShoppingCart.Discount = decimal.Zero;

        if (!ShoppingCartState.ShoppingCart.Items.Any())
        {
            return;
        }

        // call api to get promotion
        var promotionResult = await SaleOrderApi.ApplyMultipleCartPromotion(new ApplyMultiplePromotionRequestDto
        {
            RestaurantMenuId = _orderPickupSettings!.RestaurantMenuId,
            Products = ShoppingCartState.ShoppingCart.Items.Select(m => new ApplyPromotionRequestProductModel
            {
                Quantity = m.Quantity,
                Id = m.ProductId,
            }).ToList(),
            SubTotalAmount = ShoppingCartState.ShoppingCart.GetSubTotal(),
        });

        // Promotions of any other value type are dropped and do not affect the discount.
        _applyPromotionResponse = promotionResult.Where(m => m.Type == PromotionValueType.Discount).ToList();

        // update cart discount
        ShoppingCartState.ShoppingCart.Discount = _applyPromotionResponse.Sum(m => m.DiscountValue);

        await ShoppingCartStateAction.UpdateAdditionalFee(_saleOrderAdminSetting);

        StateHasChanged();
    }

    /// <summary>
    /// Shows a name-required modal only when the name is empty, and its OK moves focus to the name
    /// input. It is also bound to clicks anywhere in the info container, so tapping the form
    /// without a name prompts for one.
    /// </summary>
    private void HandleModalFocusEmptyFirstName()
    {
        if (!string.IsNullOrEmpty(ShoppingCartState.ShoppingCart.CustomerInfo.FirstName))
        {
            return;
        }

        NotificationModalService.ShowError(new NotificationModalErrorModel
        {
            Message = "Please enter full name",
            Title = "Notification",
            OnOk = () =>
            {
                _inputFirstNameElement.FocusAsync();
                StateHasChanged();
            },
        });
    }

    /// <summary>
    /// Opens the email modal only when a name is present. The email is cleared each time the modal
    /// opens, so an earlier entry is not carried into the next payment.
    /// </summary>
    private Task HandleButtonProceedPayment()
    {
        if (string.IsNullOrEmpty(ShoppingCartState.ShoppingCart.CustomerInfo.FirstName))
        {
            HandleModalFocusEmptyFirstName();
            return Task.CompletedTask;
        }

        _recipientModal = true;
        ShoppingCartState.ShoppingCart.CustomerInfo.Email = string.Empty;

        return Task.CompletedTask;
    }

    /// <summary>
    /// Pickup settings for the current branch; they must be loaded before HandleCartItemChanged or
    /// printing reads them.
    /// </summary>
    private async Task LoadOnlineOrderSetting()
    {
        _orderPickupSettings = await SaleOrderApi.GetOnlineOrderSettings(GlobalState.CurrentBranch.Id);
    }

    /// <summary>
    /// Admin settings for the current branch; UpdateAdditionalFee uses them to compute fees.
    /// </summary>
    private async Task LoadSaleOrderAdminSetting()
    {
        _saleOrderAdminSetting = await SaleOrderApi.GetSaleOrderAdminSetting(GlobalState.CurrentBranch.Id);
    }

    /// <summary>
    /// Both settings load in parallel and must finish before the subscription and the first
    /// discount call, because HandleCartItemChanged reads _orderPickupSettings. The initial call
    /// prices the cart the customer arrived with.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await Task.WhenAll(new List<Task>
        {
            LoadOnlineOrderSetting(),
            LoadSaleOrderAdminSetting(),
        });

        // Removed again in Dispose, so the page stops reacting to cart changes once it is gone.
        ShoppingCartState.CartItemChanged += HandleCartItemChanged;

        await HandleCartItemChanged();

        await base.OnInitializedAsync();
    }

    /// <summary>
    /// The name input reference exists only after the first render, so focusing the empty name box
    /// happens here. Passing true asks the browser not to scroll to it.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender && string.IsNullOrEmpty(ShoppingCartState.ShoppingCart.CustomerInfo.FirstName))
        {
            await _inputFirstNameElement.FocusAsync(true);
        }
    }

    /// <summary>
    /// Drops an applied card and falls back to Card payment, with the same steps as cancelling the
    /// balance prompt.
    /// </summary>
    void ResetGiftCardPayment()
    {
        _giftCardWallet = new();
        ShoppingCartState.ShoppingCart.GiftCardNumber = string.Empty;
        ShoppingCartState.ShoppingCart.PaymentMethod = PaymentMethodEnum.Card;

        StateHasChanged();
    }

    public void Dispose()
    {
        ShoppingCartState.CartItemChanged -= HandleCartItemChanged;
    }

    /// <summary>
    /// Builds the page by hand. Sequence numbers are fixed per source position so that the renderer
    /// can match frames between renders, and each Build helper uses its own number range so none
    /// collide. The loading overlay is always emitted, followed by either the order result or the
    /// heading, info cards, proceed button and email modal.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "id", "checkout-page");
        builder.AddAttribute(2, ScopeAttribute);

        builder.OpenComponent<LoadingText>(3);
        // The overlay shows while either flag is set, and both messages can appear at once.
        builder.AddComponentParameter(4, "Loading", _loading || _loadingApplyGiftCard);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(loadingBuilder =>
        {
            if (_loading)
            {
                // Shows the terminal message for the Card method and the gift card wait message
                // for any other method.
                loadingBuilder.AddContent(6, ShoppingCartState.ShoppingCart.PaymentMethod == PaymentMethodEnum.Card
                    ? "Please make payment on payment terminal"
                    : "Please wait for gift card payment");
            }

            if (_loadingApplyGiftCard)
            {
                loadingBuilder.AddContent(7, "Please wait apply gift card");
            }
        }));
        builder.CloseComponent();

        // Only a completed payment switches to the result view; a partial payment keeps the form
        // so the remainder can be paid.
        if (_checkoutResponseDto?.PaymentDone ?? false)
        {
            builder.OpenComponent<OrderResult>(8);
            builder.AddComponentParameter(9, "Order", _checkoutResponseDto);
            builder.AddComponentParameter(10, "PaymentMethod", ShoppingCartState.ShoppingCart.PaymentMethod);
            builder.CloseComponent();
        }
        else
        {
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "head-menu");
            builder.AddAttribute(13, ScopeAttribute);
            builder.OpenComponent<Heading>(14);
            builder.AddComponentParameter(15, "ShowBackArrow", true);
            builder.AddComponentParameter(16, "OnClick", EventCallback.Factory.Create(this, () =>
            {
                NavigationManager.NavigateTo("/my-order");
            }));
            builder.AddComponentParameter(17, "Title", "Information");
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement(19, "div");
            builder.AddAttribute(20, "id", "info-container");
            // Any click in the info area runs the name check; the name input stops its own clicks
            // from reaching this handler.
            builder.AddAttribute(21, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, HandleModalFocusEmptyFirstName));
            builder.AddAttribute(22, ScopeAttribute);

            BuildContactCard(builder);
            BuildPaymentMethodCard(builder);
            BuildItemsCard(builder);
            BuildAmountCard(builder);

            builder.CloseElement();

            builder.OpenElement(188, "div");
            builder.AddAttribute(189, "class", "btn-checkout-container");
            builder.AddAttribute(190, ScopeAttribute);
            builder.OpenComponent<ActionButton>(191);
            builder.AddComponentParameter(192, "Class", "btn-lg btn-primary");
            builder.AddComponentParameter(193, "Loading", _loading);
            builder.AddComponentParameter(194, "Text", "Process to Payment");
            // Shows the cart's current total, including discount and fees, next to the button
            // text.
            builder.AddComponentParameter(195, "AdditionalText", ShoppingCartState.ShoppingCart.GetTotal().ToCurrency());
            builder.AddComponentParameter(196, "OnClick", EventCallback.Factory.Create(this, HandleButtonProceedPayment));
            builder.CloseComponent();
            builder.CloseElement();

            // The modal is always in the tree; its Visible parameter decides whether it shows.
            BuildRecipientModal(builder);
        }

        builder.CloseElement();
    }

    /// <summary>
    /// Contact card with the name input and the masked phone input. The name uses a manual change
    /// binding, so the cart's FirstName updates when the input commits its value, not on each key.
    /// </summary>
    private void BuildContactCard(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Card>(23);
        builder.AddAttribute(24, "HeaderTemplate", (RenderFragment)(header =>
        {
            header.AddContent(25, "Contact");
        }));
        builder.AddAttribute(26, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenElement(27, "div");
            content.AddAttribute(28, "class", "d-flex flex-column gap-3");
            content.AddAttribute(29, ScopeAttribute);

            content.OpenElement(30, "input");
            // These three attributes keep a click on the name box from reaching the info
            // container, so tapping the empty box focuses it instead of opening the name prompt.
            content.AddAttribute(31, "onclick:stopPropagation", "true");
            content.AddAttribute(32, "onclick", "event.stopPropagation();");
            content.AddEventPreventDefaultAttribute(33, "onclick", true);
            content.AddAttribute(34, "required");
            content.AddAttribute(35, "type", "text");
            content.AddAttribute(36, "class", "form-control");
            content.AddAttribute(37, "placeholder", "Full Name");
            content.AddAttribute(38, "aria-label", "Full Name");
            content.AddAttribute(39, "value", BindConverter.FormatValue(ShoppingCartState.ShoppingCart.CustomerInfo.FirstName));
            content.AddAttribute(40, "onchange", EventCallback.Factory.CreateBinder(
                this,
                value => ShoppingCartState.ShoppingCart.CustomerInfo.FirstName = value,
                ShoppingCartState.ShoppingCart.CustomerInfo.FirstName));
            content.SetUpdatesAttributeName("value");
            content.AddAttribute(41, ScopeAttribute);
            content.AddElementReferenceCapture(42, element => _inputFirstNameElement = element);
            content.CloseElement();

            content.OpenComponent<CustomMaskInput>(44);
            content.AddComponentParameter(45, "Class", "input-style");
            content.AddComponentParameter(46, "PlaceHolder", "Enter Phone");
            // The mask formats the phone for display only; PlaceOrder strips everything but digits
            // before sending.
            content.AddComponentParameter(47, "Mask", "(000) 000-0000");
            content.AddComponentParameter(48, "Value", ShoppingCartState.ShoppingCart.CustomerInfo.Phone);
            content.AddComponentParameter(49, "ValueChanged", EventCallback.Factory.Create<string>(this, value =>
            {
                ShoppingCartState.ShoppingCart.CustomerInfo.Phone = value;
            }));
            content.CloseComponent();

            content.CloseElement();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Two radio rows whose container click sets the cart's payment method, with checked state read
    /// back from the cart. The gift card panel renders only for GiftCard. hasGiftCardBalance is
    /// true once a lookup returned a positive balance and the cart total is positive. In that case
    /// the number box is disabled, Remove replaces Check Balance and scan, and the balance line
    /// shows.
    /// </summary>
    private void BuildPaymentMethodCard(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Card>(51);
        builder.AddAttribute(52, "HeaderTemplate", (RenderFragment)(header =>
        {
            header.AddContent(53, "Payment Method");
        }));
        builder.AddAttribute(54, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenElement(55, "div");
            content.AddAttribute(56, "class", "d-flex flex-column gap-3");
            content.AddAttribute(57, ScopeAttribute);

            content.OpenElement(58, "div");
            content.AddAttribute(59, "class", "form-check");
            content.AddAttribute(60, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, (MouseEventArgs _) =>
            {
                ShoppingCartState.ShoppingCart.PaymentMethod = PaymentMethodEnum.Card;
            }));
            content.AddAttribute(61, ScopeAttribute);
            content.OpenElement(62, "input");
            content.AddAttribute(63, "checked", ShoppingCartState.ShoppingCart.PaymentMethod == PaymentMethodEnum.Card);
            content.AddAttribute(64, "value", PaymentMethodEnum.Card);
            content.AddAttribute(65, "class", "form-check-input");
            content.AddAttribute(66, "type", "radio");
            content.AddAttribute(67, "name", "payment-method");
            content.AddAttribute(68, "id", "payment-method-" + PaymentMethodEnum.Card.ToString());
            content.AddAttribute(69, ScopeAttribute);
            content.CloseElement();
            content.OpenElement(71, "label");
            content.AddAttribute(72, "class", "form-check-label");
            content.AddAttribute(73, "for", "payment-method-" + PaymentMethodEnum.Card.ToString());
            content.AddAttribute(74, ScopeAttribute);
            content.AddContent(75, "Credit Card");
            content.CloseElement();
            content.CloseElement();

            content.OpenElement(77, "div");
            content.AddAttribute(78, "class", "form-check");
            content.AddAttribute(79, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, (MouseEventArgs _) =>
            {
                ShoppingCartState.ShoppingCart.PaymentMethod = PaymentMethodEnum.GiftCard;
            }));
            content.AddAttribute(80, ScopeAttribute);
            content.OpenElement(81, "input");
            content.AddAttribute(82, "checked", ShoppingCartState.ShoppingCart.PaymentMethod == PaymentMethodEnum.GiftCard);
            content.AddAttribute(83, "value", PaymentMethodEnum.GiftCard);
            content.AddAttribute(84, "class", "form-check-input");
            content.AddAttribute(85, "type", "radio");
            content.AddAttribute(86, "name", "payment-method");
            content.AddAttribute(87, "id", "payment-method-" + PaymentMethodEnum.GiftCard.ToString());
            content.AddAttribute(88, ScopeAttribute);
            content.CloseElement();
            content.OpenElement(90, "label");
            content.AddAttribute(91, "class", "form-check-label");
            content.AddAttribute(92, "for", "payment-method-" + PaymentMethodEnum.GiftCard.ToString());
            content.AddAttribute(93, ScopeAttribute);
            content.AddContent(94, "Gift Card");
            content.CloseElement();
            content.CloseElement();

            content.CloseElement();

            // For Card, rendering stops here, so no gift card panel is shown.
            if (ShoppingCartState.ShoppingCart.PaymentMethod != PaymentMethodEnum.GiftCard)
            {
                return;
            }

            bool hasGiftCardBalance = _giftCardWallet != null
                                      && _giftCardWallet.Balance > decimal.Zero
                                      && ShoppingCartState.ShoppingCart.GetTotal() > decimal.Zero;

            content.OpenElement(95, "div");
            content.AddAttribute(96, "class", "input-group gap-1 mt-2");
            content.AddAttribute(97, ScopeAttribute);

            content.OpenElement(98, "input");
            content.AddAttribute(99, "required");
            content.AddAttribute(100, "type", "number");
            // Also disabled while a lookup runs, so the number cannot change during the call.
            content.AddAttribute(101, "disabled", hasGiftCardBalance || _loadingApplyGiftCard);
            content.AddAttribute(102, "class", "form-control");
            content.AddAttribute(103, "placeholder", "Please enter gift card number");
            content.AddAttribute(104, "aria-label", "Please enter gift card number");
            content.AddAttribute(105, "value", BindConverter.FormatValue(ShoppingCartState.ShoppingCart.GiftCardNumber, CultureInfo.InvariantCulture));
            content.AddAttribute(106, "onchange", EventCallback.Factory.CreateBinder(
                this,
                value => ShoppingCartState.ShoppingCart.GiftCardNumber = value,
                ShoppingCartState.ShoppingCart.GiftCardNumber,
                CultureInfo.InvariantCulture));
            content.SetUpdatesAttributeName("value");
            content.AddAttribute(107, ScopeAttribute);
            content.CloseElement();

            if (hasGiftCardBalance && !string.IsNullOrEmpty(ShoppingCartState.ShoppingCart.GiftCardNumber))
            {
                content.OpenElement(108, "button");
                // Remove clears the number and the wallet, which reopens the box for another card
                // while the method stays GiftCard.
                content.AddAttribute(109, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
                {
                    ShoppingCartState.ShoppingCart.GiftCardNumber = string.Empty;
                    _giftCardWallet = new();
                }));
                content.AddAttribute(110, "class", "btn btn-large btn-danger");
                content.AddAttribute(111, "type", "button");
                content.AddAttribute(112, ScopeAttribute);
                content.AddContent(113, "Remove");
                content.CloseElement();
            }
            else
            {
                content.OpenElement(114, "button");
                // Check Balance runs ApplyGiftCard with the number currently in the cart.
                content.AddAttribute(115, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ApplyGiftCard));
                content.AddAttribute(116, "class", "btn btn-primary");
                content.AddAttribute(117, "type", "button");
                content.AddAttribute(118, ScopeAttribute);
                if (_loadingApplyGiftCard)
                {
                    content.AddMarkupContent(119, "<span class=\"spinner-border spinner-border-sm\" role=\"status\" aria-hidden=\"true\" b-pg0r4gbyr1></span>");
                }
                content.AddContent(120, " Check Balance");
                content.CloseElement();

                content.OpenElement(122, "button");
                content.AddAttribute(123, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ScannerGiftCard));
                content.AddAttribute(124, "class", "btn btn-primary btn-scanner");
                content.AddAttribute(125, "type", "button");
                content.AddAttribute(126, ScopeAttribute);
                content.AddMarkupContent(127, "<img src=\"img/qr-code.png\" alt b-pg0r4gbyr1>");
                content.CloseElement();
            }

            content.CloseElement();

            if (hasGiftCardBalance)
            {
                content.OpenElement(128, "div");
                content.AddAttribute(129, "class", "text-danger text-balance fw-bold");
                content.AddAttribute(130, ScopeAttribute);
                content.AddContent(131, "Balance: ");
                content.AddContent(132, _giftCardWallet!.Balance.ToCurrency());
                content.CloseElement();
            }
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Lists cart items and puts a bottom border on each item but the last. With 3 items, indexes 1
    /// and 2 are below the count and get the border, and index 3 does not. An empty cart shows the
    /// empty-cart component instead.
    /// </summary>
    private void BuildItemsCard(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Card>(134);
        builder.AddAttribute(135, "HeaderTemplate", (RenderFragment)(header =>
        {
            header.AddContent(136, "Items");
        }));
        builder.AddAttribute(137, "ChildContent", (RenderFragment)(content =>
        {
            if (ShoppingCartState.ShoppingCart.Items.Any())
            {
                int index = 1;
                content.OpenElement(138, "div");
                content.AddAttribute(139, "class", "order-items-container");
                content.AddAttribute(140, ScopeAttribute);
                foreach (ShoppingCartItemModel item in ShoppingCartState.ShoppingCart.Items)
                {
                    content.OpenComponent<ShoppingCartItem>(141);
                    content.AddComponentParameter(142, "Class", index < ShoppingCartState.ShoppingCart.Items.Count ? "border-bottom" : string.Empty);
                    content.AddComponentParameter(143, "Item", item);
                    content.CloseComponent();
                    index++;
                }
                content.CloseElement();
            }
            else
            {
                content.OpenComponent<CartEmpty>(144);
                content.CloseComponent();
            }
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Shows rows for subtotal, tax, discount, one row per additional fee, and the total, all read
    /// from the cart at render time.
    /// </summary>
    private void BuildAmountCard(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Card>(146);
        builder.AddAttribute(147, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenElement(148, "div");
            content.AddAttribute(149, "class", "amount-container");
            content.AddAttribute(150, ScopeAttribute);

            content.OpenComponent<AmountItem>(151);
            content.AddComponentParameter(152, "Class", "border-bottom");
            content.AddAttribute(153, "LabelTemplate", (RenderFragment)(label => label.AddContent(154, "Sub Total")));
            content.AddAttribute(155, "PriceTemplate", (RenderFragment)(price => price.AddContent(156, ShoppingCartState.ShoppingCart.GetSubTotal().ToCurrency())));
            content.CloseComponent();

            content.OpenComponent<AmountItem>(158);
            content.AddComponentParameter(159, "Class", "border-bottom");
            content.AddAttribute(160, "LabelTemplate", (RenderFragment)(label => label.AddContent(161, "Sales Tax")));
            content.AddAttribute(162, "PriceTemplate", (RenderFragment)(price => price.AddContent(163, ShoppingCartState.ShoppingCart.GetTotalTax().ToCurrency())));
            content.CloseComponent();

            content.OpenComponent<AmountItem>(165);
            content.AddComponentParameter(166, "Class", "border-bottom");
            content.AddAttribute(167, "LabelTemplate", (RenderFragment)(label => label.AddContent(168, "Discount")));
            content.AddAttribute(169, "PriceTemplate", (RenderFragment)(price =>
            {
                // The minus sign appears only for a positive discount, so a zero discount shows
                // without a sign.
                price.AddContent(170, ShoppingCartState.ShoppingCart.Discount > decimal.Zero ? "-" : "");
                price.AddContent(171, ShoppingCartState.ShoppingCart.Discount.ToCurrency());
            }));
            content.CloseComponent();

            // Each fee row's lambdas capture that pass's fee, since foreach declares a new
            // variable per iteration.
            foreach (ShoppingCartAdditionalFeeModel fee in ShoppingCartState.ShoppingCart.AdditionalFees)
            {
                content.OpenComponent<AmountItem>(172);
                content.AddComponentParameter(173, "Class", "border-bottom");
                content.AddAttribute(174, "LabelTemplate", (RenderFragment)(label => label.AddContent(175, fee.Name)));
                content.AddAttribute(176, "PriceTemplate", (RenderFragment)(price => price.AddContent(177, fee.Amount.ToCurrency())));
                content.CloseComponent();
            }

            content.OpenComponent<AmountItem>(178);
            content.AddComponentParameter(179, "Class", "large");
            content.AddAttribute(180, "LabelTemplate", (RenderFragment)(label => label.AddContent(181, "Total")));
            content.AddAttribute(182, "PriceTemplate", (RenderFragment)(price =>
            {
                price.OpenElement(183, "span");
                price.AddAttribute(184, "class", "text-primary");
                price.AddAttribute(185, ScopeAttribute);
                price.AddContent(186, ShoppingCartState.ShoppingCart.GetTotal().ToCurrency());
                price.CloseElement();
            }));
            content.CloseComponent();

            content.CloseElement();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Email receipt modal. OK runs ConfirmPayment for Card and GiftCardPayment for any other
    /// method, and closing hides the modal and clears the email. The email is format checked only
    /// inside those payment methods.
    /// </summary>
    private void BuildRecipientModal(RenderTreeBuilder builder)
    {
        builder.OpenComponent<WelteVel.Shared.Modal.Modal>(198);
        builder.AddComponentParameter(199, "Size", WelteVel.Shared.Modal.Modal.ModalSize.Large);
        builder.AddComponentParameter(200, "Title", "Email receipt?");
        builder.AddComponentParameter(201, "Visible", _recipientModal);
        builder.AddComponentParameter(202, "OnOk", EventCallback.Factory.Create(this, (Func<Task>)(() =>
            ShoppingCartState.ShoppingCart.PaymentMethod == PaymentMethodEnum.Card ? ConfirmPayment() : GiftCardPayment())));
        builder.AddComponentParameter(203, "OnClose", EventCallback.Factory.Create(this, () =>
        {
            _recipientModal = false;
            ShoppingCartState.ShoppingCart.CustomerInfo.Email = string.Empty;
        }));
        builder.AddAttribute(204, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenElement(205, "div");
            content.AddAttribute(206, "class", "print-email-container");
            content.AddAttribute(207, ScopeAttribute);
            content.OpenElement(208, "div");
            content.AddAttribute(209, "class", "form-group mb-3");
            content.AddAttribute(210, ScopeAttribute);
            content.OpenElement(211, "input");
            content.AddAttribute(212, "type", "email");
            content.AddAttribute(213, "class", "form-control");
            content.AddAttribute(214, "placeholder", "Enter your email (optional)");
            content.AddAttribute(215, "aria-label", "Email");
            content.AddAttribute(216, "value", BindConverter.FormatValue(ShoppingCartState.ShoppingCart.CustomerInfo.Email));
            // Same commit-time binding as the name input; the value reaches the cart before OK is
            // pressed.
            content.AddAttribute(217, "onchange", EventCallback.Factory.CreateBinder(
                this,
                value => ShoppingCartState.ShoppingCart.CustomerInfo.Email = value,
                ShoppingCartState.ShoppingCart.CustomerInfo.Email));
            content.SetUpdatesAttributeName("value");
            content.AddAttribute(218, ScopeAttribute);
            content.CloseElement();
            content.CloseElement();
            content.CloseElement();

            content.AddMarkupContent(220, "<div class=\"text-danger text-notice\" b-pg0r4gbyr1>\n                    Notice:\u00A0All food orders are prepaid prior to pick-up and the payment is a subject of non-refundable once the order is confirmed.\n                </div>");
        }));
        builder.CloseComponent();
    }
}
