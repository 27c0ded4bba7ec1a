/*
 * Caches the current branch's restaurant menu on the device. Fetch reads the branch's online order
 * settings, then loads categories and modifier groups for that menu at the same time. Category
 * images and each product's first image are saved into an app-data folder, and the image fields
 * are rewritten to those local paths. The rows are stored in ProductDatabase with nested lists
 * serialized as JSON, and image files that are no longer referenced are deleted. Get and
 * GetModifierGroups read the stored rows back into DTOs; Get passes each stored image path through
 * ImageUrlHelper.ToBase64Image.
 */
using System.Text.Json;
using Pelvevo.TenantApp.SaleOrder.Dtos;
using Pelvevo.TenantApp.SaleOrder.SharedModel;
using MelbeLor.Shared.Helpers;
using WelteVel.Data;
using WelteVel.Helpers;
using WelteVel.Shared.Modal;
using WelteVel.States.Global;

namespace WelteVel.Services;

public class MenuStorageService
{
    private readonly ProductDatabase _productDatabase;
    private readonly GlobalState _globalState;
    private readonly ISaleOrderApi _saleOrderApi;
    private readonly string _localPath;
    private readonly NotificationModalService _notificationModalService;
    /// <summary>
    /// GetOrCreateDirectory and ClearImages both combine this name with AppDataDirectory, so
    /// downloads and cleanup work on the same folder.
    /// </summary>
    private readonly string _folderName = "product_images";
    
    public MenuStorageService(ProductDatabase productDatabase, GlobalState globalState, ISaleOrderApi saleOrderApi, NotificationModalService notificationModalService)
    {
        _productDatabase = productDatabase;
        _globalState = globalState;
        _saleOrderApi = saleOrderApi;
        _notificationModalService = notificationModalService;
        // The folder is created at construction, so FetchCategories can write files into it
        // without checking first.
        _localPath = GetOrCreateDirectory();
    }

    public async Task Fetch()
    {
        try
        {
            // CurrentBranch must be set before Fetch is called; the returned settings supply the
            // RestaurantMenuId used by both fetches.
            var setting = await _saleOrderApi.GetOnlineOrderSettings(_globalState.CurrentBranch.Id);
            // Both loads run concurrently; one failing does not stop the other, and awaiting
            // rethrows the first exception into the catch below.
            await Task.WhenAll(FetchCategories(setting), FetchModifierGroups(setting));
        }
        catch (Exception e)
        {
            // Only the message is shown and Fetch completes normally, so callers cannot tell from
            // the returned task that it failed.
            _notificationModalService.ShowError(e.Message);
        }
    }

    private async Task FetchModifierGroups(OrderPickupSettingModel setting)
    {
        // Modifiers are stored as a JSON string, which GetModifierGroups reads back through
        // GetModifiers.
        var modifierGroupList = await _saleOrderApi.GetModifierGroupList(setting.RestaurantMenuId);
        await Task.WhenAll(new List<Task>()
        {
            _productDatabase.AddModifierGroupList(modifierGroupList.Select(m => new ModifierGroupSqlLiteModel()
            {
                Id = m.Id,
                Name = m.Name,
                RestaurantMenuId = m.RestaurantMenuId,
                SelectType = m.SelectType,
                IsRequired = m.IsRequired,
                Modifiers = JsonSerializerHelper.Serialize(m.Modifiers)
            })),
        });
    }
    private async Task FetchCategories(OrderPickupSettingModel setting)
    {
        var categories = await _saleOrderApi.GetProductCategoryList(setting.RestaurantMenuId);
        var tasks = new List<Task>();
        foreach (var category in categories)
        {
            if (!string.IsNullOrEmpty(category.Avatar))
            {
                // Backslashes become forward slashes so the last URL segment is taken as the file
                // name; for example, a URL ending in "/menu/a.png" gives "a.png", and category 5
                // saves to "product_cate_5a.png".
                var imageUrl = ImageUrlHelper.ToCdnUrl(category.Avatar).Replace('\\', '/');
                var fileName = Path.GetFileName(imageUrl);
                var path = Path.Combine(_localPath, $"product_cate_{category.Id}{fileName}");
                // The download is started but not awaited here. Avatar is switched to the local
                // path before the database rows are built below, so the row stores the local path.
                tasks.Add(SaveImageToAppDataDirectory(imageUrl, path));
                category.Avatar = path;
            }

            foreach (var product in category.Products)
            {
                // Only the first image is downloaded; the list is replaced with that single local
                // path, so other images are dropped from the stored product JSON.
                if (product.Images.Any())
                {
                    var image = product.Images.First();
                    var imageUrl = ImageUrlHelper.ToCdnUrl(image).Replace('\\', '/');
                    var fileName = Path.GetFileName(imageUrl);
                    var path = Path.Combine(_localPath, $"product_detail_{product.Id}{fileName}");
                    tasks.Add(SaveImageToAppDataDirectory(imageUrl, path));
                    product.Images = [path];
                }
            }
        }

        // The database write joins the same task list, so it runs alongside the image downloads.
        tasks.Add(_productDatabase.AddList(categories.Select(m => new ProductCategorySqlLiteModel
        {
            Id = m.Id,
            Name = m.Name,
            Description = m.Description,
            Avatar = m.Avatar,
            Sort = m.Sort,
            ProductCategoryModifierGroups = JsonSerializerHelper.Serialize(m.ProductCategoryModifierGroups),
            Products = JsonSerializerHelper.Serialize(m.Products),
            Active = m.Active,
            SoldOut = m.SoldOut,
            ComingSoon = m.ComingSoon,
            RestaurantMenuId = m.RestaurantMenuId,
            TaxCategoryId = m.TaxCategoryId
        })));

        // If any download or the write fails, the exception reaches Fetch and ClearImages is
        // skipped, so older files remain.
        await Task.WhenAll(tasks);
        // The keep list holds every local path now stored. Any file in the folder whose full path
        // is not in that list is deleted.
        await ClearImages(categories.Select(m => m.Avatar).Concat(categories.SelectMany(m => m.Products).SelectMany(p => p.Images)).ToList());
    }
    public async Task<List<ProductCategoryDto>> Get()
    {
        var categories = await _productDatabase.GetList();

        var result = new List<ProductCategoryDto>();

        foreach (var m in categories)
        {
            var category = new ProductCategoryDto
            {
                Id = m.Id,
                Name = m.Name,
                Description = m.Description,
                Avatar = m.Avatar,
                Sort = m.Sort,
                ProductCategoryModifierGroups = m.GetProductCategoryModifierGroups,
                Products = m.GetProducts,
                Active = m.Active,
                SoldOut = m.SoldOut,
                ComingSoon = m.ComingSoon,
                RestaurantMenuId = m.RestaurantMenuId,
                TaxCategoryId = m.TaxCategoryId
            };
            
            // The stored Avatar is a local file path, which is passed through ToBase64Image before
            // the DTO is returned.
            category.Avatar = await ImageUrlHelper.ToBase64Image(m.Avatar);

            // Only the first image is converted, which matches the single path that
            // FetchCategories stored.
            foreach (var product in category.Products)
            {
                if (product.Images.Any())
                {
                    var image = await ImageUrlHelper.ToBase64Image(product.Images.First());
                    product.Images = [image];
                }
            }
            result.Add(category);
        }
        return result;
    }
    
    public async Task<List<ModifierGroupDto>> GetModifierGroups()
    {
        var modifierGroups = await _productDatabase.GetModifierGroupList();

        var result = new List<ModifierGroupDto>();

        foreach (var m in modifierGroups)
        {
            result.Add(new ModifierGroupDto()
            {
                Id = m.Id,
                Name = m.Name,
                RestaurantMenuId = m.RestaurantMenuId,
                SelectType = m.SelectType,
                IsRequired = m.IsRequired,
                Modifiers = m.GetModifiers
            });
        }
        return result;
    }

    /// <summary>
    /// This work runs synchronously; the returned task is already complete.
    /// </summary>
    private Task ClearImages(List<string> keepPaths)
    {
        var directoryPath = Path.Combine(FileSystem.Current.AppDataDirectory, _folderName);
        if (Directory.Exists(directoryPath))
        {
            foreach (var file in Directory.GetFiles(directoryPath).Except(keepPaths))
            {
                File.Delete(file);
            }
        }
        return Task.CompletedTask;
    }

    /// <summary>
    /// The whole image is held in memory and then written, replacing any existing file at that
    /// path.
    /// </summary>
    private async Task SaveImageToAppDataDirectory(string url, string path)
    {
        var imageBytes = await DownloadImageHelper.GetByteArrayImage(url);
        await File.WriteAllBytesAsync(path, imageBytes);
    }

    private string GetOrCreateDirectory()
    {
        var directoryPath = Path.Combine(FileSystem.Current.AppDataDirectory, _folderName);
        if (!Directory.Exists(directoryPath))
        {
            Directory.CreateDirectory(directoryPath);
        }

        return directoryPath;
    }
}
