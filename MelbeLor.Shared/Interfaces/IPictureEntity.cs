/*
 * Entities keep their image list as a JSON array in Images, and these extensions convert it to and
 * from List<string> through JsonSerializerHelper. Null Images reads as an empty list, and setting
 * null writes "[]".
 */
using System.Collections.Generic;
using MelbeLor.Shared.Helpers;

namespace MelbeLor.Shared.Interfaces;

public interface IPictureEntity
{
    string Images { get; set; }
}

public static class PictureExtension
{
    public static List<string> GetImages(this IPictureEntity pictureEntity)
    {
        return JsonSerializerHelper.Deserialize<List<string>>(pictureEntity.Images ?? "[]");
    }

    public static void SetImages(this IPictureEntity pictureEntity, List<string> images)
    {
        if (images == null)
        {
            pictureEntity.Images = "[]";
            return;
        }

        pictureEntity.Images = JsonSerializerHelper.Serialize(images);
    }
}
