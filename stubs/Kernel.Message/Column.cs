// Stand-in for the maker's Kernel.Message library: a named, typed column of a table or collection.
using System;

namespace Kernel.Message
{
    public class Column
    {
        private readonly string _name;
        private readonly Type _type;

        internal Column(string name, Type type)
        {
            _name = name;
            _type = type;
        }

        public string Name
        {
            get { return _name; }
        }

        public Type Type
        {
            get { return _type; }
        }
    }
}
