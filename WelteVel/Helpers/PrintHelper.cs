/*
 * Builds customer receipts and kitchen tickets as lists of text lines prefixed with PrintCode
 * control sequences, and sends them over raw TCP to network printers. GetListTaskKitchenPrinter
 * and GetListTaskCustomerPrinter first map each order item to printer IPs from a
 * PrinterSettingModel, then start one print task per printer that received items. OrderPrinter
 * lays out the kitchen ticket and CustomerOrderPrinter the receipt; both pass their lines to
 * ResolvedPrinter, which retries PrintAsync and throws if every attempt fails.
 */
using GposPrintControlCode;
using Pelvevo.TenantApp.SaleOrder.Dtos;
using Pelvevo.TenantApp.SaleOrder.Enums;
using Pelvevo.TenantApp.SaleOrder.SharedModel;
using MelbeLor.Shared.Helpers;
using System.Net.Sockets;
using System.Net;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Volo.Abp;

namespace WelteVel.Helpers;

public static class PrintHelper
{
    /// <summary>
    /// Sends all lines in one send as UTF-8 bytes, each followed by a line feed byte (10). Returns
    /// an empty string on success and a message prefixed with the IP on failure, so callers test
    /// success with string.IsNullOrEmpty instead of catching exceptions.
    /// </summary>
    public static async Task<string> PrintAsync(string ipAddress, int port, List<string> printLines)
    {
        var returnMessage = string.Empty;
        using var pSocket = new Socket(SocketType.Stream, ProtocolType.IP)
        {
            SendTimeout = 5000,
            ReceiveTimeout = 5000
        };
        using var timeout = new CancellationTokenSource(5000); // the timeouts above hold only for synchronous calls

        var outputList = new List<byte>();
        foreach (var line in printLines)
        {
            outputList.AddRange(Encoding.UTF8.GetBytes(line));
            outputList.Add(10);
        }
        try
        {
            // Connect and send share the single token, so its 5 seconds cover both steps together,
            // not each one. A malformed IP makes IPAddress.Parse throw, and an expired token
            // throws a cancellation exception; both are caught below.
            await pSocket.ConnectAsync(IPAddress.Parse(ipAddress), port, timeout.Token);
            if (pSocket.Connected)
            {
                await pSocket.SendAsync(outputList.ToArray(), SocketFlags.None, timeout.Token);
                pSocket.Close();
            }
            else
            {
                returnMessage = $"[{ipAddress}: Can not connect to the printer";
            }
        }
        catch (Exception e)
        {
            // Every exception, including parse errors, refused connections and timeouts, becomes
            // the returned message instead of propagating.
            returnMessage = $"[{ipAddress}]: {e.Message}";
        }

        return returnMessage;
    }

    /// <summary>
    /// Kitchen ticket for the given items: branch name and KIOSK or ONLINE banner, customer line,
    /// optional pick-up time, one block per item with its modifiers, then an order-number barcode
    /// and a cut. Nothing prints when the order number or printer IP is empty.
    /// </summary>
    public static async Task OrderPrinter(OrderDto orderDto, List<OrderItemDto> items, string printerIp)
    {
        // The check lets the footer pass OrderNumber to the barcode builder with the
        // null-forgiving operator.
        if (string.IsNullOrEmpty(orderDto.OrderNumber) || string.IsNullOrEmpty(printerIp))
        {
            return;
        }

        var textLines = new List<string>
        {
            $"{PrintCode.resetPrinter}{PrintCode.centerAlign}",
            $"{PrintCode.setCharSize2}{orderDto.Branch.Name?.ToUpper()}"
        };
        // Any order type other than Kiosk, Pickup included, is labelled ONLINE.
        textLines.AddRange(new List<string>
        {
            $"{PrintCode.setCharSize1}****************",
            $"{PrintCode.setCharSize1}{(orderDto.OrderType == OrderTypeEnum.Kiosk ? "KIOSK" : "ONLINE")} ORDER",
            $"{PrintCode.setCharSize1}****************"
        });
        textLines.Add(PrintCode.leftAlign);
        // One line as FIRST LAST | phone; the last name and the phone part are left out when
        // empty, and a null first name prints as nothing.
        textLines.Add($"{PrintCode.setCharSize1}{orderDto.FirstName?.ToUpper()} {(!string.IsNullOrEmpty(orderDto.LastName) ? orderDto.LastName.ToUpper() : string.Empty)}{(!string.IsNullOrEmpty(orderDto.PhoneNumber) ? $" | {StringHelper.ToPhoneFormat(orderDto.PhoneNumber)}" : "")}");

        // Pick-up time prints only for Pickup orders that have a requested time and a branch with
        // a non-empty IANA time zone; the time is converted to that zone before formatting.
        if (orderDto.OrderType == OrderTypeEnum.Pickup)
        {
            if (orderDto.RequestedPickupTime.HasValue)
            {
                if (!string.IsNullOrEmpty(orderDto.Branch?.IanaTimeZone))
                {
                    textLines.Add($"{PrintCode.setCharSize1}Pick-up time: {DateTimeHelper.ToCurrentTimeZone(orderDto.RequestedPickupTime.Value, orderDto.Branch.IanaTimeZone):MM/dd/yy hh:mm tt}");
                }
            }
        }

        textLines.Add($"{PrintCode.setCharSize1}--------------------------");

        foreach (var orderItem in items)
        {
            textLines.AddRange(new List<string>()
            {
                $"{PrintCode.setCharSize4}x{orderItem.Quantity} {orderItem.Product.FullName}",
            });

            // Each modifier gets its own line marked with an asterisk, using the modifier
            // product's FullName.
            if (orderItem.Modifiers.Any())
            {
                foreach (var modifier in orderItem.Modifiers)
                {
                    textLines.Add($"{PrintCode.setCharSize2}*" + modifier.Product.FullName);
                }
            }
            textLines.Add($"{PrintCode.setCharSize1}--------------------------");
        }

        // Footer: the centred GetBarCode128BString output for the order number, the print time
        // from the local clock in invariant format, five line feeds, then PrintCode.autoCut.
        textLines.AddRange(new[]
        {
            $"{PrintCode.centerAlign}",
            $"{PrintCode.setHRI2}{PrintCode.setBarCodeHeight(50)}{PrintCode.GetBarCode128BString(orderDto.OrderNumber!)}",
            $"{PrintCode.lineFeed}{PrintCode.setCharSize1}Printed: {DateTime.Now.ToString("MM/dd/yyyy hh:mm tt", DateTimeFormatInfo.InvariantInfo)}",
            $"{PrintCode.lineFeed}{PrintCode.lineFeed}{PrintCode.lineFeed}{PrintCode.lineFeed}{PrintCode.lineFeed}",
            $"{PrintCode.autoCut}"
        });

        // Awaiting here means a printer that fails all retries surfaces as a UserFriendlyException
        // from this method.
        await ResolvedPrinter(printerIp, textLines);
    }

    /// <summary>
    /// Customer receipt for the given items: barcode and branch header, optional address, customer
    /// name, phone and pick-up time, priced item lines, order totals and one block per payment.
    /// Same early return as OrderPrinter.
    /// </summary>
    public static async Task CustomerOrderPrinter(OrderDto orderDto, List<OrderItemDto> items, string printerIp)
    {
        if (string.IsNullOrEmpty(orderDto.OrderNumber) || string.IsNullOrEmpty(printerIp))
        {
            return;
        }

        var textLines = new List<string>
        {
            $"{PrintCode.resetPrinter}{PrintCode.centerAlign}",
            $"{PrintCode.setHRI2}{PrintCode.setBarCodeHeight(50)}{PrintCode.GetBarCode128BString(orderDto.OrderNumber!)}",
            $"{PrintCode.lineFeed}{PrintCode.setCharSize2}{orderDto.Branch.Name?.ToUpper()}",
        };

        // The address block appears only when Address is set; any missing part inside it prints as
        // blank text.
        if (orderDto.Branch.Address != null)
        {
            textLines.AddRange(new List<string>
            {
                $"{PrintCode.setCharSize1}{orderDto.Branch.Address?.Street?.ToUpper()}",
                $"{PrintCode.setCharSize1}{orderDto.Branch.Address?.ProvinceName?.ToUpper()}, {orderDto.Branch.Address?.StateCode?.ToUpper()} {orderDto.Branch.Address?.PostalCode}"
            });
        }

        textLines.Add(!string.IsNullOrEmpty(orderDto.LastName) ? $"{PrintCode.setCharSize1}{orderDto.FirstName?.ToUpper()} {orderDto.LastName?.ToUpper()}" : $"{PrintCode.setCharSize1}{orderDto.FirstName?.ToUpper()}");

        if (!string.IsNullOrEmpty(orderDto.PhoneNumber))
        {
            textLines.Add($"{PrintCode.setCharSize1}{StringHelper.ToPhoneFormat(orderDto.PhoneNumber)}");
        }

        if (orderDto.OrderType == OrderTypeEnum.Pickup)
        {
            if (orderDto.RequestedPickupTime.HasValue)
            {
                if (!string.IsNullOrEmpty(orderDto.Branch?.IanaTimeZone))
                {
                    textLines.Add($"{PrintCode.setCharSize1}Pick-up time: {DateTimeHelper.ToCurrentTimeZone(orderDto.RequestedPickupTime.Value, orderDto.Branch.IanaTimeZone):MM/dd/yy hh:mm tt}");
                }
            }
        }

        // The Details heading and the double-strike bracket are written only when there are items;
        // the totals below print either way.
        if (items.Any())
        {
            textLines.Add($"{PrintCode.lineFeed}{PrintCode.leftAlign}{PrintCode.setCharSize2}Details:");
            textLines.Add(PrintCode.doubleStrikeModeOn);

            foreach (var orderItem in items)
            {
                textLines.Add($"{PrintCode.setCharSize1}{orderItem.Quantity} x {orderItem.Product?.FullName}");

                if (orderItem.Modifiers.Any())
                {
                    foreach (var modifier in orderItem.Modifiers)
                    {
                        // Unlike the kitchen ticket, modifiers show Product.Name rather than
                        // FullName, indented under the item.
                        textLines.Add($"{PrintCode.setCharSize1}   *" + modifier.Product.Name);
                    }
                }

                // Line price is (item price + sum of each modifier's price × its quantity) × item
                // quantity, so modifier quantities count per unit. Example: price 10 with
                // modifiers 1.50×2 and 0.50×1 at quantity 2 gives (10 + 3 + 0.5) × 2 = 27.
                textLines.Add($"{PrintCode.rightAlign}{StringHelper.ToCurrency((orderItem.Price + orderItem.Modifiers.Sum(mod => mod.Price * mod.Quantity)) * orderItem.Quantity)}");
                textLines.Add($"{PrintCode.leftAlign}------------------------------");
            }

            textLines.Add(PrintCode.doubleStrikeModeOff);

        }

        // Totals come from the order fields, not from the printed lines, so they cover the whole
        // order even when this receipt holds only the items routed to one printer.
        textLines.Add($"{PrintCode.lineFeed}{PrintCode.rightAlign}{PrintCode.setCharSize1}Subtotal: {StringHelper.ToCurrency(orderDto.SubTotal)}");
        textLines.Add($"{PrintCode.setCharSize1}Tax: {StringHelper.ToCurrency(orderDto.Taxes)}");
        
        // Discount, tip and payment fee lines appear only when positive; the discount is shown
        // with a leading minus.
        if (orderDto.DiscountAmount > 0)
        {
            textLines.Add($"{PrintCode.setCharSize1}Discount: -{StringHelper.ToCurrency(orderDto.DiscountAmount)}");
        }

        if(orderDto.TipAmount > 0)
        {
            textLines.Add($"{PrintCode.setCharSize1}Tips: {StringHelper.ToCurrency(orderDto.TipAmount)}");
        }

        if (orderDto.PaymentFee > 0)
        {
            textLines.Add($"{PrintCode.setCharSize1}Payment fee: {StringHelper.ToCurrency(orderDto.PaymentFee)}");
        }

        textLines.Add($"{PrintCode.setCharSize1}Total amount: {StringHelper.ToCurrency(orderDto.TotalAmount)}");

        // Only gift card, kiosk wallet and NmiPayment wallet payments add detail lines; every
        // payment then gets its paid amount and a separator.
        if (orderDto.OrderPayments.Any())
        {
            textLines.Add($"{PrintCode.lineFeed}{PrintCode.leftAlign}");
            foreach (var payment in orderDto.OrderPayments)
            {
                if (payment.PaymentMethod == PaymentMethodEnum.GiftCard)
                {
                    textLines.Add($"{PrintCode.setCharSize1}Gift card: {payment.ReferenceId}");
                }
                else if (payment.PaymentMethod == PaymentMethodEnum.Wallet && payment.PaymentGatewayCode == "Kiosk")
                {
                    // For kiosk wallet payments the card details come from the JSON in
                    // ExtensionFields; Ref # repeats the order number.
                    var paymentModel = JsonSerializerHelper.Deserialize<GPosTransactionPaymentModel>(payment.ExtensionFields);
                    textLines.AddRange(new List<string>
                    {
                        $"{PrintCode.setCharSize1}Transaction #: {paymentModel.TransNo}",
                        $"{PrintCode.setCharSize1}Ref #: {orderDto.OrderNumber}",
                        $"{PrintCode.setCharSize1}Authorization code: {paymentModel.AuthCode}",
                        $"{PrintCode.setCharSize1}Card Number: {paymentModel.Last4Digits}",
                        $"{PrintCode.setCharSize1}Card type: {paymentModel.CardType}"
                    });
                }
                else if(payment.PaymentMethod == PaymentMethodEnum.Wallet && payment.PaymentGatewayCode == "NmiPayment")
                {
                    textLines.AddRange(new List<string>
                    {
                        $"{PrintCode.setCharSize1}Payment gateway: NMI Payment",
                        $"{PrintCode.setCharSize1}Payment method: Credit Card",
                    });
                }

                // Paid amount sums the payment's amount, tip and fee, e.g. 20 + 3 + 0.50 = 23.50
                // before currency formatting.
                textLines.Add("Paid amount: " + PrintCode.setCharSize2 + StringHelper.ToCurrency(payment.Amount + payment.TipAmount + payment.FeeAmount));
                textLines.Add(PrintCode.setCharSize1 + "------------------------------");
            }
        }

        // Same footer as the kitchen ticket minus the barcode, which this receipt prints at the
        // top.
        textLines.AddRange(new[]
        {
            $"{PrintCode.lineFeed}{PrintCode.centerAlign}{PrintCode.setCharSize1}Printed: {DateTime.Now.ToString("MM/dd/yyyy hh:mm tt", DateTimeFormatInfo.InvariantInfo)}",
            $"{PrintCode.lineFeed}{PrintCode.lineFeed}{PrintCode.lineFeed}{PrintCode.lineFeed}{PrintCode.lineFeed}",
            $"{PrintCode.autoCut}"
        });

        await ResolvedPrinter(printerIp, textLines);
    }

    /// <summary>
    /// Starts one CustomerOrderPrinter per printer that received at least one item. The returned
    /// tasks are already running, and their exceptions, such as a printer that failed every retry,
    /// appear only when the caller awaits them.
    /// </summary>
    public static async Task<List<Task>> GetListTaskCustomerPrinter(OrderDto orderDto, PrinterSettingModel printerSetting)
    {
        var printerTasks = new List<Task>();
        var printers = await GetCustomerPrinters(orderDto, printerSetting);

        foreach (var printer in printers)
        {
            if (printer.Value.Any())
            {
                // Distinct drops an item id added twice when an IP repeats in a routing list; each
                // id is then mapped back to its order item, keeping the order's item sequence.
                printerTasks.Add(CustomerOrderPrinter(orderDto, printer.Value.Distinct().Select(id => orderDto.OrderItems.First(oi => oi.Id == id)).ToList(), printer.Key));
            }
        }

        return printerTasks;
    }

    /// <summary>
    /// Kitchen counterpart of GetListTaskCustomerPrinter, using kitchen routing and OrderPrinter.
    /// </summary>
    public static async Task<List<Task>> GetListTaskKitchenPrinter(OrderDto orderDto, PrinterSettingModel printerSetting)
    {
        var printerTasks = new List<Task>();
        var printers = await GetKitchenPrinters(orderDto, printerSetting);

        foreach (var printer in printers)
        {
            if (printer.Value.Any())
            {
                printerTasks.Add(OrderPrinter(orderDto, printer.Value.Distinct().Select(id => orderDto.OrderItems.First(oi => oi.Id == id)).ToList(), printer.Key));
            }
        }

        return printerTasks;
    }

    /// <summary>
    /// Builds a map from printer IP to order item ids for kitchen tickets; the work is synchronous
    /// and the returned task is already complete.
    /// </summary>
    private static Task<Dictionary<string, List<Guid>>> GetKitchenPrinters(OrderDto order, PrinterSettingModel printerSetting)
    {
        var printers = new Dictionary<string, List<Guid>>();

        // Every printer from GetAllPrinter gets an entry, even one that receives no items; callers
        // skip entries whose list stays empty.
        var allPrinter = printerSetting.GetAllPrinter();

        foreach (var printer in allPrinter)
        {
            if (!printers.ContainsKey(printer))
            {
                printers.Add(printer, new List<Guid>());
            }
        }


        foreach (var orderItem in order.OrderItems)
        {
            List<string> printerIps;
            // Routing priority per item: a non-empty product list, else a non-empty list for the
            // product's MainCategoryId, else the default list; an empty list counts as missing.
            // Example: no product entry and a category list [P1, P2] sends the item to P1 and P2
            // only.
            if (printerSetting.ProductKitchenPrinterIps.ContainsKey(orderItem.Product.Id) && printerSetting.ProductKitchenPrinterIps[orderItem.Product.Id].Any())
            {
                printerIps = printerSetting.ProductKitchenPrinterIps[orderItem.Product.Id].ToList();
            }
            else
            {
                if (orderItem.Product.MainCategoryId.HasValue)
                {
                    if (printerSetting.CategoryKitchenPrinterIps.ContainsKey(orderItem.Product.MainCategoryId.Value) && printerSetting.CategoryKitchenPrinterIps[orderItem.Product.MainCategoryId.Value].Any())
                    {
                        printerIps = printerSetting.CategoryKitchenPrinterIps[orderItem.Product.MainCategoryId.Value].ToList();
                    }
                    else
                    {
                        printerIps = printerSetting.DefaultKitchenPrinterIps.ToList();
                    }
                }
                else
                {
                    printerIps = printerSetting.DefaultKitchenPrinterIps.ToList();
                }
            }

            foreach (var printerIp in printerIps)
            {
                // Every IP reached here must be one that GetAllPrinter returned, or the indexer
                // throws KeyNotFoundException; an item whose chosen list is empty is printed
                // nowhere.
                printers[printerIp].Add(orderItem.Id);
            }
        }

        return Task.FromResult(printers);
    }

    /// <summary>
    /// Same routing as GetKitchenPrinters, but it reads the customer printer lists.
    /// </summary>
    private static Task<Dictionary<string, List<Guid>>> GetCustomerPrinters(OrderDto order, PrinterSettingModel printerSetting)
    {
        var printers = new Dictionary<string, List<Guid>>();

        var allPrinter = printerSetting.GetAllPrinter();

        foreach (var printer in allPrinter)
        {
            if (!printers.ContainsKey(printer))
            {
                printers.Add(printer, new List<Guid>());
            }
        }


        foreach (var orderItem in order.OrderItems)
        {
            List<string> printerIps;
            if (printerSetting.ProductCustomerPrinterIps.ContainsKey(orderItem.Product.Id) && printerSetting.ProductCustomerPrinterIps[orderItem.Product.Id].Any())
            {
                printerIps = printerSetting.ProductCustomerPrinterIps[orderItem.Product.Id].ToList();
            }
            else
            {
                if (orderItem.Product.MainCategoryId.HasValue)
                {
                    if (printerSetting.CategoryCustomerPrinterIps.ContainsKey(orderItem.Product.MainCategoryId.Value) && printerSetting.CategoryCustomerPrinterIps[orderItem.Product.MainCategoryId.Value].Any())
                    {
                        printerIps = printerSetting.CategoryCustomerPrinterIps[orderItem.Product.MainCategoryId.Value].ToList();
                    }
                    else
                    {
                        printerIps = printerSetting.DefaultCustomerPrinterIps.ToList();
                    }
                }
                else
                {
                    printerIps = printerSetting.DefaultCustomerPrinterIps.ToList();
                }
            }

            foreach (var printerIp in printerIps)
            {
                printers[printerIp].Add(orderItem.Id);
            }
        }

        return Task.FromResult(printers);
    }

    /// <summary>
    /// Calls PrintAsync on port 9100 up to 5 times, stopping at the first empty (success) result,
    /// with no delay between attempts. Each attempt is bounded by PrintAsync's 5-second token, so
    /// an unreachable printer can hold this method for about 25 seconds.
    /// </summary>
    private static async Task ResolvedPrinter(string printerIp, List<string> textLines)
    {
        var failedCount = 0;
        var errorMessage = string.Empty;
        while (failedCount < 5)
        {
            errorMessage = await PrintAsync(printerIp, 9100, textLines);
            if (string.IsNullOrEmpty(errorMessage))
            {
                break;
            }

            failedCount++;
        }

        if (!string.IsNullOrEmpty(errorMessage))
        {
            // Only the last attempt's message is reported, and the exception is logged at Warning
            // level.
            throw new UserFriendlyException($"Printer issue: {errorMessage}", logLevel: Microsoft.Extensions.Logging.LogLevel.Warning);
        }
    }
}
