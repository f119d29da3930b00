// Stand-in for Plugin.Settings' ISettings: the app's on/off settings, read with a default.
namespace Plugin.Settings.Abstractions
{
    public interface ISettings
    {
        bool GetValueOrDefault(string key, bool defaultValue);

        bool AddOrUpdateValue(string key, bool value);
    }
}
