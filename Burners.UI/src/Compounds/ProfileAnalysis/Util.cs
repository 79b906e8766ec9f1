using System.Resources;
using System.Text.RegularExpressions;
using Burners.UI.Model;

namespace Burners.UI.Compounds.ProfileAnalysis
{
    /// <summary>
    /// Names of the series the profile charts make from a variable: the discretized serie of a
    /// distribution chart ("Discretized[path]") and the grouped series of a group-by chart
    /// ("groupBy[group]-[path]", see ChartMementoModel.EncodeGroupedPaths).
    /// </summary>
    public static class Util
    {
        private const string DiscretizedPrefix = "Discretized";

        public static string EncodeDiscretizedName(string path)
        {
            return string.Format("{0}[{1}]", DiscretizedPrefix, path);
        }

        /// <summary>
        /// The text of a path; an encoded name is shown as the text of its variable (with the
        /// group of a grouped serie).
        /// </summary>
        public static string Translate(ResourceManager resources, string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return path;
            }
            Match discretized = Regex.Match(path, @"^" + DiscretizedPrefix + @"\[(?<path>.+)\]$");
            if (discretized.Success)
            {
                return Burners.UI.Util.Translate(resources, discretized.Groups["path"].Value);
            }
            double group;
            string groupedPath = ChartMementoModel.DecodeGroupedPath(path, out group);
            if (!string.IsNullOrEmpty(groupedPath))
            {
                return string.Format("{0} [{1}]", Burners.UI.Util.Translate(resources, groupedPath), group);
            }
            return Burners.UI.Util.Translate(resources, path);
        }
    }
}
