/*
 * User control with a busy flag and an AutoSaveTimer that subclasses can use.
 */
using System;

public partial class BufferedUserControl : ContainerUserControl
{
    EventHandler changed;

    protected bool isBusy;
    protected AutoSaveTimer notifier = new AutoSaveTimer(50);

    public BufferedUserControl()
    {
        // Each new instance wires its own timer to OnNotifierElapsed.
        notifier.Elapsed += new EventHandler(OnNotifierElapsed);
    }
}
