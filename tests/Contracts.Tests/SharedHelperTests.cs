/*
 * Unit tests for the shared helpers: paging arithmetic, currency and string formatting, email and
 * phone checks, IANA time-zone conversion, JSON naming, and the JSON-backed get and set extensions
 * on entities. Each test builds its input inline and compares exact strings, so any change to
 * formatting, culture or serializer options shows up here. A private Entity implements the
 * picture, SEO and theme interfaces so that their extension methods can run without a real entity.
 */
using MelbeLor.Shared.Helpers;
using MelbeLor.Shared.Interfaces;
using MelbeLor.Shared.Models;

namespace Contracts.Tests;

public class SharedHelperTests
{
    /// <summary>
    /// 21 items at 10 per page give two full pages and one page holding 1 item, so 3 pages; a page
    /// size of 0 is expected to give 0 rather than a division error.
    /// </summary>
    [Theory]
    [InlineData(21, 10, 3)]
    [InlineData(21, 0, 0)]
    public void PagedResult_TotalPageCount(int totalItemCount, int pageSize, int expected)
    {
        Assert.Equal(expected, new PagedResult<string>([], 1, pageSize, totalItemCount).TotalPageCount);
    }

    [Fact]
    public void StringHelper_ToCurrency()
    {
        // With 0 as the argument the result is US dollars with two decimals; with no argument it
        // is dong, grouped with dots and with no decimals, and zero prints as a bare "0".
        Assert.Equal("$1,234.50", 1234.5m.ToCurrency(0));
        Assert.Equal("1.234.000 ₫", 1234000m.ToCurrency());
        Assert.Equal("0", 0m.ToCurrency());
        // A string that is not a decimal is expected to throw rather than return some text.
        Assert.Throws<ArgumentException>(() => "12".ToCurrency());
    }

    [Fact]
    public void StringHelper_Formats()
    {
        // Ten bare digits are split 3-3-4 with dashes; a number that is already dashed comes back
        // as it is.
        Assert.Equal("714-555-1234", "7145551234".ToPhoneFormat());
        Assert.Equal("555-1234", "555-1234".ToPhoneFormat());
        // Expected: trimmed, lowercased, the accent dropped from Ç, punctuation removed, words
        // joined by single hyphens, and no hyphen left where the trailing space and dot were.
        Assert.Equal("hello-world-ca-va", "  Hello, World! Ça va .".ToUrl());
        Assert.Equal("def", "abc[def]ghi".ToGetBetween("[", "]"));
        Assert.Equal("", "abc".ToGetBetween("[", "]"));
        Assert.Equal("", "a]b[c".ToGetBetween("[", "]")); // the end only before the start
        Assert.Equal("photo-100x200.jpg", "photo.jpg".ImageFileNameWithSize(100, 200));
        // The size goes before the last dot only, so a folder and earlier dots in the name are
        // kept; a name with no dot just gets the suffix, and null gives null rather than throwing.
        Assert.Equal("img/my.photo-100x200.jpg", "img/my.photo.jpg".ImageFileNameWithSize(100, 200));
        Assert.Equal("photo-100x200", "photo".ImageFileNameWithSize(100, 200));
        Assert.Null(((string)null).ImageFileNameWithSize(100, 200));
        // Letters, digits, the underscore and the dot are kept; the hyphen, the "!" and the space
        // are dropped.
        Assert.Equal("ab_c.de1", "a-b_c.d!e 1".RemoveSpecialCharacters());
        Assert.Equal(8, StringHelper.GenerateNumber(8).Length);
    }

    [Fact]
    public void StringHelper_Checks()
    {
        // The whole string has to be an address: text around a valid one fails, and null gives
        // false instead of throwing.
        Assert.True("john.doe@example.com".IsEmail());
        Assert.False("john.doe".IsEmail());
        Assert.False("mail john.doe@example.com!".IsEmail());
        Assert.False(((string)null).IsEmail());
        // Ten digits pass with either parentheses or dashes; too few digits, extra digits or
        // surrounding words fail, and so does an empty string.
        Assert.True("(714) 555-1234".IsPhoneNumber());
        Assert.True("714-555-1234".IsPhoneNumber());
        Assert.False("555-12".IsPhoneNumber());
        Assert.False("call 714-555-12345".IsPhoneNumber());
        Assert.False("".IsPhoneNumber());
    }

    [Fact]
    public void DateTimeHelper_ConvertsWithIanaZone()
    {
        // New York is UTC-5 in January, so 12:00 UTC becomes 07:00, and UTC-4 in July, so 08:00
        // local becomes 12:00 UTC; the two dates check that daylight saving is applied to an IANA
        // zone id.
        Assert.Equal(new DateTime(2024, 1, 15, 7, 0, 0), new DateTime(2024, 1, 15, 12, 0, 0).ToCurrentTimeZone("America/New_York"));
        Assert.Equal(new DateTime(2024, 7, 15, 12, 0, 0), new DateTime(2024, 7, 15, 8, 0, 0).ToUtcTime("America/New_York"));
    }

    [Fact]
    public void JsonSerializerHelper_RoundTripAndSnakeCase()
    {
        // Serialize is expected to write camelCase names and to include null properties;
        // Deserialize reads the PascalCase "MetaTitle", so name matching is case-insensitive.
        var json = JsonSerializerHelper.Serialize(new SeoModel { MetaTitle = "Menu", Schema = "s" });
        Assert.Equal("""{"metaTitle":"Menu","metaDescription":null,"metaKeyword":null,"schema":"s"}""", json);
        var back = JsonSerializerHelper.Deserialize<SeoModel>("""{"MetaTitle":"Menu","schema":"s"}""");
        Assert.Equal(("Menu", "s"), (back.MetaTitle, back.Schema));

        // Both PascalCase and camelCase input come out as lower snake case.
        var policy = new SnakeCaseNamingPolicy();
        Assert.Equal("phone_number_verified", policy.ConvertName("PhoneNumberVerified"));
        Assert.Equal("meta_title", policy.ConvertName("metaTitle"));
    }

    /// <summary>
    /// All three stores are plain strings holding JSON, which the extensions read and write.
    /// </summary>
    private class Entity : IPictureEntity, ISeoEntity, ICustomizeThemeEntity
    {
        public string Images { get; set; }
        public string SeoFields { get; set; }
        public string Slug { get; set; }
        public string CustomizeTheme { get; set; }
    }

    [Fact]
    public void PictureEntity_GetSetImages()
    {
        // An unset Images gives an empty list, SetImages writes a JSON array, and setting null
        // stores "[]" rather than null.
        var entity = new Entity();
        Assert.Empty(entity.GetImages());
        entity.SetImages(["a.jpg", "b.jpg"]);
        Assert.Equal("""["a.jpg","b.jpg"]""", entity.Images);
        Assert.Equal(["a.jpg", "b.jpg"], entity.GetImages());
        entity.SetImages(null);
        Assert.Equal("[]", entity.Images);
    }

    [Fact]
    public void SeoEntity_GetSetSeoFields()
    {
        // An unset SeoFields still gives a model, with null fields; setting null stores null,
        // unlike SetImages.
        var entity = new Entity();
        Assert.Null(entity.GetSeoFields().MetaTitle);
        entity.SetSeoFields(new SeoModel { MetaTitle = "Burgers" });
        Assert.Equal("Burgers", entity.GetSeoFields().MetaTitle);
        entity.SetSeoFields(null);
        Assert.Null(entity.SeoFields);
    }

    [Fact]
    public void CustomizeThemeEntity_GetCustomizeTheme()
    {
        // An unset theme reads as an empty JSON object, and a stored theme comes back through
        // ToString exactly as it was written.
        var entity = new Entity();
        Assert.Equal("{}", JsonSerializerHelper.Serialize(entity.GetCustomizeTheme()));
        entity.CustomizeTheme = """{"BranchTheme":{"color":"red"}}""";
        Assert.Equal(entity.CustomizeTheme, entity.GetCustomizeTheme().ToString());
    }
}
