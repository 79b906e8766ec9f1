using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Burners.Widgets
{

/// <summary>
/// This DataGird implementation provides extra property/function to get the first visible row and to scroll to the specified column/row.
/// </summary>
public class CustomDataGrid : DataGrid
{		
  const uint WM_KEYDOWN = 0x100;
  const uint WM_KEYUP = 0x101;

  private IContainer components;

  #region Contructor / Dispose -----------------------------------------------

  public CustomDataGrid()
  {
    // This call is required by the Windows.Forms Designer.
    InitializeComponent();
  } // c-tor

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose( bool disposing )
  {
    if( disposing )
    {
      // Clean up all resources
      if( components != null )
        components.Dispose();
    }
    base.Dispose( disposing );
  }

  private void InitializeComponent()
  {
    components = new Container();
  }

  #endregion -----------------------------------------------------------------

  #region Event PageMove
  public event KeyEventHandler PageMove;
  #endregion

  // we need to override this function to fire the event. The event is handled outside.
  protected override bool ProcessKeyPreview(ref Message m)
  {
    // WParam carries the virtual-key code; masking with KeyCode drops any modifier bits.
    Keys keyData = (Keys)(int)m.WParam & Keys.KeyCode;
    if (m.Msg == WM_KEYDOWN || m.Msg == WM_KEYUP)
    {
      // Prior and Next are PageUp and PageDown. Both key down and key up raise PageMove, so one
      // key press fires it at least twice.
      if (keyData == Keys.Prior || keyData == Keys.Next)
      {
        if (PageMove != null)
        {
          KeyEventArgs e = new KeyEventArgs(keyData);
          PageMove(this, e);
        }
      } // the PageUp or PageDown events
    } // keydown or keyup
    // The base still processes the key, so the grid scrolls normally after subscribers have run.
    return base.ProcessKeyPreview(ref m);
  }


  /// <summary>
  /// Get the first visible row index inside the partial visible table.
  /// </summary>
  public int FirstVisibleRow
  {
    get
    {
      // Reads a non-public field of DataGrid by reflection. The field is looked up on DataGrid
      // itself, because private fields of a base class are not found through a derived type.
      Type DG = typeof(DataGrid);
      int row =
        (int)DG.InvokeMember("firstVisibleRow",
          BindingFlags.Instance |
          BindingFlags.NonPublic |
          BindingFlags.GetField, null, this, null);
      return row;
    }
  }

  /// <summary>
  /// Move the specified column into the visible area of the DataGrid.
  /// </summary>
  /// <param name="column">The column to scroll to.</param>
  public void ScrollToColumn(int column)
  {
    if (DataSource != null)
    {
      // A LargeIncrement event whose NewValue is the target column drives the grid's own
      // horizontal scroll handler; without a DataSource there is nothing to scroll.
      GridHScrolled(this, new ScrollEventArgs(ScrollEventType.LargeIncrement, column));
    }
  }

  /// <summary>
  /// Move the specified row into the visible area of the DataGrid.
  /// </summary>
  /// <param name="row">The row to scroll to.</param>
  public void ScrollToRow(int row)
  {
    if (DataSource != null)
    {
      GridVScrolled(this, new ScrollEventArgs(ScrollEventType.LargeIncrement, row));
    }
  }
}
} // end
