/*
 * Delays notifications through a shared timer. Publish and PublishWithLimit wrap their arguments
 * in a BufferedEvent, store it as the timer's payload and restart the timer. When the timer
 * elapses, DispatchEvents reads that payload and passes it to every subscriber. Subscribe and
 * Unsubscribe combine callbacks into one multicast delegate.
 */
global using ListPanelBase = BufferedNotifier;

using System;
using System.Runtime.CompilerServices;

public class BufferedNotifier : ContainerUserControl
{
    private EventCallback subscribers;
    protected AppContext2 host;
    protected bool isSuspended;
    protected AutoSaveTimer buffer = new AutoSaveTimer(50);

    public BufferedNotifier(AppContext2 context)
    {
        host = context;
        // Registered once here, so every elapse of the timer runs DispatchEvents.
        this.buffer.AddElapsedHandler(new EventHandler(this.DispatchEvents));
    }

    public BufferedNotifier() : this(null)
    {
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Subscribe(EventCallback callback)
    {
        // Synchronized locks the instance, so concurrent Subscribe and Unsubscribe calls cannot
        // lose each other's changes.
        subscribers = (EventCallback)Delegate.Combine(subscribers, callback);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Unsubscribe(EventCallback callback)
    {
        subscribers = (EventCallback)Delegate.Remove(subscribers, callback);
    }

    private void DispatchEvents(object sender, EventArgs e)
    {
        // Copying to a local keeps the null check and the call on the same delegate, even if
        // Unsubscribe runs in between.
        EventCallback handler = subscribers;
        if (handler != null)
        {
            BufferedEvent bufferedEvent = this.buffer.GetPayload() as BufferedEvent;
            handler(bufferedEvent.Sender, bufferedEvent.Index, bufferedEvent.Payload);
        }
    }

    public virtual void OnActivated()
    {
    }

    public virtual void OnDeactivated()
    {
    }

    // Binds the page to the language section prefix.
    public virtual void LoadState(SelectionManager selection, string prefix)
    {
        ApplyContext(selection, prefix);
    }

    public virtual void ResetState()
    {
    }

    public virtual void vl()
    {
    }

    protected void Publish(object sender, int index, object data)
    {
        this.buffer.SetPayload((object)new BufferedEvent(sender, index, data));
        this.buffer.Restart();
    }

    protected void PublishWithLimit(object sender, int index, object data, int timeout)
    {
        this.buffer.SetPayload((object)new BufferedEvent(sender, index, data));
        // Same as Publish but passes a caller-chosen timeout to Restart.
        this.buffer.Restart(timeout);
    }

    /// <summary>
    /// Packs the three Publish arguments into the single object the timer holds.
    /// </summary>
    private sealed class BufferedEvent
    {
        public object Sender;
        public int Index;
        public object Payload;

        public BufferedEvent(object sender, int index, object payload)
        {
            Sender = sender;
            Index = index;
            Payload = payload;
        }
    }
}
