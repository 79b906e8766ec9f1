using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Burners.Widgets {
/// <summary>
/// Enum of three modes. Each mode represents different bounds.
/// </summary>
public enum gpbMode
{
  Normal,
  Expanded,
  Contracted,
  ByPercent
}


/// <summary>
/// Provide a group box container that can expand and contract on demand. This is a useful UI to display as few control as possible at one time withou scroll bars.
/// </summary>
public class CustomExpandableGroupBox : CustomGroupBox
{
  Rectangle contractedBounds;
  Rectangle expandedBounds;

  private IContainer components;

  #region Event ModeChanged
  public event EventHandler ModeChanged;
  #endregion


  private int _zOrder = 0;
  private bool _expandable = false;
  private gpbMode _mode = gpbMode.Normal;

  public gpbMode Mode
  {    // By changing the mode, the widget changes from normal mode into 
    // contracted mode. 
    set
    {
      // Normal and ByPercent keep the current Bounds, which are already scaled, so they are not
      // multiplied by _scaleFactor below.
      Rectangle newBounds = Bounds;

      switch (value)
      {
        case gpbMode.Contracted:
          newBounds = contractedBounds;
          foreach (Control c in Controls)
          {
            // Children are grouped by a string Tag of "Expanded" or "Contracted"; untagged
            // children keep their visibility. A Tag that is not a string makes this cast throw.
            if ((string)c.Tag == "Expanded")
            {
              c.Visible = false;
            }
            else if ((string)c.Tag == "Contracted")
            {
              c.Visible = true;
            }
          }
          break;

        case gpbMode.Expanded:
          newBounds = expandedBounds;
          foreach (Control c in Controls)
          {
            if ((string)c.Tag == "Expanded")
            {
              c.Visible = true;
            }
            else if ((string)c.Tag == "Contracted")
            {
              c.Visible = false;
            }
          }
          // Expanded bounds usually overlap siblings, so the box is raised above them.
          BringToFront();
          break;

        case gpbMode.Normal:
          foreach (Control c in Controls)
          {
            c.Visible = true;
          }
          break;

        default:
          break;
      }

      // Stored bounds are in unscaled design units; at run time they are multiplied by the
      // accumulated autoscale factor. Example: factor 1.25 turns (10,20,200,100) into
      // (12,25,250,125).
      if (!DesignMode && (value == gpbMode.Contracted || value == gpbMode.Expanded))
      {
          newBounds.Height = (int)(newBounds.Height * _scaleFactor.Height);
          newBounds.Width = (int)(newBounds.Width * _scaleFactor.Width);
          newBounds.X = (int)(newBounds.X * _scaleFactor.Width);
          newBounds.Y = (int)(newBounds.Y * _scaleFactor.Height);
      }
      bool modeChanged = _mode != value;
      _mode = value;
      Bounds = newBounds;

      // ModeChanged fires only on a real change, but bounds and visibility are reapplied even when
      // the mode is the same.
      if(modeChanged)
      {
        if(ModeChanged != null)
        {
          ModeChanged(this, EventArgs.Empty);
        }
      }
      Invalidate();
      return;
    }
    get
    {
      return _mode;
    }
  }

  /// <summary>
  /// The contracted bounds defines the widget bounds when contracted. 
  /// This property is internally used for saving state of widget.
  /// But also can be used by program for scripting and experimentation.
  /// </summary>
  [Localizable(true)]
  public Rectangle ContractedBounds
  {
    set
    {
      contractedBounds = value;
      return;
    }
    get
    {
      return contractedBounds;
    }
  }

  /// <summary>
  /// The expanded bounds defines the widget bounds when expanded. 
  /// This property is internally used for saving state of widget.
  /// But also can be used by program for scripting and experimentation.
  /// </summary>
  [Localizable(true)]
  public Rectangle ExpandedBounds
  {
    set
    {
      expandedBounds = value;
      return;
    }
    get
    {
      return expandedBounds;
    }
  }

  /// <summary>
  /// The expandable property sets or returns the widgets expandability. If it is not expandable
  /// then it should not be contracted or expanded.
  /// </summary>
  public bool Expandable
  {
    set
    {
      _expandable = value;
      if(!_expandable)
      {
        // Making the box non-expandable forces Normal, which shows every child.
        Mode = gpbMode.Normal;
      }
      return;
    }
    get
    {
      return _expandable;
    }
  }

  /// <summary>
  /// Default constructor. The group box starts in normal mode and is not expandable.
  /// </summary>
  public CustomExpandableGroupBox()
  {
    InitializeComponent();
    _zOrder = TabIndex;
  }

  /// <summary>
  /// Switch control between expanded and contracted modes. 
  /// If in normal mode nothing is done. Use switchMode to cause the widget to 
  /// switch from expanded to contracted or from contracted to expanded modes.
  /// </summary>
  public void switchMode()
  {
    switch(_mode)
    {
      case gpbMode.Expanded:
        Mode = gpbMode.Contracted;
        break;
      case gpbMode.Contracted:
        Mode = gpbMode.Expanded;
        break;
      default:
        break;
    }
    return;
  }

  /// <summary>
  /// This function keeps the bounds current if widget bounds are changed while 
  /// container is in design time.
  /// </summary>
  private void CustomExpandableGroupBox_Rebound(object sender, System.EventArgs e)
  {
    // Only at design time is a move or resize recorded as the bounds of the current mode; at run
    // time Mode sets Bounds itself and would otherwise overwrite the stored values with scaled
    // ones.
    if(DesignMode)
    {
      switch(_mode)
      {
        case gpbMode.Contracted:
          ContractedBounds = Bounds;
          break;
        case gpbMode.Expanded:
          ExpandedBounds = Bounds;
          break;
        default:
          break;
      }
    }
    return;
  }

  /// <summary> 
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose( bool disposing )
  {
    if( disposing )
    {
      // Clean up all resources
      if(components != null)
        components.Dispose();
    }
    base.Dispose( disposing );
  }

  #region Component Designer generated code
  /// <summary> 
  /// Required method for Designer support - do not modify 
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
    this.SuspendLayout();
    this.Padding = new Padding(1);
    this.Resize += new System.EventHandler(this.CustomExpandableGroupBox_Rebound);
    this.Move += new System.EventHandler(this.CustomExpandableGroupBox_Rebound);
    this.ResumeLayout(false);
  }
  #endregion
}
} // end
