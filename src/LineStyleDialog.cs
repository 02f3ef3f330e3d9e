using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

//----------------------------------------------------------------------------

public sealed class LineStyleDialog : BaseForm
{
 private Label            l_Prefix;
 private NumericUpDown    numeric_W;
 private Label            l_MarginLR;
 private TaggedComboBox   combo_Preset;
 private ColorButton      panel_BG;
 private Label            l_BG;
 private Label            l_Preset;
 private Label            l_Format;
 private TableLayoutPanel tableLayoutPanel1;
 private Button           button_Close;
 private EventHandler     DataChanged;

 public int            selectedStyle;

 private bool          internal_update       = false;
 public  double        lineWidth             = 1.0;
 public  Color         lineColor             = Color.Black;

 public LineStyleDialog() : base()
 {
  InitializeComponent_();
  _RefreshToken_AspectRatioNames();
  _Refresh_combo_Preset_Width();
    
  //----
    
  numeric_W.Minimum       = new decimal(1);
  numeric_W.Maximum       = new decimal(50);
  numeric_W.DecimalPlaces = 0;
  numeric_W.Increment     = new decimal(1);
  
  //--
    
  combo_Preset  .SelectedIndexChanged += new EventHandler(On_SelectedChanged_PresetCombo_nIndex);
  panel_BG      .AddChangedHandler (new EventHandler(On_SelectedChanged_PresetCombo_nIndex));
  panel_BG      .AddClickHandler(new EventHandler(On_SelectedChanged_PresetCombo_nIndex));
  
  this.numeric_W.ValueChanged += new System.EventHandler(this.On_SelectedChanged_PresetCombo_nIndex);
  this.button_Close.Click     += new System.EventHandler(this.On_Click_Button_Close);
 }

 //--------------------------------------------------------------------------

 private void InitializeComponent_()
 {
  // Диалоговое окно: Нужно только Закрыть.
  this.button_Close = new Button();
  
  // Основные вещи.
  this.l_Prefix     = new Label();
  this.numeric_W    = new NumericUpDown();
  this.l_MarginLR   = new Label();
  this.combo_Preset = new TaggedComboBox();
  this.panel_BG     = new ColorButton();
  this.l_BG         = new Label();
  this.l_Preset     = new Label();
  this.l_Format     = new Label();
  
  this.tableLayoutPanel1 = new TableLayoutPanel();
  ((System.ComponentModel.ISupportInitialize)this.numeric_W).BeginInit();
  this.tableLayoutPanel1.SuspendLayout();
  this.SuspendLayout();
  
  //
  // button_Close
  //
  this.button_Close.Anchor       = AnchorStyles.Bottom | AnchorStyles.Right;
  this.button_Close.AutoSize     = true;
  this.button_Close.Location     = new Point(219, 100);
  this.button_Close.Margin       = new Padding(3, 3, 0, 0);
  this.button_Close.Name         = "button_Close";
  this.button_Close.Size         = new Size(75, 23);
  this.button_Close.TabIndex     = 8;
  this.button_Close.Text         = "Close";
  this.button_Close.UseVisualStyleBackColor = true;
  
  // Остальное.
  //
  // l_Prefix
  //
  this.l_Prefix.Anchor     = AnchorStyles.Left;
  this.l_Prefix.AutoSize   = true;
  this.l_Prefix.Location   = new Point(154, 60);
  this.l_Prefix.Name       = "l_Prefix";
  this.l_Prefix.Size       = new Size(18, 13);
  this.l_Prefix.TabIndex   = 6;
  this.l_Prefix.Text       = "%";
  this.l_Prefix.TextAlign  = ContentAlignment.MiddleLeft;
  //
  // numeric_W
  //
  this.numeric_W.DecimalPlaces  = 1;
  this.numeric_W.Increment      = new decimal(new int[] { 1, 0, 0, 65536 });
  this.numeric_W.Location       = new Point(88, 57);
  this.numeric_W.Name           = "numeric_W";
  this.numeric_W.Size           = new Size(60, 20);
  this.numeric_W.TabIndex       = 5;
  this.numeric_W.TextAlign      = HorizontalAlignment.Right;
  this.numeric_W.Value          = new decimal(new int[] { 1, 0, 0, 0});
  //
  // l_MarginLR
  //
  this.l_MarginLR.Anchor = AnchorStyles.Left;
  this.l_MarginLR.AutoSize = true;
  this.l_MarginLR.Location = new Point(0, 60);
  this.l_MarginLR.Margin = new Padding(0, 0, 3, 0);
  this.l_MarginLR.Name = "l_MarginLR";
  this.l_MarginLR.Size = new Size(59, 13);
  this.l_MarginLR.TabIndex = 4;
  this.l_MarginLR.Text = "Size scale:";
  this.l_MarginLR.TextAlign = ContentAlignment.MiddleLeft;
  //
  // combo_Preset
  //
  this.combo_Preset.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
  this.tableLayoutPanel1.SetColumnSpan(this.combo_Preset, 2);
  this.combo_Preset.DropDownStyle = ComboBoxStyle.DropDownList;
  this.combo_Preset.FormattingEnabled = true;
  this.combo_Preset.Location = new Point(88, 3);
  this.combo_Preset.Margin = new Padding(3, 3, 0, 3);
  this.combo_Preset.Name = "combo_Preset";
  this.combo_Preset.Size = new Size(206, 21);
  this.combo_Preset.TabIndex = 1;
  //
  // panel_BG
  //
  this.panel_BG.SetBorderStyle(Border3DStyle.SunkenOuter);
  this.panel_BG.Cursor = Cursors.Hand;
  this.panel_BG.Location = new Point(88, 30);
  this.panel_BG.Name = "panel_BG";
  this.panel_BG.SetColor(Color.Black);
  this.panel_BG.Size = new Size(60, 21);
  this.panel_BG.TabIndex = 3;
  this.panel_BG.TabStop = false;
  this.panel_BG.Text = "  ";
  //
  // l_BG
  //
  this.l_BG.Anchor = AnchorStyles.Left;
  this.l_BG.AutoSize = true;
  this.l_BG.Location = new Point(0, 34);
  this.l_BG.Margin = new Padding(0, 0, 3, 0);
  this.l_BG.Name = "l_BG";
  this.l_BG.Size = new Size(64, 13);
  this.l_BG.TabIndex = 2;
  this.l_BG.Text = "Background:";
  this.l_BG.TextAlign = ContentAlignment.MiddleLeft;
  //
  // l_Preset
  //
  this.l_Preset.Anchor = AnchorStyles.Left;
  this.l_Preset.AutoSize = true;
  this.l_Preset.Location = new Point(0, 7);
  this.l_Preset.Margin = new Padding(0, 0, 23, 0);
  this.l_Preset.Name = "l_Preset";
  this.l_Preset.Size = new Size(62, 13);
  this.l_Preset.TabIndex = 0;
  this.l_Preset.Text = "Work using:";
  this.l_Preset.TextAlign = ContentAlignment.MiddleLeft;
  //
  // l_Format
  //
  this.l_Format.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
  this.l_Format.BorderStyle = BorderStyle.Fixed3D;
  this.tableLayoutPanel1.SetColumnSpan(this.l_Format, 3);
  this.l_Format.Location = new Point(0, 87);
  this.l_Format.Margin = new Padding(0, 7, 0, 7);
  this.l_Format.Name = "l_Format";
  this.l_Format.Size = new Size(294, 2);
  this.l_Format.TabIndex = 7;
  //
  // tableLayoutPanel1
  //
  this.tableLayoutPanel1.AutoSize = true;
  this.tableLayoutPanel1.ColumnCount = 3;
  this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
  this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
  this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
  this.tableLayoutPanel1.Controls.Add(this.button_Close, 2, 4);
  this.tableLayoutPanel1.Controls.Add(this.l_Prefix, 2, 2);
  this.tableLayoutPanel1.Controls.Add(this.l_Format, 0, 3);
  this.tableLayoutPanel1.Controls.Add(this.numeric_W, 1, 2);
  this.tableLayoutPanel1.Controls.Add(this.l_Preset, 0, 0);
  this.tableLayoutPanel1.Controls.Add(this.panel_BG, 1, 1);
  this.tableLayoutPanel1.Controls.Add(this.combo_Preset, 1, 0);
  this.tableLayoutPanel1.Controls.Add(this.l_MarginLR, 0, 2);
  this.tableLayoutPanel1.Controls.Add(this.l_BG, 0, 1);
  this.tableLayoutPanel1.Dock = DockStyle.Fill;
  this.tableLayoutPanel1.Location = new Point(10, 10);
  this.tableLayoutPanel1.Name = "tableLayoutPanel1";
  this.tableLayoutPanel1.RowCount = 5;
  this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
  this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
  this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
  this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
  this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
  this.tableLayoutPanel1.Size = new Size(294, 123);
  this.tableLayoutPanel1.TabIndex = 0;
  //
  // LineStyleDialog
  //
  this.AutoSize = true;
  this.ClientSize = new Size(314, 143);
  this.Controls.Add(this.tableLayoutPanel1);
  this.FormBorderStyle = FormBorderStyle.FixedDialog;
  this.MaximizeBox     = false;
  this.MinimizeBox     = false;
  this.MinimumSize     = new Size(320, 175);
  this.Name            = "JustResize";
  this.Padding         = new Padding(10);
  this.ShowIcon        = false;
  this.ShowInTaskbar   = false;
  this.SizeGripStyle   = SizeGripStyle.Hide;
  this.StartPosition   = FormStartPosition.CenterParent;
  this.Text            = "Setup";
  ((System.ComponentModel.ISupportInitialize)this.numeric_W).EndInit();
  this.tableLayoutPanel1.ResumeLayout(false);
  this.tableLayoutPanel1.PerformLayout();
  this.ResumeLayout(false);
  this.PerformLayout();
 }

 //--------------------------------------------------------------------
 // Events
 //--------------------------------------------------------------------

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void AddChangedHandler   (System.EventHandler  e){DataChanged += e;}
 [MethodImpl(MethodImplOptions.Synchronized)]
 public void RemoveChangedHandler(System.EventHandler  e){DataChanged -= e;}

 //---

 private void On_SelectedChanged_PresetCombo_nIndex(Object sender, System.EventArgs e)
 {
  _RefreshData();
 }
 
 private void On_Click_Button_Close(Object sender, System.EventArgs e)
 {
  this.Close();
 }

 protected override void OnLoad(EventArgs e)
 {
  base.OnLoad(e);
  
  Initialize();
  _UpdateData();
 }

 //--------------------------------------------------------------------

 public override void TranslateResource(SelectionManager namedText, string owner)
 {
  base.TranslateResource(namedText, owner);
  
  panel_BG.ApplyDisplayContext(namedText, "ColorButton");
 }

 public override void Initialize()
 {
  this.Text                = TranslateText("title_UserSettings", "Setup");

  this.l_Preset.Text       = TranslateText("label_Preset",     "Work using:");

  //--------------------

  this.l_MarginLR.Text     = TranslateText("label_SizeScale"     , "Size scale:");
  this.l_Prefix.Text       = TranslateText("label_MeasurementPrefix" , "%");

  this.l_BG.Text           = TranslateText("label_BackgroundColor" , "Background:");

  this.button_Close.Text   = TranslateText("button_Close"    , "Close");

  //--------------------
  
  _RefreshToken_AspectRatioNames();
  _Refresh_combo_Preset_Width();
 }

 //--------------------------------------------------------------------

 private void _UpdateData()
 {
  internal_update = true;
  
   // Пресет.
  this.combo_Preset.SelectByNumber(selectedStyle, 1);

   // Фон
  this.panel_BG.SetColor(lineColor);

   // Вообще, если value выходит за границы, то нужно показать в NumericUpDown это.
  this.numeric_W.Value = Math.Min(numeric_W.Maximum,
                                  Math.Max(numeric_W.Minimum, (decimal)(int) lineWidth));
                                  
  internal_update = false;
 }

 private void _RefreshData()
 {
  if (this.internal_update)
   return;

  selectedStyle       = combo_Preset.GetSelectedNumber(selectedStyle);
  lineWidth           = (double) this.numeric_W.Value;
  
  this.lineColor = this.panel_BG.GetColor();
  
  if (null != DataChanged)
	   DataChanged(this, null);
 }

 private void _RefreshToken_AspectRatioNames()
 {
  combo_Preset.BeginUpdate();
  int oldSelected = combo_Preset.SelectedIndex;

  combo_Preset.Items.Clear();
  combo_Preset.AddItem(TranslateText("preset_FullScreen"    , "preset_FullScreen"), 0);
  combo_Preset.AddItem(TranslateText("preset_376023"        , "preset_376023"), 1);
  combo_Preset.AddItem(TranslateText("preset_19_9"          , "preset_19_9"), 2);
  combo_Preset.AddItem(TranslateText("preset_EarlyMovies"   , "preset_EarlyMovies"), 3);
  combo_Preset.AddItem(TranslateText("preset_Square"        , "preset_Square"), 4);

  internal_update = true;

  combo_Preset.SelectedIndex = (0 > oldSelected) ? (1) : (oldSelected);

  internal_update = false;

  combo_Preset.EndUpdate();
 }

 private void _Refresh_combo_Preset_Width()
 {
  int textWidth = 0;

  for(int i = 0; i < combo_Preset.Items.Count; ++i)
  {
   textWidth = Math.Max(textWidth, combo_Preset.Items[i].ToString().Length);
  }

  combo_Preset.Width  = (int)(8 + (textWidth * combo_Preset.Font.GetHeight() / 2));

  panel_BG.Height = combo_Preset.Height;
 }
}
