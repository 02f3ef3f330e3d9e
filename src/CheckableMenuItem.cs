using System.Windows.Forms;

// A menu item that shows an on/off state (CheckOnClick, Checked).
public class CheckableMenuItem : ToolStripMenuItem
{
}
