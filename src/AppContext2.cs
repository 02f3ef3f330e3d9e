// The base of the suite's app hosts (the context a window and its panels share).
public class AppContext2
{
	public virtual System.Drawing.Icon GetIcon()
	{
		return null;
	}

	// The host's item list panel, whose selection a ShellForm follows.
	public virtual object GetItemPanel()
	{
		return null;
	}

	// A command from one of the host's windows (ShellForm sends its close).
	public virtual void SendCommand(string name, object data)
	{
	}
}
