/*
 * Base user control that holds a label's text, active flag and text color, plus a list of change
 * handlers. Color changes go through the virtual ApplyTextColor so subclasses can add their own
 * work. OnChanged raises the handlers with this control as sender and null event data.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

public class ColoredLabelBase : ContainerUserControl {
	private EventHandler changed = null;

	protected bool isActive = false;
	protected string labelText = string.Empty;
	protected Color textColor = Color.Black;

	public ColoredLabelBase() {
	}

	/// <summary>
	/// Synchronized locks on the instance, so concurrent add and remove calls can't lose a handler.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddChangedHandler(EventHandler _proc) {
		this.changed += _proc;	// add
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveChangedHandler(EventHandler _proc) {
		this.changed -= _proc;	// remove
	}

	protected virtual void OnChanged() {
		if(this.changed != null)
			this.changed(this, null);
	}

	public string GetLabelText() {
		return this.labelText;
	}

	public bool GetIsActive() {
		return this.isActive;
	}

	public Color GetTextColor() {
		return this.textColor;
	}

	public void SetTextColor(Color _color) {
		this.ApplyTextColor(_color);
	}

	protected virtual void ApplyTextColor(Color _color) {
		this.textColor = _color;
	}
}
