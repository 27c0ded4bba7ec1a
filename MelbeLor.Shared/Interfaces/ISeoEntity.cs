/*
 * Entities keep SEO data as JSON in SeoFields beside a Slug, and these extensions map SeoFields to
 * and from SeoModel through JsonSerializerHelper. Reading null or empty yields a fresh SeoModel,
 * while setting null stores null rather than an empty value.
 */
using MelbeLor.Shared.Helpers;
using MelbeLor.Shared.Models;

namespace MelbeLor.Shared.Interfaces;

public interface ISeoEntity
{
    string SeoFields { get; set; }

    string Slug { get; set; }
}

public static class SeoEntityExtension
{
    public static SeoModel GetSeoFields(this ISeoEntity seo)
    {
        if (!string.IsNullOrEmpty(seo.SeoFields))
        {
            return JsonSerializerHelper.Deserialize<SeoModel>(seo.SeoFields);
        }

        return new SeoModel();
    }

    public static void SetSeoFields(this ISeoEntity seo, SeoModel seoModel)
    {
        if (seoModel == null)
        {
            seo.SeoFields = null;
            return;
        }

        seo.SeoFields = JsonSerializerHelper.Serialize(seoModel);
    }
}
