/// <summary>
/// Base form with its own ResourceLookup: TranslateResource sets the language from a selection and
/// item name, TranslateText reads strings with a default, and Localize runs the overridable
/// Initialize.
/// </summary>
public class BaseForm : System.Windows.Forms.Form, ILocalizable
{
    ResourceLookup language = new ResourceLookup();

    public BaseForm()
    {
    }

    public virtual void Initialize()
    {
    }

    public void Localize()
    {
        Initialize();
    }

    public virtual void TranslateResource(SelectionManager selection, string itemName)
    {
        language.SetLanguage(selection, itemName);
    }

    protected string TranslateText(string itemName, string defaultValue)
    {
        return language.GetItemString(itemName, defaultValue);
    }

}
