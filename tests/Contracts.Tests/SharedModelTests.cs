/*
 * Tests for the shared sale-order models: promotion conditions, free-gift price tiers, and
 * collecting printer addresses from the printer settings. Promotion() and Request() build a
 * promotion whose four conditions, one of each type, are all met, so the failing theory can break
 * exactly one condition at a time while the rest stay met. The gift and printer tests build their
 * inputs inline and compare exact results.
 */
using Pelvevo.TenantApp.SaleOrder.Enums;
using Pelvevo.TenantApp.SaleOrder.SharedModel;
using Volo.Abp;

namespace Contracts.Tests;

public class PromotionModelTests
{
    // Every condition type, each one met by the request below.
    private static PromotionModel Promotion() => new()
    {
        Conditions =
        {
            new() { Type = PromotionConditionType.StartDate, LogicType = LogicalTermEnum.And, DateAndTime = DateTime.UtcNow.AddDays(-1) },
            new() { Type = PromotionConditionType.EndDate, LogicType = LogicalTermEnum.And, DateAndTime = DateTime.UtcNow.AddDays(1) },
            new() { Type = PromotionConditionType.BuyAtLeastXProductInListProduct, LogicType = LogicalTermEnum.And, ProductIds = [1, 2], NumberOfProduct = 3 },
            new() { Type = PromotionConditionType.SubtotalAtLeastX, LogicType = LogicalTermEnum.And, SubtotalValue = 100 },
        }
    };

    /// <summary>
    /// Subtotal 120, and products 1 and 2 add up to quantity 3; product 3 is outside the
    /// condition's list and must not count.
    /// </summary>
    private static ApplyPromotionRequestModel Request() => new()
    {
        SubTotalAmount = 120,
        Products = [new() { Id = 1, Quantity = 2 }, new() { Id = 2, Quantity = 1 }, new() { Id = 3, Quantity = 5 }]
    };

    [Fact]
    public void CheckValidCondition_AllConditionsMet_IsTrue()
    {
        Assert.True(Promotion().CheckValidCondition(Request()));
    }

    [Theory]
    [InlineData(PromotionConditionType.StartDate)]
    [InlineData(PromotionConditionType.EndDate)]
    [InlineData(PromotionConditionType.BuyAtLeastXProductInListProduct)]
    [InlineData(PromotionConditionType.SubtotalAtLeastX)]
    public void CheckValidCondition_OneConditionFails_IsFalse(PromotionConditionType failing)
    {
        var promotion = Promotion();
        // Single needs exactly one condition of the chosen type, which Promotion() provides; the
        // date set next is tomorrow for StartDate (not started yet) and yesterday for every other
        // type, which only EndDate fails on.
        var condition = promotion.Conditions.Single(m => m.Type == failing);
        // each value below matters only to its own condition type
        condition.DateAndTime = failing == PromotionConditionType.StartDate ? DateTime.UtcNow.AddDays(1) : DateTime.UtcNow.AddDays(-1);
        condition.NumberOfProduct = 4; // products 1 and 2 add up to 3
        // One above the request's subtotal of 120.
        condition.SubtotalValue = 121;

        Assert.False(promotion.CheckValidCondition(Request()));
    }

    [Fact]
    public void GetBuyAtLeastInListProductConditionModel_FoundOrThrows()
    {
        // The found condition keeps its type, logic and settings; a promotion without one throws
        // UserFriendlyException with "Condition not found" instead of returning null.
        var found = Promotion().GetBuyAtLeastInListProductConditionModel();
        Assert.Equal(PromotionConditionType.BuyAtLeastXProductInListProduct, found.Type);
        Assert.Equal(LogicalTermEnum.And, found.LogicType);
        Assert.Equal([1, 2], found.ProductIds);
        Assert.Equal(3, found.NumberOfProduct);

        var ex = Assert.Throws<UserFriendlyException>(() => new PromotionModel().GetBuyAtLeastInListProductConditionModel());
        Assert.Equal("Condition not found", ex.Message);
    }
}

public class ApplyPromotionResponseModelTests
{
    // Free tiers: 2 items up to $10, then 1 more item up to $20.
    [Theory]
    [InlineData(9, 1, 8, 1, true)]   // gift fits in the cheap tier next to one other item
    [InlineData(18, 1, 15, 2, false)] // the $20 tier has room for none after the other item
    [InlineData(5, 3, 15, 1, false)]  // other cheap items overflow the $10 tier and eat the $20 tier
    public void CheckFreeCondition(decimal otherPrice, decimal otherQuantity, decimal giftPrice, decimal giftQuantity, bool expected)
    {
        // Trace of the second row: the $18 item is over $10, so it takes the only $20 slot, and
        // each $15 gift is over $10 too, leaving it no slot.
        var response = new ApplyPromotionResponseModel
        {
            FreeConditions = [new() { Quantity = 1, MaxPrice = 20 }, new() { Quantity = 2, MaxPrice = 10 }]
        };
        var gift = new PromotionGiftModel { Id = 1, Price = giftPrice, Quantity = giftQuantity };
        var gifts = new List<PromotionGiftModel> { gift, new() { Id = 2, Price = otherPrice, Quantity = otherQuantity } };

        Assert.Equal(expected, response.CheckFreeCondition(gift, gifts));
    }
}

public class PrinterSettingModelTests
{
    [Fact]
    public void GetAllPrinter_TakesAllSixListsDistinct()
    {
        // These collection initializers add into dictionaries the model must already have created;
        // a null dictionary would throw here.
        var setting = new PrinterSettingModel
        {
            ProductKitchenPrinterIps = { [1] = ["10.0.0.1", "10.0.0.2"] },
            CategoryKitchenPrinterIps = { [5] = ["10.0.0.3"] },
            DefaultKitchenPrinterIps = ["10.0.0.4", "10.0.0.1"],
            DefaultCustomerPrinterIps = ["10.0.0.5"],
            ProductCustomerPrinterIps = { [1] = ["10.0.0.6"], [2] = ["10.0.0.5"] },
            CategoryCustomerPrinterIps = { [5] = ["10.0.0.7"] },
        };

        Assert.Equal(["10.0.0.1", "10.0.0.2", "10.0.0.3", "10.0.0.4", "10.0.0.5", "10.0.0.6", "10.0.0.7"], setting.GetAllPrinter());
    }
}
