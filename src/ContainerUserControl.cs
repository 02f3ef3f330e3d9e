/// <summary>
/// Base user control with its own ResourceLookup, set up like the form base. BindResources forwards
/// to ApplyContext, which sets the lookup's language, and Localize runs ApplyLocalization, which
/// calls RefreshContent; an override of a middle step that skips the base call also skips the later
/// step.
/// </summary>
public class ContainerUserControl : System.Windows.Forms.UserControl, ILocalizable
{

    ResourceLookup language = new ResourceLookup();

    public ContainerUserControl()
    {
    }

    public virtual void ApplyContext(SelectionManager selection, string itemName)
    {
        language.SetLanguage(selection, itemName);
    }

    public virtual void BindResources(SelectionManager selection, string itemName)
    {
        ApplyContext(selection, itemName);
    }

    public virtual void RefreshContent()
    {
    }

    public virtual void ApplyLocalization()
    {
        RefreshContent();
    }

    public void Localize()
    {
        ApplyLocalization();
    }

    protected string TranslateText(string itemName, string defaultValue)
    {
        return language.GetItemString(itemName, defaultValue);
    }

}
