using System;
using System.Windows.Forms;

// Tells whether the mouse is over a form (1) or not (0), and calls its handlers when that changes.
public sealed class FormHitMonitor
{
    private readonly Form form;
    private int lastState = -1;
    private EventHandler changed;

    public FormHitMonitor(Form form)
    {
        this.form = form;
        form.MouseEnter += delegate { CheckState(); };
        form.MouseLeave += delegate { CheckState(); };
    }

    public void AddChangedHandler(EventHandler handler)
    {
        changed += handler;
    }

    public int GetLastState()
    {
        return lastState;
    }

    public void CheckState()
    {
        int state = form.Bounds.Contains(Cursor.Position) ? 1 : 0;
        if (state != lastState)
        {
            lastState = state;
            if (changed != null)
            {
                changed(this, EventArgs.Empty);
            }
        }
    }
}
