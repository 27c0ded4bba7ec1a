/*
 * Declares asynchronous uploads of one image, several images or a PDF into the given folder names;
 * image uploads accept an optional width option, and results come back as strings.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MelbeLor.Shared.Models;

namespace MelbeLor.Shared.Interfaces;

public interface IUploadFileService
{
    Task<string> UploadImageAsync(UploadFileModel uploadFileModel, string[] folderNames,
        UploadImageOptionModel uploadImageOptionModel = null);

    Task<IEnumerable<string>> UploadMultipleImageAsync(IEnumerable<UploadFileModel> uploadFileDtos,
        string[] folderNames, UploadImageOptionModel uploadImageOptionModel = null);

    Task<string> UploadPdfAsync(UploadFileModel uploadFileDto, string[] folderNames);
}
