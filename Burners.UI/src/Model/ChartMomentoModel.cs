/*
 * Builds a Composite named ChartMomento that stores a chart's XPath, its chart type as text, and
 * its pencil sets serialized to bytes in a PencilSets child.
 */
using System;
using System.IO;
using Burners.Data.Entities;
using Burners.UI.Compounds;
using Kernel.Message;

namespace Burners.UI.Model {

    public sealed class ChartMomentoModel {
		private ChartMomentoModel() {}

		public static Composite DefaultMomento {
			get {
				Composite momento = new Composite( "ChartMomento" );
				return momento;
			}
		}

		public static Composite CreateMomento( string xPath, ChartType chartType, PencilSetCollection psetCollection ) {
			// DefaultMomento builds a new Composite on every read, so the properties added here go
			// only into this momento.
			Composite momento = DefaultMomento;

			momento.Properties.Add( "XPath", xPath );
			momento.Properties.Add( "ChartType", chartType.ToString() );

			Binary psets = new Binary();
			MemoryStream ms = new MemoryStream();
			psetCollection.Serialize( ms );
			psets.Memory = ms.ToArray();

			momento.Add( "PencilSets", psets );

			return momento;
		}
    }
}
