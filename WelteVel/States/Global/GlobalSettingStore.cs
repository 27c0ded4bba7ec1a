/*
 * Stores the global settings model as one JSON string under a single key in MAUI Preferences; the
 * Task-returning methods finish synchronously.
 */
using MelbeLor.Shared.Helpers;
using WelteVel.Constants;
using WelteVel.Models;

namespace WelteVel.States.Global;

public class GlobalSettingStore
{
    public Task<GlobalSettingModel> Get()
    {
        // When nothing is stored yet, the default is a serialized empty model, so a fresh model is
        // returned.
        var json = Preferences.Default.Get(GlobalConfigConst.GlobalSetting,
            JsonSerializerHelper.Serialize(new GlobalSettingModel()));
        return Task.FromResult(JsonSerializerHelper.Deserialize<GlobalSettingModel>(json));
    }

    public Task Set(GlobalSettingModel globalSettingModel)
    {
        var json = JsonSerializerHelper.Serialize(globalSettingModel);
        Preferences.Default.Set(GlobalConfigConst.GlobalSetting, json);

        return Task.CompletedTask;
    }

    public async Task Reset()
    {
        await Set(new GlobalSettingModel());
    }
}
