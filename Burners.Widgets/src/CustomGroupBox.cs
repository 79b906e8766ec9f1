using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Burners.Widgets
{

/// <summary>
/// Provides a Panel with a title band based on a gradient brush.
/// </summary>
[ToolboxBitmap(typeof(GroupBox))]
public class CustomGroupBox : Panel
{
  #region Private fields

  string _title = string.Empty;
  int _titleHeight = 28;
  protected SizeF _scaleFactor = new SizeF(1f, 1f);
  Color _titleBackColor1 = Color.Silver;
  Color _titleBackColor2 = Color.Gray;
  Color _backColor2 = Color.WhiteSmoke;
  Color _borderColor = Color.Silver;
  LinearGradientMode _gradientMode = LinearGradientMode.Vertical;
  ContentAlignment _titleTextAlign = ContentAlignment.MiddleCenter;
  BorderStyle _borderStyle = BorderStyle.FixedSingle;

  bool _useVisualStyle = true;
  bool _textShadow = true;

  /// <summary>
  /// Style and title colours are static and shared by every CustomGroupBox, so changing VisualStyle
  /// affects all instances, but only once they repaint.
  /// </summary>
  static WidgetStyle _style = WidgetStyle.Half;

  static Color _sTitleForeColor = Color.White;
  static Color _sTitleFadeColor = Color.Silver;
  static Color _sTitleBackColor = Color.Gray;

  private IContainer components;

  #endregion

  /// <summary>
  /// Access to the visual style of all CustomGroupBox's in the UI.
  /// </summary>
  [DefaultValue(typeof(WidgetStyle), "Half")]
  public static WidgetStyle VisualStyle
  {
    get { return _style; }
    set {
      _style = value;
      switch (_style)
      {
        case WidgetStyle.Dark:
          {
            _sTitleForeColor= Color.White;
            _sTitleFadeColor = Color.Gray;
            _sTitleBackColor= Color.Black;
          } break;
        case WidgetStyle.Half:
          {
            _sTitleForeColor= Color.White;
            _sTitleFadeColor= Color.Silver;
            _sTitleBackColor= Color.Gray;
          } break;
        case WidgetStyle.Light:
          {
            _sTitleForeColor= Color.White;
            _sTitleFadeColor = Color.CornflowerBlue;
            _sTitleBackColor= Color.FromArgb(5, 87, 163);
          } break;
        default: break;
      }
      // The shared blend is rebuilt for every style change so boxes using the visual style pick up
      // the new colours.
      _colorBlend = CalculateColorBlend(_sTitleBackColor, _sTitleFadeColor);
    }
  }

  /// <summary>
  /// Indicates whether this CustomGroupBox uses the colors of VisualStyle.
  /// </summary>
  [DefaultValue(true)]
  public bool UseVisualStyle
  {
    get { return _useVisualStyle; }
    set { _useVisualStyle = value; Invalidate(); }
  }

  /// <summary>
  /// Title of CustomGroupBox. Defaults to string.Empty
  /// </summary>
  [Localizable(true)]
  [Category("Appearance")]
  public string Title
  {
    get { return _title; }
    set { _title = value; Invalidate(); }
  }
  /// <summary>
  /// The high color of the title band.
  /// </summary>
  [DefaultValue(typeof(Color), "Silver")]
  [Category("Appearance")]
  public Color TitleFadeColor
  {
    get { return _titleBackColor1; }
    set { _titleBackColor1 = value; Invalidate(); }
  }
  /// <summary>
  /// The low color of the title band.
  /// </summary>
  [DefaultValue(typeof(Color), "Gray")]
  [Category("Appearance")]
  public Color TitleBackColor
  {
    get { return _titleBackColor2; }
    set { _titleBackColor2 = value; Invalidate(); }
  }
  /// <summary>
  /// The vertical dimension of the title band.
  /// </summary>
  [Category("Appearance")]
  [DefaultValue(28)]
  public int TitleHeight
  {
    get { return _titleHeight; }
    set { _titleHeight = value; Invalidate(); }
  }
  [DefaultValue(typeof(ContentAlignment), "MiddleCenter")]
  [Category("Appearance")]
  public ContentAlignment TitleTextAlign
  {
    get { return _titleTextAlign; }
    set { _titleTextAlign = value; Invalidate(); }
  }
  /// <summary>
  /// Colors the CustomGroupBox's border. Has no effect if BorderStyle is set to None.
  /// </summary>
  [Category("Appearance")]
  [DefaultValue(typeof(Color), "Silver")]
  public Color BorderColor
  {
    get { return _borderColor; }
    set { _borderColor = value; Invalidate(); }
  }
  /// <summary>
  /// Foreground Color of the Title text within the CustomGroupBox. The true text color when Enabled is set to false.
  /// </summary>
  [DefaultValue(typeof(Color), "White")]
  [Category("Appearance")]
  public new Color ForeColor
  {
    set { base.ForeColor = value; }
    get { return base.ForeColor; }
  }
  /// <summary>
  /// Background color of the CustomGroupBox itself.
  /// </summary>
  [DefaultValue(typeof(Color), "White")]
  [Category("Appearance")]
  public new Color BackColor
  {
    set { base.BackColor = value; }
    get { return base.BackColor; }
  }
  /// <summary>
  /// Second color for the LinearGradient brush that defines the background surface.
  /// </summary>
  [DefaultValue(typeof(Color), "WhiteSmoke")]
  [Category("Appearance")]
  public Color BackColor2
  {
    set { _backColor2 = value; Invalidate(); }
    get { return _backColor2; }
  }
  /// <summary>
  /// The LinearGradient direction for painting the background.
  /// </summary>
  [Description("The gradient direction used to paint the control.")]
  [DefaultValue(typeof(LinearGradientMode), "Vertical")]
  [Category("Appearance")]
  public LinearGradientMode GradientMode
  {
    set { _gradientMode = value; Invalidate(); }
    get { return _gradientMode; }
  }
  /// <summary>
  /// The border style around the CustomGroupBox. Uses FixedSingle or None.
  /// </summary>
  [Category("Appearance")]
  [DefaultValue(typeof(BorderStyle), "FixedSingle")]
  public new BorderStyle BorderStyle
  {
    get { return _borderStyle; }
    set { _borderStyle = value; }
  }
  /// <summary>
  /// Indicates whether to draw Title text shadows
  /// </summary>
  [DefaultValue(true)]
  public bool TextShadow
  {
    get { return _textShadow; }
    set { _textShadow = value; Invalidate(); }
  }


  /// <summary>
  /// Initializes a new instance of CustomGroupBox.
  /// </summary>
  public CustomGroupBox()
  {
    SetStyle(ControlStyles.UserPaint |
      ControlStyles.AllPaintingInWmPaint |
      ControlStyles.DoubleBuffer, true);

    InitializeComponent();

    Font = new Font("Tahoma", 12, FontStyle.Bold,
      GraphicsUnit.Point, ((System.Byte)(0)));
    ForeColor = Color.White;
    BackColor = Color.White;

    // The first instance fills the static blend by reassigning the current style; without it
    // OnPaint would set InterpolationColors to null.
    if (_colorBlend == null)
      VisualStyle = VisualStyle;
  }


  /// <summary>
  /// ScaleControl may be called more than once, for example on DPI or font autoscaling; the factors
  /// multiply. Example: 1.25 then 1.2 gives 1.5.
  /// </summary>
  protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
  {
    base.ScaleControl(factor, specified);
    // Dividing by the reciprocal is the same as multiplying by the current factor.
    _scaleFactor.Width = factor.Width / (1F / _scaleFactor.Width);
    _scaleFactor.Height = factor.Height/ (1F / _scaleFactor.Height);
  }

  /// <summary>
  /// Draws the Title band and text using a LinearGradient brush and StringFormat object.
  /// </summary>
  protected override void OnPaint(PaintEventArgs e)
  {
    // With no title band there is nothing to paint, and the border is skipped as well.
    if (_titleHeight <= 0)
    {
      base.OnPaint(e);
      return;
    }

    // Set up a StringFormat object with the TitleTextAlign flags
    StringFormat sf = new StringFormat();

    switch (_titleTextAlign)
    {
      case ContentAlignment.TopLeft:
        sf.Alignment = StringAlignment.Near;
        sf.LineAlignment = StringAlignment.Near;
        break;
      case ContentAlignment.TopCenter:
        sf.Alignment = StringAlignment.Center;
        sf.LineAlignment = StringAlignment.Near;
        break;
      case ContentAlignment.TopRight:
        sf.Alignment = StringAlignment.Far;
        sf.LineAlignment = StringAlignment.Near;
        break;
      case ContentAlignment.MiddleLeft:
        sf.Alignment = StringAlignment.Near;
        sf.LineAlignment = StringAlignment.Center;
        break;
      case ContentAlignment.MiddleCenter:
        sf.Alignment = StringAlignment.Center;
        sf.LineAlignment = StringAlignment.Center;
        break;
      case ContentAlignment.MiddleRight:
        sf.Alignment = StringAlignment.Far;
        sf.LineAlignment = StringAlignment.Center;
        break;
      case ContentAlignment.BottomLeft:
        sf.Alignment = StringAlignment.Near;
        sf.LineAlignment = StringAlignment.Far;
        break;
      case ContentAlignment.BottomCenter:
        sf.Alignment = StringAlignment.Center;
        sf.LineAlignment = StringAlignment.Far;
        break;
      case ContentAlignment.BottomRight:
        sf.Alignment = StringAlignment.Far;
        sf.LineAlignment = StringAlignment.Far;
        break;
    }

    // Draw Gradient
    Rectangle rc = ClientRectangle;

    // scale the titleHeight because of if users change AutoScaleFactor, or control sizes again in design mode. 
    rc.Height = Convert.ToInt32(_titleHeight * _scaleFactor.Height);
    Color c1 = _useVisualStyle ? _sTitleFadeColor : _titleBackColor1;
    Color c2 = _useVisualStyle ? _sTitleBackColor : _titleBackColor2;
    LinearGradientBrush b = new LinearGradientBrush(rc, c1, c2,
      LinearGradientMode.Vertical);
    try
    {
      // InterpolationColors replaces the two-colour gradient with the seven-stop blend; the brush
      // colours only need to be valid.
      b.InterpolationColors = _useVisualStyle ? _colorBlend :
        CalculateColorBlend(c2, c1);
      e.Graphics.FillRectangle(b, rc);
    }
    finally { if (b != null) b.Dispose(); }

    // Draw Text
    if (Enabled)
    {
      // Draw a small text shadow
      if (_textShadow)
      {
        Rectangle rc1 = rc;
        using (Brush vDarkBrush = new SolidBrush(Color.FromArgb(50, Color.Black))) using (Brush vLightBrush = new SolidBrush(Color.FromArgb(20, Color.Black)))
        {
          rc1.Offset(0, 1);
          e.Graphics.DrawString(_title, Font, vDarkBrush, rc1, sf);
          rc1.Offset(1, -1);
          e.Graphics.DrawString(_title, Font, vDarkBrush, rc1, sf);
          rc1.Offset(0, 1);
          e.Graphics.DrawString(_title, Font, vLightBrush, rc1, sf);
          rc1.Offset(-1, 1);
          e.Graphics.DrawString(_title, Font, vLightBrush, rc1, sf);
          rc1.Offset(2, -2);
          e.Graphics.DrawString(_title, Font, vLightBrush, rc1, sf);
        }
      }
      // Draw foreground text
      using (Brush b1 = new SolidBrush(_useVisualStyle ?
        _sTitleForeColor : ForeColor))
        e.Graphics.DrawString(_title, Font, b1, rc, sf);
    }
    else
    {
      // When disabled, the text always uses the shared fade colour, even if UseVisualStyle is
      // false.
      ControlPaint.DrawStringDisabled(e.Graphics, _title, Font, _sTitleFadeColor, rc, sf);
    }
    sf.Dispose();

    // Draw border
    if (_borderStyle == BorderStyle.FixedSingle)
    {
      using (Pen p = new Pen(_borderColor))
      {
        // A line is drawn under the title band at y = band height before rc is reset to the full
        // client area for the outer border.
        e.Graphics.DrawLine(p, rc.X, rc.Height, rc.Width, rc.Height);
        rc = ClientRectangle;
        // DrawRectangle draws the right and bottom edges one pixel outside the rectangle, so
        // shrinking by 1 keeps them visible.
        rc.Height -= 1;
        rc.Width -= 1;
        e.Graphics.DrawRectangle(p, rc);
      }
    }
    base.OnPaint(e);
  }

  protected override void OnPaintBackground(PaintEventArgs e)
  {
    Rectangle rc = ClientRectangle;
    // LinearGradientBrush throws for an empty rectangle, which a minimized or zero-sized panel can
    // have.
    if (rc.Height <= 0 || rc.Width <= 0) return;
    LinearGradientBrush lgb = new LinearGradientBrush(rc, BackColor, _backColor2,
      _gradientMode);
    e.Graphics.FillRectangle(lgb, rc);
    lgb.Dispose();
  }

  ////////////////////////////////////////
  // Some crazy color blending code
  ////////////////////////////////////////
  static ColorBlend _colorBlend = null;

  /// <summary>
  /// Percentages are how far toward fadeColor each stop goes: 0 is backColor, 100 is fadeColor.
  /// This gives a band that peaks at the 0.15 stop and is darkest at 0.9.
  /// </summary>
  static ColorBlend CalculateColorBlend(Color backColor, Color fadeColor)
  {
    return new ColorBlend()
    {
      Positions = new float[] { 0F, .15F, .4F, .65F, .9F, .95F, 1F 
      },
      Colors = new Color[]
      {
        Blend( backColor, fadeColor, 50 ),
        Blend( backColor, fadeColor, 100 ),
        Blend( backColor, fadeColor, 40 ),
        Blend( backColor, fadeColor, 10 ),
        Blend( backColor, fadeColor, 0 ),
        Blend( backColor, fadeColor, 20 ),
        Blend( backColor, fadeColor, 10 )
      }
    };
  }

  static Color Blend(Color src, Color target, int percentage)
  {
    // Integer maths toward the target, truncating toward zero. Example: src.R 128, target.R 192,
    // 50% gives 128 + 32 = 160. Alpha is dropped, giving an opaque colour.
    int r = src.R + ((target.R - src.R) * percentage) / 100;
    int g = src.G + ((target.G - src.G) * percentage) / 100;
    int b = src.B + ((target.B - src.B) * percentage) / 100;
    return Color.FromArgb(r, g, b);
  }


  #region Component Designer generated code

  /// <summary> 
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing)
    {
      // Clean up all resources
      if (components != null)
        components.Dispose();
    }
    base.Dispose(disposing);
  }

  /// <summary> 
  /// Required method for Designer support - do not modify 
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
    this.SuspendLayout();

    this.ResumeLayout(false);
  }
  #endregion
}

}
