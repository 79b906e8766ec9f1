/*
 * Declares a registry of variable configurations keyed by id, where each id can carry several
 * paths that lead back to it through GetId and GetByPath. Variables are added with or without
 * initial limits and formatting, updated through SetValues, and removed one at a time or all at
 * once. The whole set can be written out as XML or merged with another manager.
 */
using System.Collections.Generic;

namespace Burners.LogPackage
{
    public interface IVarsManager
    {
        IVarConfigurable this[string id] { get; }
        IVarConfigurable[] Variables { get; }
        Dictionary<string, List<string>> Items { get; }
        string[] Paths { get; }

        string GetId(string path);
        IVarConfigurable GetByPath(string path);

        bool Contains(string id);

        void SetValues(string id, double min, double max, double step, string format, bool isY2Axis, string units, bool auto, double freqFilter);
        void SetValues(string id, IVarConfigurable varConfig);

        void Add(string id);
        void Add(string id, double min, double max, double step, string format, string units, double lei, double les);
        void Add(string id, double step, string format, string units, double lei, double les);
        void Add(IVarConfigurable varConfig);

        void AddPath(string id, string path);
        void AddPaths(string id, params string[] paths);
        void Remove(string id);
        void Clear();

        string ToXML();

        /// <summary>
        /// A new manager with the variables of both; an id in both takes the attached one's settings
        /// and paths.
        /// </summary>
        IVarsManager AttachVarsManager(IVarsManager varsManager);
    }
}
