using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

public sealed class MainForm: Form
{
	private IContainer components;
	private CustomMenuStrip mainMenu;
	private ToolStripMenuItem fileMenu;
	private ToolStripMenuItem saveMenu;
	private ToolStripSeparator fileSeparator1;
	private ToolStripMenuItem exitMenu;
	private ToolStripMenuItem editMenu;
	private ThemedToolStrip toolStrip;
	private AppStatusBar statusBar;
	private EditorBox editor;
	private ToolStripMenuItem undoMenu;
	private ToolStripMenuItem redoMenu;
	private ToolStripSeparator editSeparator1;
	private ToolStripMenuItem cutMenu;
	private ToolStripMenuItem copyMenu;
	private ToolStripMenuItem pasteMenu;
	private ToolStripSeparator editSeparator2;
	private ToolStripMenuItem selectAllMenu;
	private ToolStripSeparator editSeparator3;
	private ToolStripMenuItem searchMenu;
	private ToolStripMenuItem findMenu;
	private ToolStripMenuItem findNextMenu;
	private ToolStripMenuItem findPrevMenu;
	private ToolStripSeparator searchSeparator;
	private ToolStripMenuItem replaceMenu;
	private ToolStripMenuItem viewMenu;
	private CheckableMenuItem toggleToolBarMenu;
	private CheckableMenuItem toggleMenuBarMenu;
	private ToolStripMenuItem toggleStatusMenu;
	private ToolStripMenuItem formatMenu;
	private ToolStripMenuItem wordWrapMenu;
	private ToolStripSeparator formatSeparator;
	private ToolStripMenuItem fontMenu;
	private ToolStripMenuItem fontBiggerMenu;
	private ToolStripMenuItem fontSmallerMenu;
	private ToolStripButton tsReplaceButton;
	private ToolStripSeparator tsSeparator;
	private ToolStripButton tsFindButton;
	private ToolStripButton tsSaveButton;
	private ToolStripStatusLabel statusPositionText;
	private ToolStripSeparator viewSeparator1;
	private ToolStripDropDownButton tsMenuButton;
	private ToolStripMenuItem tsFileMenu;
	private ToolStripMenuItem tsSaveMenu;
	private ToolStripMenuItem tsEditMenu;
	private ToolStripMenuItem tsUndoMenu;
	private ToolStripMenuItem tsRedoMenu;
	private ToolStripSeparator tsEditSeparator1;
	private ToolStripMenuItem tsCutMenu;
	private ToolStripMenuItem tsCopyMenu;
	private ToolStripMenuItem tsPasteMenu;
	private ToolStripSeparator tsEditSeparator2;
	private ToolStripMenuItem tsSelectAllMenu;
	private ToolStripSeparator tsEditSeparator3;
	private ToolStripMenuItem tsSearchMenu;
	private ToolStripMenuItem tsFindMenu;
	private ToolStripMenuItem tsFindNextMenu;
	private ToolStripMenuItem tsFindPrevMenu;
	private ToolStripSeparator tsSearchSeparator;
	private ToolStripMenuItem tsReplaceMenu;
	private ToolStripMenuItem tsViewMenu;
	private CheckableMenuItem tsToggleMenuBarMenu;
	private CheckableMenuItem tsToggleToolBarMenu;
	private ToolStripSeparator tsViewSeparator1;
	private ToolStripMenuItem tsToggleStatusMenu;
	private ToolStripMenuItem tsFormatMenu;
	private ToolStripMenuItem tsWordWrapMenu;
	private ToolStripSeparator tsFormatSeparator;
	private ToolStripMenuItem tsFontMenu;
	private ToolStripMenuItem tsFontBiggerMenu;
	private ToolStripMenuItem tsFontSmallerMenu;
	private ToolStripMenuItem printMenu;
	private ToolStripSeparator fileSeparator2;
	private ToolStripSeparator tsFileSeparator;
	private ToolStripMenuItem tsPrintMenu;
	private ThemedContextMenu editorContextMenu;
	private ToolStripMenuItem cmUndo;
	private ToolStripMenuItem cmRedo;
	private ToolStripSeparator cmSeparator;
	private ToolStripMenuItem cmCut;
	private ToolStripMenuItem cmCopy;
	private ToolStripMenuItem cmPaste;
	private ToolStripStatusLabel statusPlusButton;
	private ToolStripStatusLabel statusCaptionText;
	private ToolStripStatusLabel statusMinusButton;
	private ToolStripStatusLabel statusZoomFigure;
	private ZoomTrackHost statusZoomSlider;
	private ToolStripMenuItem saveAsMenu;
	private ToolStripMenuItem tsSaveAsMenu;
	private ToolStripSeparator viewSeparator2;
	private ToolStripMenuItem zoomMenu;
	private ToolStripMenuItem zoom500Menu;
	private ToolStripMenuItem zoom200Menu;
	private ToolStripMenuItem zoom100Menu;
	private ToolStripMenuItem zoom50Menu;
	private ToolStripMenuItem zoom25Menu;
	private ToolStripMenuItem zoom175Menu;
	private ToolStripMenuItem zoom150Menu;
	private ToolStripSeparator tsViewSeparator2;
	private ToolStripMenuItem tsZoomMenu;
	private ToolStripMenuItem tsZoom500Menu;
	private ToolStripMenuItem tsZoom200Menu;
	private ToolStripMenuItem tsZoom100Menu;
	private ToolStripMenuItem tsZoom50Menu;
	private ToolStripMenuItem tsZoom25Menu;
	private ToolStripMenuItem tsZoom175Menu;
	private ToolStripMenuItem tsZoom150Menu;
	private ProfileSettings settings;
	private Document document;
	private bool isNewDocument;
	private bool isModified;
	private int startupMode;
	private AutoSaveTimer autoSaveTimer;
	private ContextMenuStrip contextMenu;
	private bool isLoading;
	public MainForm(AppContext3 context, Document doc, int mode)
	{
		autoSaveTimer = new AutoSaveTimer(60000);
		contextMenu = new ContextMenuStrip();
		InitializeComponent();
		InitializeMenuActions();
		InitializeContextActions();
		InitializeToolStripActions();
		InitializeStatusBarComponents();
		Icon = context.GetIcon();
		settings = context.Options;
		document = doc;
		startupMode = mode;
		editor.ContextMenuStrip = editorContextMenu;
		editor.TextChanged += OnEditorTextChanged;
		editor.SelectionChanged += OnEditorSelectionChanged;
		editor.KeyDown += OnEditorKeyDown;
		LoadWindowSettings();
		autoSaveTimer.AddElapsedHandler(OnAutoSaveTick);
		Visible = false;
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		mainMenu = new CustomMenuStrip();
		fileMenu = new ToolStripMenuItem();
		saveAsMenu = new ToolStripMenuItem();
		saveMenu = new ToolStripMenuItem();
		fileSeparator1 = new ToolStripSeparator();
		printMenu = new ToolStripMenuItem();
		fileSeparator2 = new ToolStripSeparator();
		exitMenu = new ToolStripMenuItem();
		editMenu = new ToolStripMenuItem();
		undoMenu = new ToolStripMenuItem();
		redoMenu = new ToolStripMenuItem();
		editSeparator1 = new ToolStripSeparator();
		cutMenu = new ToolStripMenuItem();
		copyMenu = new ToolStripMenuItem();
		pasteMenu = new ToolStripMenuItem();
		editSeparator2 = new ToolStripSeparator();
		selectAllMenu = new ToolStripMenuItem();
		editSeparator3 = new ToolStripSeparator();
		searchMenu = new ToolStripMenuItem();
		findMenu = new ToolStripMenuItem();
		findNextMenu = new ToolStripMenuItem();
		findPrevMenu = new ToolStripMenuItem();
		searchSeparator = new ToolStripSeparator();
		replaceMenu = new ToolStripMenuItem();
		viewMenu = new ToolStripMenuItem();
		toggleMenuBarMenu = new CheckableMenuItem();
		toggleToolBarMenu = new CheckableMenuItem();
		viewSeparator1 = new ToolStripSeparator();
		toggleStatusMenu = new ToolStripMenuItem();
		viewSeparator2 = new ToolStripSeparator();
		zoomMenu = new ToolStripMenuItem();
		zoom500Menu = new ToolStripMenuItem();
		zoom200Menu = new ToolStripMenuItem();
		zoom100Menu = new ToolStripMenuItem();
		zoom50Menu = new ToolStripMenuItem();
		zoom25Menu = new ToolStripMenuItem();
		zoom175Menu = new ToolStripMenuItem();
		zoom150Menu = new ToolStripMenuItem();
		formatMenu = new ToolStripMenuItem();
		wordWrapMenu = new ToolStripMenuItem();
		formatSeparator = new ToolStripSeparator();
		fontMenu = new ToolStripMenuItem();
		fontBiggerMenu = new ToolStripMenuItem();
		fontSmallerMenu = new ToolStripMenuItem();
		toolStrip = new ThemedToolStrip();
		tsReplaceButton = new ToolStripButton();
		tsSeparator = new ToolStripSeparator();
		tsFindButton = new ToolStripButton();
		tsMenuButton = new ToolStripDropDownButton();
		tsFileMenu = new ToolStripMenuItem();
		tsSaveAsMenu = new ToolStripMenuItem();
		tsSaveMenu = new ToolStripMenuItem();
		tsFileSeparator = new ToolStripSeparator();
		tsPrintMenu = new ToolStripMenuItem();
		tsEditMenu = new ToolStripMenuItem();
		tsUndoMenu = new ToolStripMenuItem();
		tsRedoMenu = new ToolStripMenuItem();
		tsEditSeparator1 = new ToolStripSeparator();
		tsCutMenu = new ToolStripMenuItem();
		tsCopyMenu = new ToolStripMenuItem();
		tsPasteMenu = new ToolStripMenuItem();
		tsEditSeparator2 = new ToolStripSeparator();
		tsSelectAllMenu = new ToolStripMenuItem();
		tsEditSeparator3 = new ToolStripSeparator();
		tsSearchMenu = new ToolStripMenuItem();
		tsFindMenu = new ToolStripMenuItem();
		tsFindNextMenu = new ToolStripMenuItem();
		tsFindPrevMenu = new ToolStripMenuItem();
		tsSearchSeparator = new ToolStripSeparator();
		tsReplaceMenu = new ToolStripMenuItem();
		tsViewMenu = new ToolStripMenuItem();
		tsToggleMenuBarMenu = new CheckableMenuItem();
		tsToggleToolBarMenu = new CheckableMenuItem();
		tsViewSeparator1 = new ToolStripSeparator();
		tsToggleStatusMenu = new ToolStripMenuItem();
		tsFormatMenu = new ToolStripMenuItem();
		tsWordWrapMenu = new ToolStripMenuItem();
		tsFormatSeparator = new ToolStripSeparator();
		tsFontMenu = new ToolStripMenuItem();
		tsFontBiggerMenu = new ToolStripMenuItem();
		tsFontSmallerMenu = new ToolStripMenuItem();
		tsSaveButton = new ToolStripButton();
		statusBar = new AppStatusBar();
		statusPositionText = new ToolStripStatusLabel();
		statusCaptionText = new ToolStripStatusLabel();
		statusZoomFigure = new ToolStripStatusLabel();
		statusMinusButton = new ToolStripStatusLabel();
		statusZoomSlider = new ZoomTrackHost();
		statusPlusButton = new ToolStripStatusLabel();
		editor = new EditorBox();
		editorContextMenu = new ThemedContextMenu();
		cmUndo = new ToolStripMenuItem();
		cmRedo = new ToolStripMenuItem();
		cmSeparator = new ToolStripSeparator();
		cmCut = new ToolStripMenuItem();
		cmCopy = new ToolStripMenuItem();
		cmPaste = new ToolStripMenuItem();
		tsViewSeparator2 = new ToolStripSeparator();
		tsZoomMenu = new ToolStripMenuItem();
		tsZoom500Menu = new ToolStripMenuItem();
		tsZoom200Menu = new ToolStripMenuItem();
		tsZoom100Menu = new ToolStripMenuItem();
		tsZoom50Menu = new ToolStripMenuItem();
		tsZoom25Menu = new ToolStripMenuItem();
		tsZoom175Menu = new ToolStripMenuItem();
		tsZoom150Menu = new ToolStripMenuItem();
		mainMenu.SuspendLayout();
		toolStrip.SuspendLayout();
		statusBar.SuspendLayout();
		editorContextMenu.SuspendLayout();
		SuspendLayout();
		mainMenu.Items.AddRange(new ToolStripItem[] { fileMenu, editMenu, viewMenu, formatMenu });
		mainMenu.Location = new Point(0, 0);
		mainMenu.Name = "tsMenu";
		mainMenu.Padding = new Padding(1, 1, 1, 2);
		mainMenu.Size = new Size(374, 24);
		mainMenu.TabIndex = 0;
		mainMenu.Text = "MainMenu";
		fileMenu.DropDownItems.AddRange(new ToolStripItem[] { saveAsMenu, saveMenu, fileSeparator1, printMenu, fileSeparator2, exitMenu });
		fileMenu.Name = "fileToolStripMenuItem";
		fileMenu.Size = new Size(37, 21);
		fileMenu.Text = "&File";
		saveAsMenu.Name = "saveAsMenu";
		saveMenu.ShortcutKeys = Keys.S | Keys.Control;
		saveAsMenu.Size = new Size(149, 22);
		saveAsMenu.Text = "Save &As...";
		saveMenu.Image = AppResources.GetBitmap61();
		saveMenu.Name = "saveToolStripMenuItem";
		saveMenu.Size = new Size(149, 22);
		saveMenu.Text = "&Save";
		fileSeparator1.Name = "toolStripSeparator1";
		fileSeparator1.Size = new Size(146, 6);
		printMenu.Image = AppResources.GetBitmap57();
		printMenu.Name = "printMenu";
		printMenu.ShortcutKeys = Keys.P | Keys.Control;
		printMenu.Size = new Size(149, 22);
		printMenu.Text = "&Print";
		fileSeparator2.Name = "toolStripSeparator14";
		fileSeparator2.Size = new Size(146, 6);
		exitMenu.Name = "exitToolStripMenuItem";
		exitMenu.Size = new Size(149, 22);
		exitMenu.Text = "&Exit";
		editMenu.DropDownItems.AddRange(new ToolStripItem[] { undoMenu, redoMenu, editSeparator1, cutMenu, copyMenu, pasteMenu, editSeparator2, selectAllMenu, editSeparator3, searchMenu });
		editMenu.Name = "editMenu";
		editMenu.Size = new Size(39, 21);
		editMenu.Text = "&Edit";
		undoMenu.Image = AppResources.GetBitmap74();
		undoMenu.Name = "undoMenu";
		undoMenu.ShortcutKeys = Keys.Z | Keys.Control;
		undoMenu.Size = new Size(164, 22);
		undoMenu.Text = "&Undo";
		redoMenu.Image = AppResources.GetBitmap59();
		redoMenu.Name = "redoMenu";
		redoMenu.ShortcutKeys = Keys.Y | Keys.Control;
		redoMenu.Size = new Size(164, 22);
		redoMenu.Text = "&Redo";
		editSeparator1.Name = "toolStripSeparator2";
		editSeparator1.Size = new Size(161, 6);
		cutMenu.Image = AppResources.GetBitmap13();
		cutMenu.Name = "cutMenu";
		cutMenu.ShortcutKeys = Keys.X | Keys.Control;
		cutMenu.Size = new Size(164, 22);
		cutMenu.Text = "Cu&t";
		copyMenu.Image = AppResources.GetBitmap11();
		copyMenu.Name = "copyMenu";
		copyMenu.ShortcutKeys = Keys.C | Keys.Control;
		copyMenu.Size = new Size(164, 22);
		copyMenu.Text = "&Copy";
		pasteMenu.Image = AppResources.GetBitmap47();
		pasteMenu.Name = "pasteMenu";
		pasteMenu.ShortcutKeys = Keys.V | Keys.Control;
		pasteMenu.Size = new Size(164, 22);
		pasteMenu.Text = "&Paste";
		editSeparator2.Name = "toolStripSeparator5";
		editSeparator2.Size = new Size(161, 6);
		selectAllMenu.Image = AppResources.GetBitmap64();
		selectAllMenu.Name = "selectAllMenu";
		selectAllMenu.ShortcutKeys = Keys.A | Keys.Control;
		selectAllMenu.Size = new Size(164, 22);
		selectAllMenu.Text = "Select &All";
		editSeparator3.Name = "toolStripSeparator16";
		editSeparator3.Size = new Size(161, 6);
		searchMenu.DropDownItems.AddRange(new ToolStripItem[] { findMenu, findNextMenu, findPrevMenu, searchSeparator, replaceMenu });
		searchMenu.Name = "searchMenu";
		searchMenu.Size = new Size(164, 22);
		searchMenu.Text = "Find and R&eplace";
		findMenu.Image = AppResources.GetBitmap62();
		findMenu.Name = "findMenu";
		findMenu.ShortcutKeys = Keys.F | Keys.Control;
		findMenu.Size = new Size(196, 22);
		findMenu.Text = "&Find...";
		findNextMenu.Name = "findNextMenu";
		findNextMenu.ShortcutKeys = Keys.F3;
		findNextMenu.Size = new Size(196, 22);
		findNextMenu.Text = "Find &Next";
		findPrevMenu.Name = "findPrevMenu";
		findPrevMenu.ShortcutKeys = Keys.F3 | Keys.Shift;
		findPrevMenu.Size = new Size(196, 22);
		findPrevMenu.Text = "Find Pr&evious";
		searchSeparator.Name = "toolStripSeparator13";
		searchSeparator.Size = new Size(193, 6);
		replaceMenu.Image = AppResources.GetBitmap60();
		replaceMenu.Name = "replaceMenu";
		replaceMenu.ShortcutKeys = Keys.H | Keys.Control;
		replaceMenu.Size = new Size(196, 22);
		replaceMenu.Text = "Repl&ace...";
		viewMenu.DropDownItems.AddRange(new ToolStripItem[] { toggleMenuBarMenu, toggleToolBarMenu, viewSeparator1, toggleStatusMenu, viewSeparator2, zoomMenu });
		viewMenu.Name = "viewMenu";
		viewMenu.Size = new Size(44, 21);
		viewMenu.Text = "&View";
		toggleMenuBarMenu.CheckOnClick = true;
		toggleMenuBarMenu.Name = "toggleToolbarMenu";
		toggleMenuBarMenu.Size = new Size(152, 22);
		toggleMenuBarMenu.Text = "&Menu";
		toggleToolBarMenu.CheckOnClick = true;
		toggleToolBarMenu.Name = "toggleMenubarMenu";
		toggleToolBarMenu.Size = new Size(152, 22);
		toggleToolBarMenu.Text = "&Toolbar";
		viewSeparator1.Name = "toolStripSeparator9";
		viewSeparator1.Size = new Size(149, 6);
		toggleStatusMenu.CheckOnClick = true;
		toggleStatusMenu.Name = "toggleStatusMenu";
		toggleStatusMenu.Size = new Size(152, 22);
		toggleStatusMenu.Text = "&Status";
		viewSeparator2.Name = "toolStripSeparator15";
		viewSeparator2.Size = new Size(149, 6);
		zoomMenu.DropDownItems.AddRange(new ToolStripItem[] { zoom500Menu, zoom200Menu, zoom100Menu, zoom50Menu, zoom25Menu, zoom175Menu, zoom150Menu });
		zoomMenu.Name = "zoomMenu";
		zoomMenu.Size = new Size(152, 22);
		zoomMenu.Text = "&Zoom";
		zoom500Menu.Name = "zoom500Menu";
		zoom500Menu.Size = new Size(152, 22);
		zoom500Menu.Tag = "500%";
		zoom500Menu.Text = "500%";
		zoom200Menu.Name = "zoom200Menu";
		zoom200Menu.Size = new Size(152, 22);
		zoom200Menu.Tag = "200%";
		zoom200Menu.Text = "200%";
		zoom100Menu.Name = "zoom100Menu";
		zoom100Menu.Size = new Size(152, 22);
		zoom100Menu.Tag = "100%";
		zoom100Menu.Text = "100%";
		zoom50Menu.Name = "zoom50Menu";
		zoom50Menu.Size = new Size(152, 22);
		zoom50Menu.Tag = "50%";
		zoom50Menu.Text = "50%";
		zoom25Menu.Name = "zoom25Menu";
		zoom25Menu.Size = new Size(152, 22);
		zoom25Menu.Tag = "25%";
		zoom25Menu.Text = "25%";
		zoom175Menu.Name = "zoom175Menu";
		zoom175Menu.Size = new Size(152, 22);
		zoom175Menu.Tag = "175%";
		zoom175Menu.Text = "175%";
		zoom150Menu.Name = "zoom150Menu";
		zoom150Menu.Size = new Size(152, 22);
		zoom150Menu.Tag = "150%";
		zoom150Menu.Text = "150%";
		formatMenu.DropDownItems.AddRange(new ToolStripItem[] { wordWrapMenu, formatSeparator, fontMenu, fontBiggerMenu, fontSmallerMenu });
		formatMenu.Name = "formatMenu";
		formatMenu.Size = new Size(57, 21);
		formatMenu.Text = "F&ormat";
		wordWrapMenu.CheckOnClick = true;
		wordWrapMenu.Name = "wordWrapMenu";
		wordWrapMenu.Size = new Size(157, 22);
		wordWrapMenu.Text = "Word &Wrap";
		formatSeparator.Name = "toolStripSeparator12";
		formatSeparator.Size = new Size(154, 6);
		fontMenu.Image = AppResources.GetBitmap29();
		fontMenu.Name = "fontMenu";
		fontMenu.Size = new Size(157, 22);
		fontMenu.Text = "Font...";
		fontBiggerMenu.Image = AppResources.GetBitmap10();
		fontBiggerMenu.Name = "fontBiggerMenu";
		fontBiggerMenu.Size = new Size(157, 22);
		fontBiggerMenu.Text = "Bigger";
		fontSmallerMenu.Image = AppResources.GetBitmap09();
		fontSmallerMenu.Name = "fontSmallerMenu";
		fontSmallerMenu.Size = new Size(157, 22);
		fontSmallerMenu.Text = "Smaller";
		toolStrip.GripStyle = ToolStripGripStyle.Hidden;
		toolStrip.Items.AddRange(new ToolStripItem[] { tsReplaceButton, tsSeparator, tsFindButton, tsMenuButton, tsSaveButton });
		toolStrip.Location = new Point(0, 24);
		toolStrip.Name = "tsTools";
		toolStrip.Padding = new Padding(1, 0, 1, 0);
		toolStrip.Size = new Size(374, 25);
		toolStrip.TabIndex = 1;
		toolStrip.Text = "Toolstrip";
		tsReplaceButton.Alignment = ToolStripItemAlignment.Right;
		tsReplaceButton.Image = AppResources.GetBitmap60();
		tsReplaceButton.ImageTransparentColor = Color.Magenta;
		tsReplaceButton.Name = "tsReplaceButton";
		tsReplaceButton.Size = new Size(68, 22);
		tsReplaceButton.Text = "Repl&ace...";
		tsSeparator.Alignment = ToolStripItemAlignment.Right;
		tsSeparator.Name = "toolStripSeparator7";
		tsSeparator.Size = new Size(6, 25);
		tsFindButton.Alignment = ToolStripItemAlignment.Right;
		tsFindButton.Image = AppResources.GetBitmap62();
		tsFindButton.ImageTransparentColor = Color.Magenta;
		tsFindButton.Name = "tsFindButton";
		tsFindButton.Size = new Size(50, 22);
		tsFindButton.Text = "&Find";
		tsMenuButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
		tsMenuButton.DropDownItems.AddRange(new ToolStripItem[] { tsFileMenu, tsEditMenu, tsViewMenu, tsFormatMenu });
		tsMenuButton.ImageTransparentColor = Color.Magenta;
		tsMenuButton.Name = "tsMenuButton";
		tsMenuButton.Size = new Size(51, 22);
		tsMenuButton.Text = "&Menu";
		tsFileMenu.DropDownItems.AddRange(new ToolStripItem[] { tsSaveAsMenu, tsSaveMenu, tsFileSeparator, tsPrintMenu });
		tsFileMenu.Name = "tsFileMenu";
		tsFileMenu.Size = new Size(152, 22);
		tsFileMenu.Text = "&File";
		tsSaveAsMenu.Name = "tsSaveAsMenu";
		tsSaveMenu.ShortcutKeys = Keys.S | Keys.Control;
		tsSaveAsMenu.Size = new Size(149, 22);
		tsSaveAsMenu.Text = "Save &As...";
		tsSaveMenu.Image = AppResources.GetBitmap61();
		tsSaveMenu.Name = "tsSaveMenu";
		tsSaveMenu.Size = new Size(149, 22);
		tsSaveMenu.Text = "&Save";
		tsFileSeparator.Name = "toolStripSeparator6";
		tsFileSeparator.Size = new Size(146, 6);
		tsPrintMenu.Image = AppResources.GetBitmap57();
		tsPrintMenu.Name = "tsPrintMenu";
		tsPrintMenu.ShortcutKeys = Keys.P | Keys.Control;
		tsPrintMenu.Size = new Size(149, 22);
		tsPrintMenu.Text = "&Print";
		tsEditMenu.DropDownItems.AddRange(new ToolStripItem[] { tsUndoMenu, tsRedoMenu, tsEditSeparator1, tsCutMenu, tsCopyMenu, tsPasteMenu, tsEditSeparator2, tsSelectAllMenu, tsEditSeparator3, tsSearchMenu });
		tsEditMenu.Name = "tsEditMenu";
		tsEditMenu.Size = new Size(152, 22);
		tsEditMenu.Text = "&Edit";
		tsUndoMenu.Image = AppResources.GetBitmap74();
		tsUndoMenu.Name = "tsUndoMenu";
		tsUndoMenu.ShortcutKeys = Keys.Z | Keys.Control;
		tsUndoMenu.Size = new Size(164, 22);
		tsUndoMenu.Text = "&Undo";
		tsRedoMenu.Image = AppResources.GetBitmap59();
		tsRedoMenu.Name = "tsRedoMenu";
		tsRedoMenu.ShortcutKeys = Keys.Y | Keys.Control;
		tsRedoMenu.Size = new Size(164, 22);
		tsRedoMenu.Text = "&Redo";
		tsEditSeparator1.Name = "toolStripSeparator8";
		tsEditSeparator1.Size = new Size(161, 6);
		tsCutMenu.Image = AppResources.GetBitmap13();
		tsCutMenu.Name = "tsCutMenu";
		tsCutMenu.ShortcutKeys = Keys.X | Keys.Control;
		tsCutMenu.Size = new Size(164, 22);
		tsCutMenu.Text = "Cu&t";
		tsCopyMenu.Image = AppResources.GetBitmap11();
		tsCopyMenu.Name = "tsCopyMenu";
		tsCopyMenu.ShortcutKeys = Keys.C | Keys.Control;
		tsCopyMenu.Size = new Size(164, 22);
		tsCopyMenu.Text = "&Copy";
		tsPasteMenu.Image = AppResources.GetBitmap47();
		tsPasteMenu.Name = "tsPasteMenu";
		tsPasteMenu.ShortcutKeys = Keys.V | Keys.Control;
		tsPasteMenu.Size = new Size(164, 22);
		tsPasteMenu.Text = "&Paste";
		tsEditSeparator2.Name = "toolStripSeparator17";
		tsEditSeparator2.Size = new Size(161, 6);
		tsSelectAllMenu.Image = AppResources.GetBitmap64();
		tsSelectAllMenu.Name = "tsSelectAllMenu";
		tsSelectAllMenu.ShortcutKeys = Keys.A | Keys.Control;
		tsSelectAllMenu.Size = new Size(164, 22);
		tsSelectAllMenu.Text = "Select &All";
		tsEditSeparator3.Name = "toolStripSeparator18";
		tsEditSeparator3.Size = new Size(161, 6);
		tsSearchMenu.DropDownItems.AddRange(new ToolStripItem[] { tsFindMenu, tsFindNextMenu, tsFindPrevMenu, tsSearchSeparator, tsReplaceMenu });
		tsSearchMenu.Name = "tsSearchMenu";
		tsSearchMenu.Size = new Size(164, 22);
		tsSearchMenu.Text = "Find and R&eplace";
		tsFindMenu.Image = AppResources.GetBitmap62();
		tsFindMenu.Name = "tsFindMenu";
		tsFindMenu.ShortcutKeys = Keys.F | Keys.Control;
		tsFindMenu.Size = new Size(196, 22);
		tsFindMenu.Text = "&Find...";
		tsFindNextMenu.Name = "tsFindNextMenu";
		tsFindNextMenu.ShortcutKeys = Keys.F3;
		tsFindNextMenu.Size = new Size(196, 22);
		tsFindNextMenu.Text = "Find &Next";
		tsFindPrevMenu.Name = "tsFindPrevMenu";
		tsFindPrevMenu.ShortcutKeys = Keys.F3 | Keys.Shift;
		tsFindPrevMenu.Size = new Size(196, 22);
		tsFindPrevMenu.Text = "Find Pr&evious";
		tsSearchSeparator.Name = "toolStripSeparator19";
		tsSearchSeparator.Size = new Size(193, 6);
		tsReplaceMenu.Image = AppResources.GetBitmap60();
		tsReplaceMenu.Name = "tsReplaceMenu";
		tsReplaceMenu.ShortcutKeys = Keys.H | Keys.Control;
		tsReplaceMenu.Size = new Size(196, 22);
		tsReplaceMenu.Text = "Repl&ace...";
		tsViewMenu.DropDownItems.AddRange(new ToolStripItem[] { tsToggleMenuBarMenu, tsToggleToolBarMenu, tsViewSeparator1, tsToggleStatusMenu, tsViewSeparator2, tsZoomMenu });
		tsViewMenu.Name = "tsViewMenu";
		tsViewMenu.Size = new Size(152, 22);
		tsViewMenu.Text = "&View";
		tsToggleMenuBarMenu.CheckOnClick = true;
		tsToggleMenuBarMenu.Name = "tsToggleToolbarMenu";
		tsToggleMenuBarMenu.Size = new Size(152, 22);
		tsToggleMenuBarMenu.Text = "&Menu";
		tsToggleToolBarMenu.CheckOnClick = true;
		tsToggleToolBarMenu.Name = "tsToggleMenubarMenu";
		tsToggleToolBarMenu.Size = new Size(152, 22);
		tsToggleToolBarMenu.Text = "&Toolbar";
		tsViewSeparator1.Name = "toolStripSeparator11";
		tsViewSeparator1.Size = new Size(149, 6);
		tsToggleStatusMenu.CheckOnClick = true;
		tsToggleStatusMenu.Name = "tsToggleStatusMenu";
		tsToggleStatusMenu.Size = new Size(152, 22);
		tsToggleStatusMenu.Text = "&Status";
		tsFormatMenu.DropDownItems.AddRange(new ToolStripItem[] { tsWordWrapMenu, tsFormatSeparator, tsFontMenu, tsFontBiggerMenu, tsFontSmallerMenu });
		tsFormatMenu.Name = "tsZoomMenu";
		tsFormatMenu.Size = new Size(152, 22);
		tsFormatMenu.Text = "F&ormat";
		tsWordWrapMenu.CheckOnClick = true;
		tsWordWrapMenu.Name = "tsWordWrapMenu";
		tsWordWrapMenu.Size = new Size(157, 22);
		tsWordWrapMenu.Text = "Word &Wrap";
		tsFormatSeparator.Name = "toolStripSeparator10";
		tsFormatSeparator.Size = new Size(154, 6);
		tsFontMenu.Image = AppResources.GetBitmap29();
		tsFontMenu.Name = "tsFontMenu";
		tsFontMenu.Size = new Size(157, 22);
		tsFontMenu.Text = "Font...";
		tsFontBiggerMenu.Image = AppResources.GetBitmap10();
		tsFontBiggerMenu.Name = "tsFontBiggerMenu";
		tsFontBiggerMenu.Size = new Size(157, 22);
		tsFontBiggerMenu.Text = "Bigger";
		tsFontSmallerMenu.Image = AppResources.GetBitmap09();
		tsFontSmallerMenu.Name = "tsFontSmallerMenu";
		tsFontSmallerMenu.Size = new Size(157, 22);
		tsFontSmallerMenu.Text = "Smaller";
		tsSaveButton.Image = AppResources.GetBitmap61();
		tsSaveButton.ImageTransparentColor = Color.Magenta;
		tsSaveButton.Name = "tsSaveButton";
		tsSaveButton.Size = new Size(69, 22);
		tsSaveButton.Text = "&Save";
		tsSaveButton.ToolTipText = "Save File";
		tsSaveButton.Visible = false;
		statusBar.Items.AddRange(new ToolStripItem[] { statusPositionText, statusCaptionText, statusZoomFigure, statusMinusButton, statusZoomSlider, statusPlusButton });
		statusBar.Location = new Point(0, 161);
		statusBar.Name = "statusStrip";
		statusBar.Padding = new Padding(1, 0, 10, 0);
		statusBar.Size = new Size(374, 47);
		statusBar.SizingGrip = false;
		statusBar.TabIndex = 2;
		statusBar.Text = "StatusBar";
		statusPositionText.Name = "statusPositionText";
		statusPositionText.Size = new Size(89, 42);
		statusPositionText.Text = "Ln 1, Col 1";
		statusCaptionText.Name = "statusCaptionText";
		statusCaptionText.Size = new Size(175, 42);
		statusCaptionText.Spring = true;
		statusCaptionText.Text = "Untitled";
		statusZoomFigure.Name = "statusZoomFigure";
		statusZoomFigure.Size = new Size(35, 42);
		statusZoomFigure.Text = "100%";
		statusMinusButton.Image = AppResources.GetBitmap40();
		statusMinusButton.Name = "statusMinusButton";
		statusMinusButton.Size = new Size(16, 42);
		statusZoomSlider.Name = "statusZoomSlider";
		statusZoomSlider.Size = new Size(32, 45);
		statusPlusButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		statusPlusButton.Image = AppResources.GetBitmap56();
		statusPlusButton.Name = "statusPlusButton";
		statusPlusButton.Size = new Size(16, 42);
		editor.BorderStyle = BorderStyle.None;
		editor.Dock = DockStyle.Fill;
		editor.Location = new Point(0, 49);
		editor.Margin = new Padding(2);
		editor.Name = "editbox";
		editor.Size = new Size(374, 112);
		editor.TabIndex = 3;
		editor.Text = "";
		editorContextMenu.Items.AddRange(new ToolStripItem[] { cmUndo, cmRedo, cmSeparator, cmCut, cmCopy, cmPaste });
		editorContextMenu.Name = "cmEditor";
		editorContextMenu.Size = new Size(104, 120);
		cmUndo.Image = AppResources.GetBitmap74();
		cmUndo.Name = "cmUndo";
		cmUndo.Size = new Size(103, 22);
		cmUndo.Text = "&Undo";
		cmRedo.Image = AppResources.GetBitmap59();
		cmRedo.Name = "cmRedo";
		cmRedo.Size = new Size(103, 22);
		cmRedo.Text = "&Redo";
		cmSeparator.Name = "toolStripSeparator3";
		cmSeparator.Size = new Size(100, 6);
		cmCut.Image = AppResources.GetBitmap13();
		cmCut.Name = "cmCut";
		cmCut.Size = new Size(103, 22);
		cmCut.Text = "Cu&t";
		cmCopy.Image = AppResources.GetBitmap11();
		cmCopy.Name = "cmCopy";
		cmCopy.Size = new Size(103, 22);
		cmCopy.Text = "&Copy";
		cmPaste.Image = AppResources.GetBitmap47();
		cmPaste.Name = "cmPaste";
		cmPaste.Size = new Size(103, 22);
		cmPaste.Text = "&Paste";
		tsViewSeparator2.Name = "toolStripSeparator24";
		tsViewSeparator2.Size = new Size(149, 6);
		tsZoomMenu.DropDownItems.AddRange(new ToolStripItem[] { tsZoom500Menu, tsZoom200Menu, tsZoom100Menu, tsZoom50Menu, tsZoom25Menu, tsZoom175Menu, tsZoom150Menu });
		tsZoomMenu.Name = "cmZoomMenu";
		tsZoomMenu.Size = new Size(152, 22);
		tsZoomMenu.Text = "&Zoom";
		tsZoom500Menu.Name = "cz500Menu";
		tsZoom500Menu.Size = new Size(152, 22);
		tsZoom500Menu.Text = "500%";
		tsZoom200Menu.Name = "cz200Menu";
		tsZoom200Menu.Size = new Size(152, 22);
		tsZoom200Menu.Text = "200%";
		tsZoom100Menu.Name = "cz100Menu";
		tsZoom100Menu.Size = new Size(152, 22);
		tsZoom100Menu.Text = "100%";
		tsZoom50Menu.Name = "cz50Menu";
		tsZoom50Menu.Size = new Size(152, 22);
		tsZoom50Menu.Text = "50%";
		tsZoom25Menu.Name = "cz25Menu";
		tsZoom25Menu.Size = new Size(152, 22);
		tsZoom25Menu.Text = "25%";
		tsZoom175Menu.Name = "cz175Menu";
		tsZoom175Menu.Size = new Size(152, 22);
		tsZoom175Menu.Text = "175%";
		tsZoom150Menu.Name = "cz150Menu";
		tsZoom150Menu.Size = new Size(152, 22);
		tsZoom150Menu.Text = "150%";
		AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(374, 208);
		Controls.Add(editor);
		Controls.Add(statusBar);
		Controls.Add(toolStrip);
		Controls.Add(mainMenu);
		MainMenuStrip = mainMenu;
		Margin = new Padding(2);
		MinimumSize = new Size(300, 170);
		Name = "Editor";
		ShowIcon = false;
		SizeGripStyle = SizeGripStyle.Hide;
		StartPosition = FormStartPosition.Manual;
		Text = "Simple Text Editor";
		mainMenu.ResumeLayout(false);
		mainMenu.PerformLayout();
		toolStrip.ResumeLayout(false);
		toolStrip.PerformLayout();
		statusBar.ResumeLayout(false);
		statusBar.PerformLayout();
		editorContextMenu.ResumeLayout(false);
		ResumeLayout(false);
		PerformLayout();
	}

	public int GetStartupMode() { return startupMode; }

	public Document GetDocument() { return document; }

	public bool GetIsNewDocumentFlag() { return isNewDocument; }

	public void SetIsNewDocument(bool value) { isNewDocument = value; }

	public bool IsEditorEmpty()
	{
		return editor.Text.Trim(new[] { ' ', '\t', '\r', '\n' }).Length < 1;
	}

	public bool GetIsModified() { return isModified; }

	public void SetIsModified(bool value) { isModified = value; UpdateTitle(); }

	private void OnAutoSaveTick(object sender, EventArgs e)
	{
		if (settings.AutoSave && isModified)
		{
			TrySave(false);
		}
	}

	private void OnEditorTextChanged(object sender, EventArgs e)
	{
		if (!isLoading && !isModified)
		{
			isModified = true;
			UpdateTitle();
			if (settings.AutoSave)
			{
				autoSaveTimer.Restart();
			}
		}
	}

	private void OnEditorSelectionChanged(object sender, EventArgs e)
	{
		int line = 0;
		int column = 0;
		int selectionLength = 0;
		try
		{
			int start = editor.SelectionStart;
			selectionLength = editor.SelectionLength;
			if (start >= 0)
			{
				line = editor.GetLineFromCharIndex(start);
				if (line >= 0)
				{
					int lineStart = editor.GetFirstCharIndexFromLine(line);
					if (lineStart >= 0)
					{
						column = Math.Max(0, start - lineStart);
					}
				}
				else
				{
					line = 0;
				}
			}
		}
		catch { }
		statusPositionText.Text = "Ln " + (line + 1) + ", Col " + (column + 1) + " (" +
		   selectionLength + ")";
	}

	private void OnEditorKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return && e.Control && !e.Shift && !e.Alt ||
		    e.KeyCode == Keys.Escape && !e.Control && !e.Shift && !e.Alt)
		{
			e.SuppressKeyPress = e.Handled = true;
			OnExitClick(this, null);
			return;
		}
		if (e.KeyCode == Keys.Return && !e.Control && e.Alt && !e.Shift)
		{
			e.SuppressKeyPress = e.Handled = true;
			if (WindowState == FormWindowState.Normal)
			{
				WindowState = FormWindowState.Maximized;
			}
			else if (WindowState == FormWindowState.Maximized)
			{
				WindowState = FormWindowState.Normal;
			}
		}
	}

	private void OnSaveClick(object sender, EventArgs e)
	{
		TrySave(true);
	}

	private void OnExitClick(object sender, EventArgs e)
	{
		Close();
	}

	private void OnEditMenuOpening(object sender, EventArgs e)
	{
		tsUndoMenu.Enabled = undoMenu.Enabled = editor.CanUndo;
		tsRedoMenu.Enabled = redoMenu.Enabled = editor.CanRedo;
	}

	private void OnViewMenuOpening(object sender, EventArgs e)
	{
		tsToggleMenuBarMenu.Checked = toggleMenuBarMenu.Checked = mainMenu.Visible;
		tsToggleToolBarMenu.Checked = toggleToolBarMenu.Checked = toolStrip.Visible;
		tsToggleStatusMenu.Checked = toggleStatusMenu.Checked = statusBar.Visible;
	}

	private void OnToggleMenuBarClick(object sender, EventArgs e)
	{
		SuspendLayout();
		settings.AdvancedSection.ShowMenuBar = mainMenu.Visible = toggleMenuBarMenu.Checked;
		settings.AdvancedSection.ShowToolBar = toolStrip.Visible = !toggleMenuBarMenu.Checked;
		ResumeLayout();
	}

	private void OnToggleToolBarClick(object sender, EventArgs e)
	{
		SuspendLayout();
		settings.AdvancedSection.ShowToolBar = toolStrip.Visible = toggleToolBarMenu.Checked;
		settings.AdvancedSection.ShowMenuBar = mainMenu.Visible = !toggleToolBarMenu.Checked;
		ResumeLayout();
	}

	private void OnToggleStatusClick(object sender, EventArgs e)
	{
		settings.AdvancedSection.ShowStatusBar = statusBar.Visible = toggleStatusMenu.Checked;
	}

	private void OnZoomMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
	{
		try
		{
			int percent = 100;
			if (int.TryParse(e.ClickedItem.Text.Substring(0,
			   e.ClickedItem.Text.Length - 1), NumberStyles.Number,
			   NumberFormatInfo.InvariantInfo, out percent))
			{
				settings.AdvancedSection.Zoom = 0.01 * percent;
				ApplyZoom();
			}
		}
		catch { }
	}

	private void OnFormatMenuOpening(object sender, EventArgs e)
	{
		tsWordWrapMenu.Checked = wordWrapMenu.Checked = editor.WordWrap;
	}

	private void OnWordWrapClick(object sender, EventArgs e)
	{
		settings.AdvancedSection.WordWrap = editor.WordWrap = wordWrapMenu.Checked;
	}

	private void OnContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
	{
		cmUndo.Enabled = editor.CanUndo;
		cmRedo.Enabled = editor.CanRedo;
	}

	private void OnTsToggleMenuBarClick(object sender, EventArgs e)
	{
		SuspendLayout();
		settings.AdvancedSection.ShowMenuBar = mainMenu.Visible = tsToggleMenuBarMenu.Checked;
		settings.AdvancedSection.ShowToolBar = toolStrip.Visible = !tsToggleMenuBarMenu.Checked;
		ResumeLayout();
	}

	private void OnTsToggleToolBarClick(object sender, EventArgs e)
	{
		SuspendLayout();
		settings.AdvancedSection.ShowToolBar = toolStrip.Visible = tsToggleToolBarMenu.Checked;
		settings.AdvancedSection.ShowMenuBar = mainMenu.Visible = !tsToggleToolBarMenu.Checked;
		ResumeLayout();
	}

	private void OnTsToggleStatusClick(object sender, EventArgs e)
	{
		settings.AdvancedSection.ShowStatusBar = statusBar.Visible = tsToggleStatusMenu.Checked;
	}

	private void OnTsWordWrapClick(object sender, EventArgs e)
	{
		settings.AdvancedSection.WordWrap = editor.WordWrap = tsWordWrapMenu.Checked;
	}

	private void OnZoomOutClick(object sender, EventArgs e)
	{
		int current = (int)(100.0 * settings.AdvancedSection.Zoom);
		int target = Math.Max(statusZoomSlider.GetTrackBar().Minimum, current - 5);
		if (Math.Abs(current - target) < 1)
		{
			return;
		}
		settings.AdvancedSection.Zoom = 0.01 * target;
		ApplyZoom();
	}

	private void OnZoomInClick(object sender, EventArgs e)
	{
		int current = (int)(100.0 * settings.AdvancedSection.Zoom);
		int target = Math.Min(statusZoomSlider.GetTrackBar().Maximum, current + 5);
		if (Math.Abs(current - target) < 1)
		{
			return;
		}
		settings.AdvancedSection.Zoom = 0.01 * target;
		ApplyZoom();
	}

	private void OnZoomSliderValueChanged(object sender, EventArgs e)
	{
		int current = (int)(100.0 * settings.AdvancedSection.Zoom);
		int target = statusZoomSlider.GetTrackBar().Value;
		if (Math.Abs(target - current) < 1)
		{
			return;
		}
		settings.AdvancedSection.Zoom = 0.01 * target;
		ApplyZoom();
	}

	private void OnZoomSliderGotFocus(object sender, EventArgs e)
	{
		editor.Select();
	}

	private void OnZoomResetClick(object sender, EventArgs e)
	{
		if (Math.Abs(settings.AdvancedSection.Zoom - 1.0) < 0.01)
		{
			return;
		}
		settings.AdvancedSection.Zoom = 1.0;
		ApplyZoom();
	}

	protected override void OnLoad(EventArgs e)
	{
		isLoading = true;
		editor.LoadDocument(settings, document);
		editor.Focus();
		editor.SelectionStart = 0;
		editor.SelectionLength = 0;
		isLoading = false;
		Visible = startupMode == 0;
		base.OnLoad(e);
		if (startupMode == 1)
		{
			editor.OnSaveAsClick(this, null);
			Dispose();
		}
		else if (startupMode == 2)
		{
			editor.OnPrintClick(this, null);
			Dispose();
		}
	}

	protected override void OnClosing(
	  System.ComponentModel.CancelEventArgs e)
	{
		if (startupMode == 0)
		{
			SaveWindowSettings();
			if (!TrySave(true))
			{
				e.Cancel = true;
			}
		}
		base.OnClosing(e);
	}

	private void InitializeMenuActions()
	{
		mainMenu.GetRenderer().drawBorder = true;
		mainMenu.GetRenderer().cornerRadius = 3;
		saveAsMenu.Click += editor.OnSaveAsClick;
		saveMenu.Click += OnSaveClick;
		printMenu.Click += editor.OnPrintClick;
		exitMenu.Click += OnExitClick;
		editMenu.DropDownOpening += OnEditMenuOpening;
		undoMenu.Click += editor.OnUndoClick;
		redoMenu.Click += editor.OnRedoClick;
		cutMenu.Click += editor.OnCutClick;
		copyMenu.Click += editor.OnCopyClick;
		pasteMenu.Click += editor.OnPasteClick;
		selectAllMenu.Click += editor.OnSelectAllClick;
		findMenu.Click += editor.OnFindClick;
		findNextMenu.Click += editor.OnFindNextClick;
		findPrevMenu.Click += editor.OnFindPreviousClick;
		replaceMenu.Click += editor.OnReplaceClick;
		viewMenu.DropDownOpening += OnViewMenuOpening;
		toggleMenuBarMenu.Click += OnToggleMenuBarClick;
		toggleToolBarMenu.Click += OnToggleToolBarClick;
		toggleStatusMenu.Click += OnToggleStatusClick;
		zoomMenu.DropDownItemClicked += OnZoomMenuItemClicked;
		formatMenu.DropDownOpening += OnFormatMenuOpening;
		wordWrapMenu.Click += OnWordWrapClick;
		fontMenu.Click += editor.OnFontClick;
		fontBiggerMenu.Click += editor.OnFontBiggerClick;
		fontSmallerMenu.Click += editor.OnFontSmallerClick;
	}

	private void InitializeContextActions()
	{
		editorContextMenu.Opening += OnContextMenuOpening;
		cmUndo.Click += editor.OnUndoClick;
		cmRedo.Click += editor.OnRedoClick;
		cmCut.Click += editor.OnCutClick;
		cmCopy.Click += editor.OnCopyClick;
		cmPaste.Click += editor.OnPasteClick;
	}

	private void InitializeToolStripActions()
	{
		toolStrip.GetRenderer().drawBorder = true;
		toolStrip.GetRenderer().cornerRadius = 3;
		tsSaveAsMenu.Click += editor.OnSaveAsClick;
		tsSaveMenu.Click += OnSaveClick;
		tsPrintMenu.Click += editor.OnPrintClick;
		tsEditMenu.DropDownOpening += OnEditMenuOpening;
		tsUndoMenu.Click += editor.OnUndoClick;
		tsRedoMenu.Click += editor.OnRedoClick;
		tsCutMenu.Click += editor.OnCutClick;
		tsCopyMenu.Click += editor.OnCopyClick;
		tsPasteMenu.Click += editor.OnPasteClick;
		tsSelectAllMenu.Click += editor.OnSelectAllClick;
		tsFindMenu.Click += editor.OnFindClick;
		tsFindNextMenu.Click += editor.OnFindNextClick;
		tsFindPrevMenu.Click += editor.OnFindPreviousClick;
		tsReplaceMenu.Click += editor.OnReplaceClick;
		tsViewMenu.DropDownOpening += OnViewMenuOpening;
		tsToggleMenuBarMenu.Click += OnTsToggleMenuBarClick;
		tsToggleToolBarMenu.Click += OnTsToggleToolBarClick;
		tsToggleStatusMenu.Click += OnTsToggleStatusClick;
		tsZoomMenu.DropDownItemClicked += OnZoomMenuItemClicked;
		tsFormatMenu.DropDownOpening += OnFormatMenuOpening;
		tsWordWrapMenu.Click += OnTsWordWrapClick;
		tsFontMenu.Click += editor.OnFontClick;
		tsFontBiggerMenu.Click += editor.OnFontBiggerClick;
		tsFontSmallerMenu.Click += editor.OnFontSmallerClick;
		tsSaveButton.Click += editor.OnSaveAsClick;
		tsFindButton.Click += editor.OnFindClick;
		tsReplaceButton.Click += editor.OnReplaceClick;
	}

	private void InitializeStatusBarComponents()
	{
		statusBar.GetRenderer().drawBackground = true;
		statusBar.GetRenderer().cornerRadius = 3;
		var trackBar = (TrackBar)statusZoomSlider.Control;
		trackBar.AutoSize = false;
		trackBar.TickStyle = TickStyle.None;
		trackBar.MinimumSize = trackBar.MaximumSize = trackBar.Size =
		   new Size(100, 22);
		trackBar.Minimum = 25;
		trackBar.Maximum = 500;
		trackBar.ValueChanged += OnZoomSliderValueChanged;
		trackBar.TabStop = false;
		statusZoomSlider.GotFocus += OnZoomSliderGotFocus;
		statusMinusButton.Click += OnZoomOutClick;
		statusPlusButton.Click += OnZoomInClick;
		statusZoomFigure.Click += OnZoomResetClick;
	}

	private void LoadWindowSettings()
	{
		var placement = new WindowPlacement(settings.AdvancedSection.Monitor,
		   settings.AdvancedSection.Left, settings.AdvancedSection.Top, settings.AdvancedSection.Width, settings.AdvancedSection.Height);
		if (placement.ComputeBounds(32))
		{
			int width = placement.BoundsWidth < 1 ? 400 : Math.Max(
			   MinimumSize.Width, placement.BoundsWidth);
			int height = placement.BoundsHeight < 1 ? 300 : Math.Max(
			   MinimumSize.Height, placement.BoundsHeight);
			StartPosition = FormStartPosition.Manual;
			WindowState = settings.AdvancedSection.WindowState;
			Bounds = new Rectangle(placement.BoundsX, placement.BoundsY, width, height);
		}
		else
		{
			StartPosition = FormStartPosition.WindowsDefaultLocation;
			WindowState = settings.AdvancedSection.WindowState;
		}
		if (settings.AdvancedSection.ShowMenuBar)
		{
			mainMenu.Visible = true;
			toolStrip.Visible = settings.AdvancedSection.ShowToolBar = false;
		}
		else if (settings.AdvancedSection.ShowToolBar)
		{
			toolStrip.Visible = true;
			mainMenu.Visible = settings.AdvancedSection.ShowMenuBar = false;
		}
		else
		{
			mainMenu.Visible = settings.AdvancedSection.ShowMenuBar = true;
			toolStrip.Visible = settings.AdvancedSection.ShowToolBar = false;
		}
		statusBar.Visible = settings.AdvancedSection.ShowStatusBar;
		ApplyZoom();
	}

	private void ApplyZoom()
	{
		int percent = (int)(100.0 * settings.AdvancedSection.Zoom);
		statusZoomSlider.GetTrackBar().Value = Math.Min(Math.Max(
		   statusZoomSlider.GetTrackBar().Minimum, percent), statusZoomSlider.GetTrackBar().Maximum);
		statusZoomFigure.Text = percent + "%";
		editor.ZoomFactor = 0.01f * statusZoomSlider.GetTrackBar().Value;
	}

	private void SaveWindowSettings()
	{
		var placement = new WindowPlacement(Bounds);
		placement.ComputePlacement();
		settings.AdvancedSection.Monitor = placement.Monitor;
		settings.AdvancedSection.Left = placement.Left;
		settings.AdvancedSection.Top = placement.Top;
		settings.AdvancedSection.Width = placement.Width;
		settings.AdvancedSection.Height = placement.Height;
		settings.AdvancedSection.WindowState = WindowState;
	}

	private bool TrySave(bool showError)
	{
		try
		{
			if (!isModified)
			{
				return true;
			}

			if (editor.TextLength < 1 && isNewDocument)
			{
				return true;
			}

			if (editor.SaveDocument())
			{
				isModified = false;
				UpdateTitle();
				return true;
			}
		}
		catch { }

		if (showError)
		{
			var caption = "Warning";
			var message = "The changes to your file could not be saved.";
			MessageBox.Show(message, caption, MessageBoxButtons.OK,
			   MessageBoxIcon.Hand);
		}
		return false;
	}

	private void UpdateTitle()
	{
		string title = "Simple Text Editor";
		if (isModified)
		{
			title += " (Unsaved)";
		}
		Text = title;
	}
}
