/*
 * Presents two or three ISerie objects to ZedGraph as an IPointList, so points are built on demand
 * from the series by index rather than stored. Count limits indexing to the shortest series, and
 * Clone gives a new list over the same series.
 */
#region Using Directives

using System;

using ZedGraph;

#endregion

namespace Burners.Data.Entities {

	#region Namespace Elements

	public class CustomPointPairList
		: IPointList, ICloneable {

		#region Constructors

		public CustomPointPairList(ISerie x, ISerie y, ISerie z) {
		    _x = x;
		    _y = y;
		    _z = z;
		}

		public CustomPointPairList(ISerie x, ISerie y)
			: this(x, y, null) { /* NOTE: Nothing happens */ }

		#endregion

		#region Properties

		public ISerie SerieX {
			get { return _x; }
		}

		public ISerie SerieY {
			get { return _y; }
		}

		public ISerie SerieZ {
			get { return _z; }
		}

		#endregion

		#region IPointList

		public PointPair this[
		    int index] {
			get { 
			    try {
					// Uses the z value only when a third series was supplied.
					return (_z != null
						? new PointPair(_x[index], _y[index], _z[index])
						: new PointPair(_x[index], _y[index]));
				} catch (ArgumentOutOfRangeException) {
					// If a series indexer throws ArgumentOutOfRangeException, the point gets both
					// coordinates at Double.MaxValue instead of failing.
					return new PointPair(Double.MaxValue, Double.MaxValue);
				} /* try-catch */ }
		}

		public int Count {
			get {
				// Takes the smallest length; for example, x of 10, y of 8 and z of 12 gives 8.
				int count = _x.Count;
				count = _y.Count < count ? _y.Count : count;
				if (_z != null) {
					count = _z.Count < count ? _z.Count : count;
				} /* if */
				return count;
			}
		}

		#endregion

		#region ICloneable

		/// <summary>
		/// Passes the same series references, not copies of their values.
		/// </summary>
		public object Clone() {
			return (_z != null
				? new CustomPointPairList(_x, _y, _z)
				: new CustomPointPairList(_x, _y));
		}

		#endregion

		#region Data Members

		private ISerie
			_x = null,
			_y = null,
			_z = null;

		#endregion

	} /* class CustomPointPairList */

	#endregion

} /* namespace Burners.Data.Entities */
