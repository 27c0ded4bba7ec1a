/*
 * Provides string and object helpers: regex checks for phones and emails, substring extraction,
 * phone and image-name formatting, URL slugs, random digits, passwords and tokens from the
 * cryptographic generator, currency text, Base64 and HMAC-SHA1. ToUrl relies on
 * RemapInternationalCharToAscii to fold accented letters, and ToCurrency calls FormatNumber, which
 * calls IsNumericType to reject non-numbers. No state is shared between calls.
 */
using System;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

namespace MelbeLor.Shared.Helpers;

public static class StringHelper
{
    /// <summary>
    /// After trimming, accepts ten digits grouped 3-3-4 with optional parentheses around the first
    /// group and optional dashes or spaces between groups; "(123) 456-7890" and "1234567890" match.
    /// Null or empty gives false.
    /// </summary>
    public static bool IsPhoneNumber(this string phoneNumber)
    {
        if (string.IsNullOrEmpty(phoneNumber))
        {
            return false;
        }

        var result = Regex.IsMatch(phoneNumber.Trim(), @"^\(?\d{3}\)?-? *\d{3}-? *-?\d{4}$");
        return result;
    }

    /// <summary>
    /// Returns the text between the first strStart and the next strEnd after it, searching
    /// ordinally; "a[b]c" with "[" and "]" gives "b". A missing marker, or strEnd only before
    /// strStart, gives "".
    /// </summary>
    public static string ToGetBetween(this string strSource, string strStart, string strEnd)
    {
        if (strSource.Contains(strStart) && strSource.Contains(strEnd))
        {
            int Start = strSource.IndexOf(strStart, 0, StringComparison.Ordinal) + strStart.Length;
            int End = strSource.IndexOf(strEnd, Start, StringComparison.Ordinal);

            return End < 0 ? "" : strSource.Substring(Start, End - Start);
        }

        return "";
    }

    /// <summary>
    /// Only exactly ten characters are split 3-3-4, e.g. "1234567890" to "123-456-7890"; other
    /// lengths return unchanged, and digits are not checked.
    /// </summary>
    public static string ToPhoneFormat(this string str)
    {
        if (str.Length != 10)
        {
            return str;
        }

        return str.Substring(0, 3) + "-" + str.Substring(3, 3) + "-" + str.Substring(6, 4);
    }

    /// <summary>
    /// fraction lies in [0, 1), so the result is floor(10^(length-1) + 9·10^(length-1)·fraction),
    /// always length digits with no leading zero: for 6 it spans 100000 to 999999.
    /// </summary>
    public static string GenerateNumber(int length = 6)
    {
        var fraction = RandomNumberGenerator.GetInt32(int.MaxValue) / (double)int.MaxValue;
        var tempValue = Math.Floor(Math.Pow(10, length - 1) +
                                   9 * Math.Pow(10, (length - 1)) * fraction);
        return tempValue.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Removes only the literal lowercase head tags; their content stays.
    /// </summary>
    public static string ConvertReactAppHtml(this string reactHtml)
    {
        return reactHtml.Replace("<head>", "").Replace("</head>", "");
    }

    /// <summary>
    /// "photo.jpg" with 300 and 200 becomes "photo-300x200.jpg"; a name without extension just gets
    /// the suffix.
    /// </summary>
    public static string ImageFileNameWithSize(this string fileName, int width, int height)
    {
        if (string.IsNullOrEmpty(fileName))
        {
            return fileName;
        }

        return $"{Path.ChangeExtension(fileName, null)}-{width}x{height}{Path.GetExtension(fileName)}";
    }

    /// <summary>
    /// Builds a lowercase slug: ASCII letters and digits stay, separators collapse into one dash,
    /// non-ASCII characters are remapped or kept, and other ASCII is dropped. "Hello, World!"
    /// traces to "hello-world": the comma adds a dash, the space is skipped since prevdash is set,
    /// "!" is dropped.
    /// </summary>
    public static string ToUrl(this string str, bool remapToAscii = true, int maxlength = 256)
    {
        if (str == null)
        {
            return string.Empty;
        }

        // Loop all characters and remap unicode characters to ascii
        var length = str.Length;
        var prevdash = false;
        var stringBuilder = new StringBuilder(length);
        for (var i = 0; i < length; ++i)
        {
            var c = str[i];
            if (c is >= 'a' and <= 'z' or >= '0' and <= '9')
            {
                stringBuilder.Append(c);
                prevdash = false;
            }
            else if (c is >= 'A' and <= 'Z')
            {
                // tricky way to convert to lowercase
                stringBuilder.Append((char)(c | 32));
                prevdash = false;
            }
            else
            {
                switch (c)
                {
                    case ' ':
                    case ',':
                    case '.':
                    case '/':
                    case '\\':
                    case '-':
                    case '_':
                    case '=':
                        // Leading separators are skipped because nothing is written yet, and a
                        // separator after a dash adds nothing.
                        if (!prevdash && stringBuilder.Length > 0)
                        {
                            stringBuilder.Append('-');
                            prevdash = true;
                        }

                        break;
                    default:
                        if (c >= 128)
                        {
                            // An unmapped character appends "", so comparing lengths keeps
                            // prevdash unchanged instead of clearing it.
                            var prevlen = stringBuilder.Length;

                            if (remapToAscii)
                            {
                                stringBuilder.Append(RemapInternationalCharToAscii(c));
                            }
                            else
                            {
                                stringBuilder.Append(c);
                            }

                            if (prevlen != stringBuilder.Length)
                            {
                                prevdash = false;
                            }
                        }

                        break;
                }
            }

            // Scanning stops after the character at index maxlength, so at most maxlength + 1
            // characters are read; output can still grow when a character maps to two letters.
            if (i == maxlength)
            {
                break;
            }
        }

        // A trailing separator leaves one dash, cut here: "Café." becomes "cafe".
        if (prevdash)
        {
            return stringBuilder.ToString().Substring(0, stringBuilder.Length - 1);
        }

        return stringBuilder.ToString();
    }

    /// <summary>
    /// Lowercases invariantly before the group lookups, so uppercase accented forms map too; the
    /// numeric checks compare the original character. No match returns "", which ToUrl drops.
    /// </summary>
    private static string RemapInternationalCharToAscii(char character)
    {
        string s = character.ToString().ToLowerInvariant();
        if ("àåáâäãåąāạảãấầẩẫậăắằẳẵặ".Contains(s))
        {
            return "a";
        }

        if ("èéêëęẻẽẹếềểễệ".Contains(s))
        {
            return "e";
        }

        if ("ìíîïıỉĩị".Contains(s))
        {
            return "i";
        }

        if ("òóôõöøőỏọốồổỗộơớờởỡợ".Contains(s))
        {
            return "o";
        }

        if ("ùúûüŭůủũụưứừửữự".Contains(s))
        {
            return "u";
        }

        if ("çćčĉ".Contains(s))
        {
            return "c";
        }

        if ("żźž".Contains(s))
        {
            return "z";
        }

        if ("śşšŝ".Contains(s))
        {
            return "s";
        }

        if ("ñń".Contains(s))
        {
            return "n";
        }

        if ("ýÿỳỷỹỵ".Contains(s))
        {
            return "y";
        }

        if ("ğĝ".Contains(s))
        {
            return "g";
        }

        if (character == 345)
        {
            return "r";
        }

        if (character == 322)
        {
            return "l";
        }

        if ("đð".Contains(s))
        {
            return "d";
        }

        if (character == 223)
        {
            return "ss";
        }

        if (character == 222)
        {
            return "th";
        }

        if (character == 293)
        {
            return "h";
        }

        if (character == 309)
        {
            return "j";
        }

        return string.Empty;
    }

    /// <summary>
    /// Each position is drawn independently and uniformly from validChars with the cryptographic
    /// generator; length 0 gives "".
    /// </summary>
    public static string CreateRandomPassword(int length = 6)
    {
        string validChars = "ABCDEFGHJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789!@#$%^&*?";

        var chars = new char[length];

        for (int i = 0; i < length; i++)
        {
            chars[i] = validChars[RandomNumberGenerator.GetInt32(0, validChars.Length)];
        }

        return new string(chars);
    }

    /// <summary>
    /// Enumerable.Repeat yields the alphabet length times, and one random character is taken from
    /// each copy.
    /// </summary>
    public static string CreateRandomString(int length = 10)
    {
        const string chars = "ABCDEFGHJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
        return new string(Enumerable.Repeat(chars, length)
            .Select(s => s[RandomNumberGenerator.GetInt32(s.Length)]).ToArray());
    }

    public static bool IsEmail(this string email)
    {
        if (string.IsNullOrEmpty(email))
        {
            return false;
        }

        var result = Regex.IsMatch(email.Trim(), @"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
        return result;
    }

    /// <summary>
    /// Checks the runtime type code, so boxed integers, floats and decimals pass, char and bool do
    /// not, and enums pass through their underlying integer type.
    /// </summary>
    public static bool IsNumericType(this object o)
    {
        switch (Type.GetTypeCode(o.GetType()))
        {
            case TypeCode.Byte:
            case TypeCode.SByte:
            case TypeCode.UInt16:
            case TypeCode.UInt32:
            case TypeCode.UInt64:
            case TypeCode.Int16:
            case TypeCode.Int32:
            case TypeCode.Int64:
            case TypeCode.Decimal:
            case TypeCode.Double:
            case TypeCode.Single:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// currencyType 0 picks the US layout and 1 the Vietnamese one; an empty FormatNumber result
    /// becomes the plain string "0".
    /// </summary>
    public static string ToCurrency(this object number, int currencyType = 1)
    {
        if (!string.IsNullOrEmpty(FormatNumber(number, "{0:c}", currencyType)))
        {
            return FormatNumber(number, "{0:c}", currencyType);
        }

        return "0";
    }

    private static string FormatNumber(this object value, string format, int currencyType)
    {
        if (!value.IsNumericType())
        {
            throw new ArgumentException("\"" + value + "\" is not a number.");
        }

        // GetCultureInfo returns a read-only culture; cloning gives a writable copy. Other
        // currencyType values keep this unmodified en-US copy.
        CultureInfo nfi = (CultureInfo)CultureInfo.GetCultureInfo("en-US").Clone();
        switch (currencyType)
        {
            // Case 0 = US currency format (2 decimals)
            case 0:
                nfi = (CultureInfo)CultureInfo.GetCultureInfo("en-US").Clone();
                nfi.NumberFormat.CurrencyDecimalDigits = 2;
                nfi.NumberFormat.CurrencyPositivePattern = 0; // $99
                nfi.NumberFormat.CurrencyNegativePattern = 1; // ($99)
                break;
            // Case 1 = Vietnam currency format (0 decimals)
            case 1:
                nfi = (CultureInfo)CultureInfo.GetCultureInfo("vi-VN").Clone();
                nfi.NumberFormat.CurrencyDecimalDigits = 0;
                // Pattern 3 puts the amount before a space and the symbol, pattern 8 adds a
                // leading minus; 150000 prints as "150.000" plus the symbol.
                nfi.NumberFormat.CurrencyPositivePattern = 3;
                nfi.NumberFormat.CurrencyNegativePattern = 8;
                break;
        }

        string textValue = String.Format(nfi, format, value);
        // Text starting with "0", such as zero in the Vietnamese layout, is reported as empty; US
        // layouts start with a symbol or sign instead.
        if (textValue.StartsWith("0"))
        {
            return string.Empty;
        }

        return textValue;
    }

    public static string Base64Encode(this string plainText)
    {
        return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(plainText));
    }

    /// <summary>
    /// Key and data are read as UTF-8; the 20-byte digest becomes a 28-character Base64 string.
    /// </summary>
    public static string HmacSha1(string key, string dataToSign)
    {
        var encoding = new System.Text.UTF8Encoding();
        using var hmacsha1 = new System.Security.Cryptography.HMACSHA1(encoding.GetBytes(key));
        var messageBytes = encoding.GetBytes(dataToSign);

        return Convert.ToBase64String(hmacsha1.ComputeHash(messageBytes));
    }

    /// <summary>
    /// Keeps only ASCII letters, digits, '.' and '_'; "my file-1.png" becomes "myfile1.png", and
    /// accented letters are removed, not remapped.
    /// </summary>
    public static string RemoveSpecialCharacters(this string str)
    {
        var sb = new StringBuilder();
        foreach (char c in str)
        {
            if (c is >= '0' and <= '9' or >= 'A' and <= 'Z' or >= 'a' and <= 'z' or '.' or '_')
            {
                sb.Append(c);
            }
        }

        return sb.ToString();
    }
}
