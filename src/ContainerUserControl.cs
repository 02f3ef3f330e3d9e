public class ContainerUserControl : System.Windows.Forms.UserControl, ILocalizable
{

    ResourceLookup language = new ResourceLookup();

    public ContainerUserControl()
    {
    }

}
