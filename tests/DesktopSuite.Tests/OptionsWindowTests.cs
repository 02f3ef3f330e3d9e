using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class OptionsWindowTests
{
	static void Pump(int ms = 150)
	{
		DateTime end = DateTime.Now.AddMilliseconds(ms);
		while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(5); }
	}

	static T Find<T>(Control root, string name) where T : Control
	{
		return (T)root.Controls.Find(name, true)[0];
	}

	static object Field(object o, string name)
	{
		return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	}

	// The start as Program.Main joins it: a fresh data folder, the workspace loaded, the window shown.
	static HostedForm Start(out Workspace workspace)
	{
		Program.DataFolder = Path.Combine(Path.GetTempPath(), "suite-ws-" + Guid.NewGuid().ToString("N"));
		workspace = new Workspace();
		workspace.Load();
		HostedForm form = Program.OpenWorkspace(workspace);
		form.Show();
		Pump();
		return form;
	}

	static Control ShowPage(HostedForm form, int index)
	{
		Find<OwnerDrawListBox>(form, "PageList").SelectedIndex = index;
		Pump(20);
		return Find<Panel>(form, "ContentPanel").Controls[0];
	}

	// A click on the Display page's first colour button opens the colour dialog (modal): the job runs in it, then OK.
	static void InColourDialog(Control page, Action<ColorPickerDialog> job)
	{
		Timer timer = new Timer { Interval = 50 };
		timer.Tick += delegate
		{
			foreach (Form open in Application.OpenForms)
			{
				ColorPickerDialog dialog = open as ColorPickerDialog;
				if (dialog == null) continue;
				timer.Stop();
				job(dialog);
				((Button)Field(dialog, "btnOK")).PerformClick();
				return;
			}
		};
		timer.Start();
		typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(Find<ColorButton>(page, "m_labKeepColor"), new object[] { EventArgs.Empty });
	}

	[Fact]
	public void StartShowsTheWindowCentredWithItsBreadcrumbAndCrumbClicksGoBack()
	{
		Workspace workspace;
		using (HostedForm form = Start(out workspace))
		{
			Rectangle screen = Screen.PrimaryScreen.Bounds;
			Assert.True(form.Visible);
			Assert.Equal((screen.Width - form.Width) / 2, form.Left);
			ToolStrip crumbs = Find<ToolStrip>(form, "mHistoryToolStrip");
			Assert.Equal("Workspace", crumbs.Items[0].Text);
			crumbs.Items[0].PerformClick();
			Assert.IsType<OptionsPanel>(Find<Panel>(form, "mSettingsPanel").Controls[0]);
		}
	}

	[Fact]
	public void EachPageOpensInTheContentPanel()
	{
		Workspace workspace;
		using (HostedForm form = Start(out workspace))
		{
			Assert.IsType<GeneralPage>(ShowPage(form, 0));
			Assert.IsType<DisplayOptionsPanel>(ShowPage(form, 1));
			Assert.IsType<SlideshowSettingsPanel>(ShowPage(form, 2));
			Assert.IsType<AboutPanel>(ShowPage(form, 3));
		}
	}

	[Fact]
	public void DisplayPageEditsTheOptionsThroughTheColourDialogAndTheySurviveARestart()
	{
		Workspace workspace;
		using (HostedForm form = Start(out workspace))
		{
			Control page = ShowPage(form, 1);
			Find<CheckBox>(page, "m_chkEnabled").Checked = false;
			Find<CheckBox>(page, "m_chkEnabled").Checked = true;
			Find<ComboBox>(page, "m_comRemembered").SelectedIndex = 3;
			InColourDialog(page, delegate (ColorPickerDialog dialog) { dialog.SetSelectedColor(Color.FromArgb(255, 10, 20, 30)); });
			Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), workspace.Options.PrimaryColor.ToArgb());
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(Find<Label>(page, "m_labColTime"), new object[] { EventArgs.Empty });
			Pump();
		}
		Workspace again = new Workspace();
		Assert.True(again.Load());
		Assert.True(again.Options.Enabled);
		Assert.Equal(14, again.Options.Mode);
		Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), again.Options.SecondaryColor.ToArgb());
		Assert.Equal(Color.LightGray.ToArgb(), again.Options.PrimaryColor.ToArgb());
	}

	[Fact]
	public void AboutPageShowsTheHostsRecordAndItsLinkGoesToTheHomePage()
	{
		Workspace workspace;
		using (HostedForm form = Start(out workspace))
		{
			Control page = ShowPage(form, 3);
			ProfileSelector info = Find<ProfileSelector>(page, "infoPanel");
			Assert.Equal(new[] { "Workspace", "Copyright (c) the DesktopSuite authors", workspace.GetSettingsPath() },
				info.Controls[0].Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None));
			// A click on the link starts the record's description: the home page the about text names.
			Assert.Equal("https://example.com/desktopsuite", info.GetProfile().description);
			LinkTextBox link = Find<LinkTextBox>(page, "linkText");
			Assert.Contains(info.GetProfile().description, link.Text);
			Assert.Equal(new[] { info.GetProfile().description }, DesktopTests.OpenedBy(() =>
				typeof(LinkTextBox).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(link, new object[] { new LinkClickedEventArgs(info.GetProfile().description) }), 1));
		}
	}

	[Fact]
	public void HslPageShowsHueSaturationAndLightnessOfTheColour()
	{
		Workspace workspace;
		using (HostedForm form = Start(out workspace))
		{
			Control page = ShowPage(form, 1);
			Find<ColorButton>(page, "m_labKeepColor").SetColor(Color.FromArgb(102, 204, 102));
			int[] hsl = null;
			InColourDialog(page, delegate (ColorPickerDialog dialog)
			{
				((ToolStripDropDownButton)Field(dialog, "tsbSettings")).DropDownItems[1].PerformClick();
				HslColorPage hslPage = (HslColorPage)Field(dialog, "hslPage");
				hsl = new[] { hslPage.GetChannel(0), hslPage.GetChannel(1), hslPage.GetChannel(2) };
			});
			Assert.Equal(new[] { 120, 50, 60 }, hsl);
		}
	}

	[Fact]
	public void ColourListNamesMatchTheirColours()
	{
		Workspace workspace;
		using (HostedForm form = Start(out workspace))
		{
			Control page = ShowPage(form, 1);
			string wrong = string.Empty;
			InColourDialog(page, delegate (ColorPickerDialog dialog)
			{
				((ToolStripDropDownButton)Field(dialog, "tsbSettings")).DropDownItems[5].PerformClick();
				ComboBox list = (ComboBox)Field(Field(dialog, "listPage"), "comboBox");
				foreach (object name in list.Items)
				{
					list.SelectedItem = name;
					if (dialog.GetSelectedColor().ToArgb() != Color.FromName(name.ToString()).ToArgb()) wrong += name + " ";
				}
				list.SelectedIndex = 8;
			});
			Assert.Equal(string.Empty, wrong);
			Assert.Equal(Color.Red.ToArgb(), workspace.Options.PrimaryColor.ToArgb());
		}
	}

	[Fact]
	public void MinimisingHidesToTheTrayAndTheTrayMenuShowsItCentredAtItsOwnSize()
	{
		Workspace workspace;
		using (HostedForm form = Start(out workspace))
		{
			Size size = form.MinimumSize;
			// The minimise button's message (no window manager runs here to send it).
			object[] message = { Message.Create(form.Handle, 0x112, (IntPtr)0xF020, IntPtr.Zero) };
			typeof(HostedForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, message);
			Assert.False(form.Visible);
			Assert.NotNull(form.GetHost().GetTrayIcon().Icon);
			form.GetHost().GetTrayMenu().Items[0].PerformClick();
			Pump(50);
			Assert.True(form.Visible);
			Assert.Equal(size, form.Size);
			Assert.Equal((Screen.PrimaryScreen.Bounds.Height - size.Height) / 2, form.Top);
		}
	}

	[Fact]
	public void ColourPickerPagesAndHexFieldAgreeOnOneColour()
	{
		using (ColorPickerDialog dialog = new ColorPickerDialog())
		{
			dialog.Show();
			ToolStripDropDownButton models = (ToolStripDropDownButton)Field(dialog, "tsbSettings");
			models.DropDownItems[1].PerformClick();
			HslColorPage hsl = (HslColorPage)Field(dialog, "hslPage");
			hsl.SetChannel(0, 120);
			hsl.SetChannel(1, 50);
			hsl.SetChannel(2, 60);
			Color color = dialog.GetSelectedColor();
			Assert.Equal(Color.FromArgb(102, 204, 102).ToArgb(), color.ToArgb());
			models.DropDownItems[0].PerformClick();
			RgbColorPage rgb = (RgbColorPage)Field(dialog, "rgbPage");
			Assert.Equal(new[] { 102, 204, 102 }, new[] { rgb.GetChannel(0), rgb.GetChannel(1), rgb.GetChannel(2) });
			models.DropDownItems[3].PerformClick();
			CmykColorPage cmyk = (CmykColorPage)Field(dialog, "cmykPage");
			Assert.Equal(new[] { 50, 0, 50, 20 }, new[] { cmyk.GetChannel(0), cmyk.GetChannel(1), cmyk.GetChannel(2), cmyk.GetChannel(3) });
			models.DropDownItems[2].PerformClick();
			TextBox hex = Find<TextBox>(dialog, "hexTextBox");
			Assert.Equal("#66CC66", hex.Text);
			// Invalid hex digits are not taken: that pair counts as 0.
			hex.Text = "#12GG56";
			Assert.Equal(Color.FromArgb(0x12, 0, 0x56).ToArgb(), dialog.GetSelectedColor().ToArgb());
			hex.Text = "red";
			Assert.Equal(Color.Red.ToArgb(), dialog.GetSelectedColor().ToArgb());
		}
	}

	[Fact]
	public void ColourModelConversionsAgree()
	{
		foreach (Color c in new[] { Color.FromArgb(255, 0, 0), Color.FromArgb(0, 128, 255), Color.FromArgb(40, 40, 40), Color.White })
		{
			Assert.Equal(c.ToArgb(), new RgbColor(c).ToHsv().ToRgb().ToColor().ToArgb(), new ColorDiff());
		}
		Assert.Equal(Color.FromArgb(255, 255, 0).ToArgb(), new HsvColor2(60, 100, 100).ToRgb().ToColor().ToArgb());
	}

	// Hue, saturation and value are whole numbers, so a round trip may drift by a step or two.
	sealed class ColorDiff : System.Collections.Generic.IEqualityComparer<int>
	{
		public bool Equals(int a, int b)
		{
			Color x = Color.FromArgb(a), y = Color.FromArgb(b);
			return Math.Abs(x.R - y.R) <= 2 && Math.Abs(x.G - y.G) <= 2 && Math.Abs(x.B - y.B) <= 2;
		}

		public int GetHashCode(int a) { return 0; }
	}

	[Fact]
	public void BrushDialogSwapsAndRaisesTheChangeEventForThePreview()
	{
		using (ColorSizeDialog dialog = new ColorSizeDialog { selectedValue = 14, firstColor = Color.Red, secondColor = Color.Blue })
		{
			int changes = 0;
			dialog.AddChangeHandler(delegate { changes++; });
			dialog.Show();
			Find<ComboBox>(dialog, "_ComboBox2").SelectedIndex = 5;
			Assert.Equal(21, dialog.selectedValue);
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(Find<Label>(dialog, "_Label7"), new object[] { EventArgs.Empty });
			Assert.Equal(Color.Blue, dialog.firstColor);
			Assert.Equal(Color.Red, dialog.secondColor);
			Assert.Equal(2, changes);
		}
	}
}
