/*
 * Holds a named binary payload as raw bytes with its content type.
 */
namespace MelbeLor.Shared.Models;

public class Base64EmailModel
{
    public string Name
    {
        get;
        set;
    }

    public byte[] Data
    {
        get;
        set;
    }

    public string ContentType
    {
        get;
        set;
    }

}
