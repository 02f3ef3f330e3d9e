/// <summary>
/// The Device host's actions: the settings its windows raise are applied to it.
/// </summary>
public sealed class ActionHandler
{
	public ActionHandler(Device device)
	{
		device.AddSettingChanged(delegate (object sender, string name, object data) { device.ApplySetting(name, data); });
	}
}

/// <summary>
/// Makes the Device host's folders: the presets and the picture sets its theme can name.
/// </summary>
public sealed class ResourceLoader
{
	public void Load(Device device)
	{
		FileHelper.EnsureDirectory(device.Compiler.GetSettingsFolder());
		FileHelper.EnsureDirectory(device.Compiler.GetThemesFolder());
	}
}
