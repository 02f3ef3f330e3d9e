using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

public sealed class EdgeSnapper
{
    private EdgeSnapper.ActionFilter filters;
    private bool enabled = true;
    private int hideTriggers = 2;
    private int showTriggers = 1;
    private int hideMode = 1;
    private int visibleEdge = 10;
    private Form window;
    private bool docked = true;
    private Rectangle restoreBounds = Rectangle.Empty;
    private AutoSaveTimer hideTimer;
    private FormHitMonitor hitMonitor;

    public EdgeSnapper(Form form)
    {
        this.hideTimer = new AutoSaveTimer();
        this.hideTimer.AddElapsedHandler(this.OnHideTimerTick);
        this.hitMonitor = new FormHitMonitor(form);
        this.hitMonitor.AddChangedHandler(this.OnHitStateChanged);
        this.Attach(form);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddHandler(EdgeSnapper.ActionFilter handler)
    {
        this.filters = (EdgeSnapper.ActionFilter)Delegate.Combine(this.filters, handler);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveHandler(EdgeSnapper.ActionFilter handler)
    {
        this.filters = (EdgeSnapper.ActionFilter)Delegate.Remove(this.filters, handler);
    }

    private bool IsAllowed(object state)
    {
        return this.filters == null || this.filters(this.hideTriggers, state);
    }

    public bool IsEnabled()
    {
        return this.enabled;
    }

    public void SetEnabled(bool value)
    {
        this.enabled = value;
        if (!this.enabled)
        {
            this.hideTimer.Stop();
        }
    }

    public bool IsDocked()
    {
        return this.docked;
    }

    public Form GetWindow()
    {
        return this.window;
    }

    private void OnHideTimerTick(object sender, EventArgs args)
    {
        this.SetDocked(false);
    }

    private void OnHitStateChanged(object sender, EventArgs args)
    {
        if (this.hitMonitor.GetLastState() == 1)
        {
            this.HandleTrigger(1);
            return;
        }
        if (this.hitMonitor.GetLastState() == 0)
        {
            this.HandleTrigger(2);
        }
    }

    private void OnWindowMouseClick(object sender, MouseEventArgs args)
    {
        if (args.Clicks == 1)
        {
            if (args.Button == MouseButtons.Left)
            {
                this.HandleTrigger(4);
                return;
            }
            if (args.Button == MouseButtons.Right)
            {
                this.HandleTrigger(16);
                return;
            }
        }
        else
        {
            if (args.Clicks != 2)
            {
                return;
            }
            if (args.Button == MouseButtons.Left)
            {
                this.HandleTrigger(8);
                return;
            }
            if (args.Button == MouseButtons.Right)
            {
                this.HandleTrigger(32);
            }
        }
    }

    public void Configure(int hideOn, int showOn, int delay, int mode, int edge)
    {
        this.hideTriggers = hideOn;
        this.showTriggers = showOn;
        this.hideMode = mode;
        this.visibleEdge = edge;
        this.hideTimer.SetInterval(delay);
        if (this.IsEnabled())
        {
            this.Snap();
        }
    }

    public void SetDocked(bool value)
    {
        if (value)
        {
            this.hideTimer.Stop();
        }
        if (this.docked == value)
        {
            return;
        }
        if (value)
        {
            this.docked = true;
            if (!this.restoreBounds.IsEmpty)
            {
                this.window.Bounds = this.restoreBounds;
            }
            return;
        }
        if (this.window.Visible && this.window.WindowState != FormWindowState.Minimized)
        {
            this.restoreBounds = this.window.Bounds;
        }
        else
        {
            this.restoreBounds = Rectangle.Empty;
        }
        if (this.hideMode == 1)
        {
            this.HideAtEdge();
        }
    }

    public void Snap()
    {
        this.hitMonitor.CheckState();
        if (this.hitMonitor.GetLastState() == 1)
        {
            this.HandleTrigger(1);
            return;
        }
        if (this.hitMonitor.GetLastState() == 0)
        {
            this.HandleTrigger(2);
        }
    }

    private void HideAtEdge()
    {
        try
        {
            Screen screen = Screen.FromRectangle(this.window.Bounds);
            if (screen == null)
            {
                screen = Screen.PrimaryScreen;
            }
            Rectangle area = screen.WorkingArea;
            Rectangle bounds = this.window.Bounds;
            int leftDistance = Math.Abs(bounds.Left - area.Left);
            int topDistance = Math.Abs(bounds.Top - area.Top);
            int rightDistance = Math.Abs(bounds.Right - area.Right);
            int bottomDistance = Math.Abs(bounds.Bottom - area.Bottom);
            int nearest = Math.Min(Math.Min(leftDistance, rightDistance), Math.Min(topDistance, bottomDistance));
            if (nearest == rightDistance)
            {
                bounds.X = area.Right - Math.Max(1, Math.Min(this.visibleEdge, bounds.Width - 1));
            }
            if (nearest == bottomDistance)
            {
                bounds.Y = area.Bottom - Math.Max(1, Math.Min(this.visibleEdge, bounds.Height - 1));
            }
            if (nearest == leftDistance)
            {
                bounds.X = area.Left - (bounds.Width - Math.Max(0, Math.Min(bounds.Width - 1, this.visibleEdge)));
            }
            if (nearest == topDistance)
            {
                bounds.Y = area.Top - (bounds.Height - Math.Max(0, Math.Min(bounds.Height - 1, this.visibleEdge)));
            }
            if (!this.IsAllowed(bounds))
            {
                return;
            }
            this.docked = false;
            this.window.Bounds = bounds;
        }
        catch
        {
        }
    }

    private void HandleTrigger(int trigger)
    {
        if (!this.IsEnabled())
        {
            return;
        }
        bool hides = (this.hideTriggers & trigger) > 0;
        bool shows = (this.showTriggers & trigger) > 0;
        if (shows)
        {
            if (hides)
            {
                if (this.docked)
                {
                    if (trigger == 2 || trigger == 1)
                    {
                        this.hideTimer.Start();
                        return;
                    }
                    this.SetDocked(false);
                    return;
                }
                else
                {
                    this.SetDocked(true);
                    return;
                }
            }
        }
        if (shows)
        {
            this.SetDocked(true);
            return;
        }
        if (hides)
        {
            if (trigger == 2 || trigger == 1)
            {
                this.hideTimer.Start();
                return;
            }
            this.SetDocked(false);
        }
    }

    private void Attach(Form form)
    {
        this.Detach();
        this.window = form;
        if (this.window == null)
        {
            return;
        }
        this.window.MouseClick += this.OnWindowMouseClick;
        this.window.MouseDoubleClick += this.OnWindowMouseClick;
    }

    private void Detach()
    {
        if (this.window == null)
        {
            return;
        }
        this.window.MouseClick -= this.OnWindowMouseClick;
        this.window.MouseDoubleClick -= this.OnWindowMouseClick;
    }

    public delegate bool ActionFilter(int triggers, object state);
}
