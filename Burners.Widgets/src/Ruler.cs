using System;
using System.Drawing;

namespace ZedGraph
{
    /// <summary>
    /// A ruler drawn across a chart at Value on one axis, with its own line colour, style and
    /// width. AxisTitle names the axis it belongs to; null means the X axis. These chart editing
    /// types sit in the ZedGraph namespace, where the charts and models that use them look.
    /// </summary>
    [Serializable]
    public class Ruler
    {
        private LineBase _line;
        private double _value;
        private string _axisTitle;

        public Ruler()
        {
            _line = new LineBase( Color.Red );
        }

        /// <summary>
        /// Copy: the line is copied too, so editing the copy leaves the original untouched.
        /// </summary>
        public Ruler( Ruler rhs )
        {
            _line = new LineBase( rhs._line );
            _value = rhs._value;
            _axisTitle = rhs._axisTitle;
        }

        public LineBase Line
        {
            get { return _line; }
            set { _line = value; }
        }

        public double Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string AxisTitle
        {
            get { return _axisTitle; }
            set { _axisTitle = value; }
        }
    }

    /// <summary>
    /// Editor of a ruler on the given scale; the ruler is changed only when OK is returned.
    /// </summary>
    public interface IRulerEditor
    {
        System.Windows.Forms.DialogResult Edit( Scale scale, Ruler ruler );
    }

    /// <summary>
    /// Editor of a graph object (text, box, line...); the object is changed only when OK is
    /// returned.
    /// </summary>
    public interface IGraphObjectEditor
    {
        System.Windows.Forms.DialogResult Edit( GraphObj obj );
    }

    /// <summary>
    /// Carries the ruler a chart has just created.
    /// </summary>
    public class RulerCreatedEventArg : EventArgs
    {
        private Ruler _ruler;

        public RulerCreatedEventArg( Ruler ruler )
        {
            _ruler = ruler;
        }

        public Ruler Ruler
        {
            get { return _ruler; }
        }
    }
}
