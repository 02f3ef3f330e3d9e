// A listener of a page's buffered change events: the sender, the kind of change and its data.
public delegate void EventCallback(object sender, int index, object data);
