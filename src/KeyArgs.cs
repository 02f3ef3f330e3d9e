using System.Windows.Forms;

/// <summary>
/// A key press sent to the desktop host: the key's name and the event, to mark it handled.
/// </summary>
public sealed class KeyArgs
{
	public string KeyName;
	public KeyEventArgs KeyEvent;
}
