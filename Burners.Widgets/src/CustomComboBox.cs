using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Media;
using System.Windows.Forms;
using System.ComponentModel;

namespace Burners.Widgets
{

/// <summary>
/// This ComboBox implementation provide a selected item change event sensitive only to enabled 'DisabledItems'.
/// </summary>
public class CustomComboBox : ComboBox
{
  private IContainer components;

  #region Event RaiseSelectedChanged
  /// <summary>
  /// Raised only when the new selection is an item not listed in DisabledItems; a pick of a
  /// disabled item is rolled back and never raises it.
  /// </summary>
  public event EventHandler SelectedElabledItemChanged;
  #endregion

  #region Constructor / Dispose Code -----------------------------------------
  public CustomComboBox()
  {			
    // Default:
    SetStyle(ControlStyles.StandardDoubleClick, false);
    // This call is required by the Windows.Forms Designer.
    InitializeComponent();
    this.Font = new Font("Tahoma", 10, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
    this.Size = new System.Drawing.Size(100, 30);
    // Owner drawing is what lets disabled items look different; without it the DrawItem handler
    // below is never called.
    DrawMode = DrawMode.OwnerDrawFixed;
    base.Cursor = Cursors.Hand;
    DrawItem += new DrawItemEventHandler(CustomComboBox_DrawItem);
  }
  /// <summary>
  /// Items are matched with List.Contains, so equality follows the item's Equals; an item added
  /// here but absent from Items has no effect.
  /// </summary>
  private List<object> _disabledItems = new List<object>();
  public List<object> DisabledItems
  {
    get { return _disabledItems; }
  }

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing)
    {
      // Clean up all resources
      if (components != null) components.Dispose();
    } base.Dispose(disposing);
  } // Dispose(..)

  private void InitializeComponent()
  {
    components = new Container();
  }

  #endregion -----------------------------------------------------------------


  /// <summary>
  /// Returns the previously selected item, no matter whether it is enabled or not.
  /// </summary>
  public object PreviousSelectedItem
  {
    get
    {
      // -1 means no click has been recorded yet. If items are removed after a click, the stored
      // index can point past the end and this indexer throws.
      return (_lastSelectedIndex >= 0)
        ? Items[_lastSelectedIndex] : null;
    }
  } // PreviousSelectedItem


  /// <summary>
  /// Returns the index of the previously selected item, no matter whether it is enabled or not.
  /// </summary>
  public int PreviousSelectedIndex
  {
    get { return _lastSelectedIndex; }
  } // PreviousSelectedIndex
  private int _lastSelectedIndex = -1;

  /// <summary>
  /// Returns the previously selected item which was not in the list of disabled items.
  /// </summary>
  public object PreviousEnabledSelectedItem
  {
    get
    {
      return (_lastEnabledSelectedIndex >= 0)
        ? Items[_lastEnabledSelectedIndex] : null;
    }
  } // PreviousEnabledSelectedItem


  /// <summary>
  /// Returns the index of the previously selected enabled item.
  /// </summary>
  public int PreviousEnabledSelectedIndex
  {
    get { return _lastEnabledSelectedIndex; }
  } // PreviousEnabledSelectedIndex
  private int _lastEnabledSelectedIndex = -1;
  private object _lastEnabledItem;


  void CustomComboBox_DrawItem(object sender, DrawItemEventArgs e)
  {
    e.DrawBackground();
    Rectangle vR = e.Bounds, vR0 = e.Bounds;
    using (LinearGradientBrush vB = new LinearGradientBrush(
            vR0, Color.SteelBlue, Color.Navy, LinearGradientMode.Vertical))
    {
      e.Graphics.FillRectangle(vB, vR0);
    }
    using (Pen vP = new Pen(Color.White, 1))
    {
      e.Graphics.DrawLine(vP, vR0.X, vR0.Y, vR0.X, vR0.Bottom - 1);
      e.Graphics.DrawLine(vP, vR0.X, vR0.Y, vR0.Right - 1, vR0.Y);
      vP.Color = Color.SteelBlue;
      e.Graphics.DrawLine(vP, vR0.X + 1, vR0.Bottom - 1, vR0.Right - 1, vR0.Bottom - 1);
      e.Graphics.DrawLine(vP, vR0.Right - 1, vR0.Y + 1, vR0.Right - 1, vR0.Bottom - 1);
    }
    // Draw item text these cases needs to be handled: enabled and disabled:
    bool vDrawShadow = true;
    // DrawItem fires with index -1 for the empty edit area, so the background is painted first and
    // only the text is skipped.
    if ((e.Index < 0) || (e.Index >= Items.Count))
      return;
    StringFormat vS = new StringFormat();
    vS.Alignment = StringAlignment.Center;
    vS.LineAlignment = StringAlignment.Center;
    object vO = Items[e.Index];
    string vString = (vO == null ) ? string.Empty : GetItemText(vO);
    // A null item yields an empty string just above, but this GetType call still dereferences it.
    if (vO.GetType().IsGenericType)
    {
      // Only KeyValuePair<string, string> shows its Value; every other item, generic or not, shows
      // its DisplayMember text (ToString() without one).
      if (vO.GetType() == typeof(KeyValuePair<string, string>))
        vString = ((KeyValuePair<string, string>)vO).Value;
    }
    Rectangle vR1 = vR;
    if (_disabledItems.Contains(vO))
    {
      ControlPaint.DrawStringDisabled(e.Graphics, vString, e.Font, e.ForeColor, vR, vS);
    }
    else
    {
      Brush vDarkBrush = new SolidBrush(Color.FromArgb(50, Color.Black));
      Brush vLightBrush = new SolidBrush(Color.FromArgb(20, Color.Black));
      // Draw the shadow:
      if (vDrawShadow)
      {
        // using darker brush
        vR1.Offset(0, 1);
        e.Graphics.DrawString(vString, e.Font, vDarkBrush, vR1, vS);
        // Five offset copies at low alpha form the shadow. Offsets sum to (0,1), (1,0), (1,1),
        // (0,2), (2,0) relative to vR, so it falls down and to the right.
        vR1.Offset(1, -1);
        e.Graphics.DrawString(vString, e.Font, vDarkBrush, vR1, vS);
        vR1.Offset(0, 1);
        e.Graphics.DrawString(vString, e.Font, vLightBrush, vR1, vS);
        vR1.Offset(-1, 1);
        e.Graphics.DrawString(vString, e.Font, vLightBrush, vR1, vS);
        vR1.Offset(2, -2);
        e.Graphics.DrawString(vString, e.Font, vLightBrush, vR1, vS);
      }
      vDarkBrush.Dispose();
      vLightBrush.Dispose();

      // Draw the text
      using (Brush vBrush = new SolidBrush(e.ForeColor))
        e.Graphics.DrawString(vString, e.Font, vBrush, vR, vS);
    }
    vS.Dispose();
    e.DrawFocusRectangle();
  }


  /// <summary>
  /// The previous-index fields are updated on click, before the base raises Click; keyboard
  /// selection changes do not pass through here.
  /// </summary>
  protected override void OnClick(EventArgs e)
  {
    if (SelectedIndex >= 0)
    {
      _lastSelectedIndex = SelectedIndex;
      if (!_disabledItems.Contains(Items[_lastSelectedIndex]))
      {
        _lastEnabledSelectedIndex = _lastSelectedIndex;
      } // is not a disabled item
    } // the new selected index is valid
    base.OnClick(e);
  }



  protected override void OnSelectedIndexChanged(EventArgs e)
  {
    // editor opens, but the index will not be changed
    // 1. beep when disabled item is selected 
    // 2. block index change
    if (SelectedIndex < 0)
      return; // when the drop-down closes, it will be the 'restore' event that no item is selected.
    object vSelectedItem = Items[SelectedIndex];
    if (!_disabledItems.Contains(vSelectedItem))
    {
      _lastEnabledItem = vSelectedItem;
      base.OnSelectedIndexChanged(e);
      if (SelectedElabledItemChanged != null) SelectedElabledItemChanged(this, e);
      // When no enabled item has been clicked yet, as after setting SelectedIndex from code, the
      // last index is taken from here so a later disabled pick can roll back to it.
      if (_lastEnabledSelectedIndex == -1)
      {
        _lastSelectedIndex = SelectedIndex; // this is the compulsory programming part
      } //else, the previous state exists, then it is a normal user-defined action.
    }
    else
    {
      SystemSounds.Beep.Play();
      // Setting SelectedIndex here raises this handler again with the restored index. If the
      // last enabled item is no longer listed the index is -1 and it returns at the guard above.
      base.SelectedIndex = (_lastEnabledItem != null) ? Items.IndexOf(_lastEnabledItem) : -1;
    }  // it is disabled, do not change, recover, nothing event happens!
  }
}
}
