// The title styles of the main window's settings (MainWindowSettings.Layout), kept as a preset section.
public class LayoutSettings3 : NamedSection
{
}
