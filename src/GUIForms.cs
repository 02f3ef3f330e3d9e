/*
 * Binds the settings window to a tray helper. The constructor creates a TrayMinimizer for this
 * form, and the load, show, visibility, resize, system-command and dispose overrides hand each
 * event to it. Reload and Apply let callers show the window centered or hide it through the same
 * helper.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Settings form that hands its showing, hiding and minimizing to a tray host.
/// </summary>
public class HostedForm : SettingsHostForm
{
    protected TrayMinimizer host;

    public HostedForm() : base()
    {
        // host is set only after the base constructor finishes, so any override called during base
        // construction sees null; that is why the overrides check it.
        host = new TrayMinimizer(this);
    }

    public TrayMinimizer GetHost()
    {
        return host;
    }

    protected override void OnShown(EventArgs e)
    {
        if (host != null)
        {
            host.TryHideIfOffscreen();
        }
        base.OnShown(e);
    }

    protected override void OnVisibleChanged(EventArgs e)
    {
        base.OnVisibleChanged(e);
        if (host != null)
        {
            host.TryHideIfOffscreen();
        }
    }

    protected override void OnLoad(EventArgs e)
    {
        if (host != null)
        {
            // This runs before base.OnLoad, so the form is already offscreen when Load handlers
            // run.
            host.HideFormOffscreen();
        }
        base.OnLoad(e);
    }

    protected override void WndProc(ref Message m)
    {
        // When the host reports the system command as handled, base.WndProc is skipped and the
        // default window action does not happen.
        if (host != null && host.HandleSysCommand(ref m))
        {
            return;
        }
        base.WndProc(ref m);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (host != null)
        {
            host.DisposeTrayIcon(disposing);
        }
        base.Dispose(disposing);
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        if (host != null)
        {
            host.TryMinimizeToTray();
        }
    }

    public void Reload()
    {
        host.ShowFormCentered();
    }

    public void Apply()
    {
        host.HideForm();
    }
}
