/*
 * Element that renders to a string and reads or writes itself through a stream.
 */
using System.IO;

namespace Burners.Data.Entities
{
	public interface IConditionElement
	{
		string ToString();
		void Serialize(Stream stream);
		void Unserialize(Stream stream);
	}
}
