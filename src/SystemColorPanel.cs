/*
 * A ComboBase panel that lists system colours by name. The constructor sets the caption, marks the
 * panel unmodified, and fills the inherited combo box with one ColorEntry per colour, ordered by
 * ColorList's SortByName. RefreshCaption replaces the caption with translated text.
 */
using System.Collections.Generic;
using System.Drawing;

public sealed class SystemColorPanel : ComboBase
{
    public SystemColorPanel()
    {
        this.caption = StringTable.Get(-300793342);
        this.modified = false;

        // Thirty-three colours from SystemColors, whose values follow the current Windows theme;
        // Name gives the known colour name, such as Control.
        System.Drawing.Color[] colors = new System.Drawing.Color[]
        {
            SystemColors.ActiveBorder,
            SystemColors.ActiveCaption,
            SystemColors.ActiveCaptionText,
            SystemColors.AppWorkspace,
            SystemColors.ButtonFace,
            SystemColors.ButtonHighlight,
            SystemColors.ButtonShadow,
            SystemColors.Control,
            SystemColors.ControlDark,
            SystemColors.ControlDarkDark,
            SystemColors.ControlLight,
            SystemColors.ControlLightLight,
            SystemColors.ControlText,
            SystemColors.Desktop,
            SystemColors.GradientActiveCaption,
            SystemColors.GradientInactiveCaption,
            SystemColors.GrayText,
            SystemColors.Highlight,
            SystemColors.HighlightText,
            SystemColors.HotTrack,
            SystemColors.InactiveBorder,
            SystemColors.InactiveCaption,
            SystemColors.InactiveCaptionText,
            SystemColors.Info,
            SystemColors.InfoText,
            SystemColors.Menu,
            SystemColors.MenuBar,
            SystemColors.MenuHighlight,
            SystemColors.MenuText,
            SystemColors.ScrollBar,
            SystemColors.Window,
            SystemColors.WindowFrame,
            SystemColors.WindowText
        };
        ColorList sorted = new ColorList();
        sorted.AddRange(colors);
        sorted.SortByName();
        // The update bracket holds off repaints until every entry is added, and Clear drops any
        // items already present.
        this.comboBox.BeginUpdate();
        this.comboBox.Items.Clear();
        foreach (System.Drawing.Color color in sorted)
        {
            this.comboBox.Items.Add(new ColorEntry(color.Name, color));
        }
        this.comboBox.EndUpdate();
    }
    public override void RefreshCaption()
    {
        base.RefreshCaption();

        // Runs after the base refresh so this caption wins; the second table string is the same
        // one the constructor used.
        this.caption = TranslateText(StringTable.Get(-300767855), StringTable.Get(-300793342));
    }
}
