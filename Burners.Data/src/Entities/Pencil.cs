/*
 * Holds the drawing settings for one plotted curve: a ZedGraph line, symbol and label plus a
 * checked state, keyed by a path string that ToString returns. Instances come from the
 * constructors, from the static factory methods that preset line and symbol styles, or from
 * Unserialize, which reads the layout written by Serialize. SetPreferences and the copying
 * constructor rebuild the line and symbol from another pencil. The version constant goes into the
 * stream so that Unserialize can tell which trailing fields are present.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZedGraph;

namespace Burners.Data.Entities
{
    [Serializable]
    /// <summary>
    /// Entidad que representa una lápiz para una gráfica
    /// </summary>
    public class Pencil
    {
        #region Consts
        /// <summary>
        /// Serialize writes this version number; version 0 streams carry no checked flag.
        /// </summary>
        public const int PencilVersion = 1;
        /// <summary>
        /// Number of cells per axis that CreateSymbol uses to size one grid cell.
        /// </summary>
        public const int MaxBins = 50;
        #endregion

        #region Fields
        private int _version;
        private String _path;
        private Line _line;
        private Symbol _symbol;
        private Label _label;
        private Boolean _checked;
        #endregion

        #region Constructors
        public Pencil()
            : this(String.Empty)
        {
        }
        /// <summary>
        /// Starts checked, with the label text set to the path, a line in the default line color
        /// and a symbol of the default type and fill color whose solid fill is hidden.
        /// </summary>
        public Pencil(String path)
        {
            _version = PencilVersion;
            _path = path;
            _label = new Label(path, new FontSpec());
            _checked = true;
            _line = new Line(Line.Default.Color);
            _symbol = new Symbol(Symbol.Default.Type, Symbol.Default.FillColor);
            _symbol.Fill.Type = FillType.Solid;
            _symbol.Fill.IsVisible = false;
        }
        /// <summary>
        /// Takes the path from the argument, not from the source pencil. Label, line and symbol are
        /// new ZedGraph objects built from the source's. The line visibility, width and style and
        /// the symbol visibility, type and fill visibility are then assigned explicitly from the
        /// source.
        /// </summary>
        public Pencil(String path, Pencil pencil)
        {
            _version = PencilVersion;
            _path = path;
            _label = new Label(pencil.Label);
            _checked = pencil.Checked;
            _line = new Line(pencil.Line);
            _line.IsVisible = pencil.Line.IsVisible;
            _line.Width = pencil.Line.Width;
            _line.Style = pencil.Line.Style;
            _symbol = new Symbol(pencil.Symbol);
            _symbol.IsVisible = pencil._symbol.IsVisible;
            _symbol.Type = pencil._symbol.Type;
            _symbol.Fill.IsVisible = pencil._symbol.Fill.IsVisible;
        }
        #endregion

        #region Properties
        public String Path { get { return _path; } }
        public Line Line
        {
            get { return _line; }
            set { _line = value; }
        }
        public Symbol Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }
        public Label Label
        {
            get { return _label; }
            set { _label = value; }
        }
        public Boolean Checked
        {
            get { return _checked; }
            set { _checked = value; }
        }
        #endregion

        #region Signatures
        public override string ToString()
        {
            return _path;
        }
        /// <summary>
        /// Replaces only the line and symbol, in the same way as the copying constructor. Path,
        /// label and checked state stay as they are.
        /// </summary>
        public void SetPreferences(Pencil pencil)
        {
            _line = new Line(pencil.Line);
            _line.IsVisible = pencil.Line.IsVisible;
            _line.Width = pencil.Line.Width;
            _line.Style = pencil.Line.Style;
            _symbol = new Symbol(pencil.Symbol);
            _symbol.IsVisible = pencil._symbol.IsVisible;
            _symbol.Type = pencil._symbol.Type;
            _symbol.Fill.IsVisible = pencil._symbol.Fill.IsVisible;
        }
        #endregion

        #region Serialize

        /// <summary>
        /// Layout: marker char, Int32 version and path string. Then the line, symbol and label each
        /// follow as an Int64 byte length and a BinaryFormatter blob, and the checked flag comes
        /// last. Unserialize reads the fields in exactly this order, so any change must be made in
        /// both methods.
        /// </summary>
        public void Serialize(Stream stream)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            // The writer is flushed but never disposed, so the caller's stream stays open after
            // the call.
            BinaryWriter writer = new BinaryWriter(stream);

            // version
            writer.Write('ú');
            writer.Write(PencilVersion);

            // path
            writer.Write(_path);

            // line
            MemoryStream lineStream = new MemoryStream();
            formatter.Serialize(lineStream, _line);
            // Length is a long, so it is written as eight bytes to match ReadInt64 on the reading
            // side.
            writer.Write(lineStream.Length);
            writer.Write(lineStream.ToArray());

            // symbol
            MemoryStream symbolStream = new MemoryStream();
            formatter.Serialize(symbolStream, _symbol);
            writer.Write(symbolStream.Length);
            writer.Write(symbolStream.ToArray());

            // label
            MemoryStream labelStream = new MemoryStream();
            formatter.Serialize(labelStream, _label);
            writer.Write(labelStream.Length);
            writer.Write(labelStream.ToArray());

            // checked
            writer.Write(_checked);
            // flush
            writer.Flush();
        }

        /// <summary>
        /// Starts from a default pencil, so fields missing from older streams keep their
        /// constructor values.
        /// </summary>
        public static Pencil Unserialize(Stream stream)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            BinaryReader reader = new BinaryReader(stream);
            Pencil pencil = new Pencil();

            // version comprobation
            pencil._version = 0;

            // A stream without the leading marker is treated as version 0, and reading starts
            // directly with the path.
            if (reader.PeekChar() == 'ú')
            {
                reader.ReadChar();
                pencil._version = reader.ReadInt32();
            }

            // path
            pencil._path = reader.ReadString();

            // line
            Int64 lineLength = reader.ReadInt64();
            // The Int64 length is narrowed to Int32 for ReadBytes. Each blob is deserialized from
            // its own buffer, so one object never consumes the next one's bytes.
            Byte[] lineBuffer = reader.ReadBytes((Int32)lineLength);

            pencil._line = (Line)formatter.Deserialize(new MemoryStream(lineBuffer));

            // symbol
            Int64 symbolLength = reader.ReadInt64();
            Byte[] symbolBuffer = reader.ReadBytes((Int32)symbolLength);

            pencil._symbol = (Symbol)formatter.Deserialize(new MemoryStream(symbolBuffer));

            // label
            Int64 labelLength = reader.ReadInt64();
            Byte[] labelBuffer = reader.ReadBytes((Int32)labelLength);

            pencil._label = (Label)formatter.Deserialize(new MemoryStream(labelBuffer));

            // checked property
            if (pencil._version > 0)
            {
                // Only version 1 or later streams carry the flag; older ones keep true from the
                // default constructor.
                pencil._checked = reader.ReadBoolean();
            }

            return pencil;
        }
        #endregion

        #region Wizards
        /// <summary>
        /// A scatter pencil with the connecting line turned back on.
        /// </summary>
        public static Pencil CreateDistributionCurve(String path, Color color, SymbolType symbolType)
        {
            Pencil pencil = CreateSymbolScater(path, color, symbolType);
            pencil.Line.IsVisible = true;
            return pencil;
        }
        /// <summary>
        /// Keeps the constructor's line settings but in the given color, with symbols hidden.
        /// </summary>
        public static Pencil CreateDistributionBar(String path, Color color)
        {
            Pencil pencil = new Pencil(path);
            pencil.Line.Color = color;
            pencil.Symbol.IsVisible = false;
            return pencil;
        }
        public static Pencil CreateLineTrend(String path, Color color)
        {
            Pencil pencil = new Pencil(path);
            pencil.Line.Color = color;
            pencil.Line.Style = DashStyle.Solid;
            pencil.Line.Width = 1.5f;
            pencil.Line.IsAntiAlias = true;
            pencil.Symbol.IsVisible = false;
            pencil.Symbol.Border.Color = color;
            return pencil;
        }
        /// <summary>
        /// Same as the two-argument overload, then replaces the 1.5 width.
        /// </summary>
        public static Pencil CreateLineTrend(String path, Color color, Single width)
        {
            Pencil pencil = CreateLineTrend(path, color);
            pencil.Line.Width = width;
            return pencil;
        }
        /// <summary>
        /// Symbols only: the line is hidden, and each symbol is unfilled with a border in the given
        /// color.
        /// </summary>
        public static Pencil CreateSymbolScater(String path, Color color, SymbolType symbolType)
        {
            Pencil pencil = new Pencil(path);
            pencil.Line.Color = color;
            pencil.Line.IsVisible = false;
            pencil.Line.IsAntiAlias = true;
            pencil.Symbol.IsVisible = true;
            pencil.Symbol.Type = symbolType;
            pencil.Symbol.Fill.IsVisible = false;
            pencil.Symbol.Border.Color = color;
            return pencil;
        }
        /// <summary>
        /// Defaults the symbol type to Diamond.
        /// </summary>
        public static Pencil CreateSymbolLineTrend(String path, Color color)
        {
            return CreateSymbolLineTrend(path, color, SymbolType.Diamond);
        }
        public static Pencil CreateSymbolLineTrend(String path, Color color, SymbolType symbolType)
        {
            Pencil pencil = new Pencil(path);
            pencil.Line.Color = color;
            pencil.Line.Style = DashStyle.Solid;
            pencil.Line.Width = 1.5f;
            pencil.Line.IsVisible = true;
            pencil.Line.IsAntiAlias = true;
            pencil.Symbol.IsVisible = true;
            pencil.Symbol.Type = symbolType;
            pencil.Symbol.Fill.IsVisible = false;
            pencil.Symbol.Border.Color = color;
            return pencil;
        }
        /// <summary>
        /// The symbol fill colors each point by its Z value, grading through five colors from min
        /// up to max. The border is hidden and the size is 1.
        /// </summary>
        public static Pencil CreateZFillSymbol(String path, double min, double max)
        {
            Pencil pencil = new Pencil(path);
            pencil.Line.IsVisible = false;
            pencil.Symbol.IsVisible = true;
            pencil.Symbol.Type = SymbolType.None;
            pencil.Symbol.Fill = new Fill(new Color[] { Color.Blue, Color.Cyan, Color.Lime, Color.Yellow, Color.Red }) { RangeMin = min, RangeMax = max };
            pencil.Symbol.Fill.IsVisible = true;
            pencil.Symbol.Fill.Type = FillType.GradientByZ;
            pencil.Symbol.Border.IsVisible = false;
            pencil.Symbol.Size = 1.0f;
            return pencil;
        }

        /// <summary>
        /// Builds a closed rectangle outline centred on the origin, sized to one cell of a MaxBins
        /// by MaxBins grid over the pane's client area. A client width of 500 gives cells 10 wide,
        /// so the corners sit at x = ±5.
        /// </summary>
        private static GraphicsPath CreateSymbol(Graphics g, GraphPane pane)
        {
            GraphicsPath gp = new GraphicsPath();

            RectangleF rect = pane.CalcClientRect(g, pane.CalcScaleFactor());
            float cellWidth = rect.Width / MaxBins;
            float cellHeight = rect.Height / MaxBins;
            float halfHeight = cellHeight / 2.0f;
            float halfWidth = cellWidth / 2.0f;
            
            gp.AddLine(-halfWidth, - halfHeight, halfWidth, -halfHeight);
            gp.AddLine(halfWidth, -halfHeight, halfWidth, halfHeight);
            gp.AddLine(halfWidth, halfHeight, -halfWidth, halfHeight);
            gp.AddLine(- halfWidth, halfHeight, -halfWidth, -halfHeight);

            return gp;
        }

        #endregion
    }
}
