using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Burners.Model;
using Kernel.Message;

namespace Burners.UI.Model
{
    /// <summary>
    /// LogPackage::VarsManager that will be used to extract data related to a HeatData object.
    /// The manager will be configured depending on the columns reported by the Heats table.
    /// </summary>
    public static class HeatsTrendsVarsManager
    {
        /// <summary>
        /// Each heat-log column becomes one variable path. Slag sample and external variables are
        /// then appended, and each path is bound to a base-manager variable if one exists, or to a
        /// new variable named by its path.
        /// </summary>
        public static Burners.Data.Entities.VarsManager CreateHeatsTrendsVarsManager(ICollection<string> variables, ICollection<string> externalVariables, 
            StringCollection[] heatLogsColumns, StringCollection[] slagSampleColumns, Burners.LogPackage.IVarsManager baseManager = null)
        {
            var mgr = new Burners.Data.Entities.VarsManager();

            List<string> varPaths = new List<string>();

            string heatPropertyShortName;
            bool isConfigVar;
            foreach (var column in heatLogsColumns)
            {
                // column[0] contains variable short name
                heatPropertyShortName = column[0];
                isConfigVar = false;

                // Case 1: This control is a known variable, fully qualified.
                foreach (var lpPath in variables)
                {
                    // Matching uses the name suffix, and the first matching configured path wins.
                    // Slag paths are excluded because slag columns are added separately below. A
                    // path already taken is skipped, so two columns with the same short name can
                    // map to two different configured paths.
                    if (lpPath.EndsWith(heatPropertyShortName) && !lpPath.StartsWith("SlagSample.") && !varPaths.Contains(lpPath))
                    {
                        varPaths.Add(lpPath);
                        isConfigVar = true;
                        break;
                    }
                }
                // Case 2: It is an arbitrary LogPackage variable created by the data retrieval process.
                if (!isConfigVar)
                {
                    // See if it has a custom config group
                    
                    // Assume miscellaneous group
                    string metaPath = "Miscellaneous." + heatPropertyShortName;

                    // A custom group overrides the Miscellaneous default. For example, with a
                    // group "Power", column "Kwh" gives "Power.Kwh".
                    if (HeatsTrendsVars.CustomVariableGroup.ContainsKey(heatPropertyShortName))
                    {
                        metaPath = HeatsTrendsVars.CustomVariableGroup[heatPropertyShortName] + "." + heatPropertyShortName;
                    }

                    if (!varPaths.Contains(metaPath))
                    {
                        varPaths.Add(metaPath);
                    }
                }
            }

            // Adding in the slag sampling variables
            foreach (var column in slagSampleColumns)
            {
                // These paths and the external ones are not checked for duplicates, unlike the
                // heat-log paths.
                varPaths.Add("SlagSample." + column[0]);
            }

            if (externalVariables != null)
            {
                foreach (var extVar in externalVariables)
                {
                    varPaths.Add("ExternalLog." + extVar);
                }
            }

            Burners.LogPackage.IVarConfigurable lpVar;
            foreach (string path in varPaths)
            {
                lpVar = null;
                if (baseManager != null)
                {
                    // Reusing the base manager's variable keeps its existing configuration. The
                    // path is registered again under that variable's Id.
                    lpVar = baseManager.GetByPath(path);
                }

                if (lpVar != null)
                {
                    mgr.Add(lpVar);
                    mgr.AddPaths(lpVar.Id, new string[] { path });
                }
                else
                {
                    // Without a base variable, the path itself serves as both the variable and its
                    // id.
                    mgr.Add(path); // Arbitrary addition - either MISCELLANEOUS group or Config variables
                    mgr.AddPaths(path, new string[] { path });
                }
            }

            return mgr;
        }
    }
}
