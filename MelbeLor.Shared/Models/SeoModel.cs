/*
 * SEO metadata stored as JSON in ISeoEntity.SeoFields by SeoEntityExtension.
 */
namespace MelbeLor.Shared.Models;

public class SeoModel
{
    public string MetaTitle { get; set; }
    public string MetaDescription { get; set; }
    public string MetaKeyword { get; set; }
    public string Schema { get; set; }
}
