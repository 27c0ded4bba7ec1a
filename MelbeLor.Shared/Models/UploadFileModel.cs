/*
 * File stream with name and content type; DisableValidation keeps ABP validation off the stream,
 * and images take a decimal width option.
 */
using System.IO;
using Volo.Abp.Validation;

namespace MelbeLor.Shared.Models;

public class UploadFileModel
{
    public string FileName { get; set; }

    [DisableValidation]
    public Stream Stream { get; set; }

    public string ContentType { get; set; }
}

public class UploadImageOptionModel
{
    public decimal Width { get; set; }
}
