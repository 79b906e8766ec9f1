/*
 * Builds a default burner model on each read of Model: a "BurnersModel" composite with version 1,
 * status 0 and a minimum timestamp, holding a "Burners" table of MaxBurnersCounter enabled rows.
 * Each getter creates new objects, so callers get separate instances.
 */
namespace Burners.Model {
  using System;
  using Kernel.Message;

  public sealed class BurnersModel {
    private const short BurnersModelVersion = 1;
    public const int MaxBurnersCounter       = 20;

    /// <summary>
    /// The private constructor leaves only the static members usable.
    /// </summary>
    private BurnersModel() {}

    
    /// <summary>
    /// Model
    /// </summary>
    public static Composite Model {
      get {
        Composite tree = new Composite( "BurnersModel" );
        tree.Properties.Add( "ModelVersion",   BurnersModelVersion );
        tree.Properties.Add( "Status",    (short)0 );
        tree.Properties.Add( "TimeStamp",  DateTime.MinValue );
        tree.Add( "Burners",  Burners );
        return tree;
      }
    }

    public static Table Burners {
      get {
        Table table = new Table( "Burners" );
        table.Columns = BurnersColumns;
        for(int i=0; i< MaxBurnersCounter; i++) {
					DataLine line = table.NewDataLine();
          // Numbering starts at 1, so i=0 gives "Burners.B1" and "<Burner> 1", and the last row is
          // "Burners.B20".
          line["Path"]    = string.Format( "Burners.B{0}",   i+1 );
					line["Label"]   = string.Format( "<Burner> {0}",    i+1 );
          line["Enabled"] = true;
					table.Add( line );
				}
        return table;
      }
    }

    public static ColumnSet BurnersColumns {
      get {
        ColumnSet cols = new ColumnSet();
        cols.Add( "Path",   typeof(string) );
        cols.Add( "Label",  typeof(string) );
        cols.Add( "Enabled",typeof(bool) );
        return cols;
      }
    }
  }
}
