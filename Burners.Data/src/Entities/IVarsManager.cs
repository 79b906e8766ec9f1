/*
 * Manages variable settings keyed by id, each with a list of path strings that map to it. Lookups
 * go by id or by path, entries can be added, edited and removed, and the whole set exports as XML.
 */
using System.Collections.Generic;

namespace Burners.Data.Entities
{
    public interface IVarsManager
    {
        IVarConfigurable this[string id] { get; }
        IVarConfigurable[] Variables { get; }
        Dictionary<string, List<string>> Paths { get; }
        string GetId(string path);
        IVarConfigurable GetByPath(string path);
        bool Contains(string id);
        void SetValues(string id, double min, double max, double step, string format, bool isY2Axis, string units);
        /// <summary>
        /// Copies settings from another configuration onto the variable with the given id.
        /// </summary>
        void SetValues(string id, IVarConfigurable varConfig);
        void Add(string id);
        void Add(string id, double min, double max, double step, string format, string units);
        void Add(IVarConfigurable varConfig);
        void AddPath(string id, string path);
        void AddPaths(string id, params string[] paths);
        void Remove(string id);
        void Clear();

        string ToXML();
    }
}
