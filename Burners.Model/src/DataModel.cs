/*
 * Builds the in-memory configuration tree for the burners application out of Composite nodes.
 * Model assembles the shared settings and screen sub-models under a BurnersRoot node. HmiModel
 * reads Model twice, nests the second tree under the first as "Edit", and then
 * LoadExceptionalModels adds the runtime status nodes. The file also holds the map file name, the
 * map root path and the root and primary-key names.
 */
using System;
using Kernel;
using Kernel.Message;

namespace Burners.Model
{
    public sealed class DataModel
    {
        public const string MapFile = "BurnersObjectsMap.xml";
        public const string MapRootNode = "/BurnersModbusMap";

        private DataModel() { }

        public static class Paths
        {
            public const string Root = "BurnersRoot";
            public const string DefaultPKColumnProperyName = "PK_COLUMN";
        }

        /// <summary>
        /// Each read builds a new root Composite and fills it from the other models' getters, so
        /// callers can change the result without affecting later reads.
        /// </summary>
        private static Composite Model
        {
            get
            {
                Composite model = new Composite(Paths.Root); // Root
                {
                    model.Properties.Add("Version", "Default");
                    model.Properties.Add("Description", "Default");
                    // default(DateTime) is DateTime.MinValue; it stays there until something
                    // records a real modification time.
                    model.Properties.Add("Modified", default(DateTime));

                    Composite _generalSettings = GeneralSettingsModel.Model;
                    model.Add(_generalSettings.Name, _generalSettings);

                    Composite _scrapsSettings = ScrapsModel.Model;
                    model.Add(_scrapsSettings.Name, _scrapsSettings);

                    Composite _burners = BurnersModel.Model;
                    model.Add(_burners.Name, _burners);

                    Composite _operations = OperationCostsModel.Model;
                    model.Add(_operations.Name, _operations);

                    Composite _panels = PanelsModel.Model;
                    model.Add(_panels.Name, _panels);

                    Composite _registry = HeatSheetModel.Model;
                    model.Add(_registry.Name, _registry);

                    // The slag analysis screen groups its own heat sheet and slag sample
                    // sub-models under one node, separate from the top-level heat sheet added
                    // above.
                    Composite _scrap = new Composite("ScreenSlagAnalysis");
                    Composite _slag = HeatSheetModel.Model;
                    _scrap.Add(_slag.Name, _slag);
                    Composite _sample = SlagSampleModel.Model;
                    _scrap.Add(_sample.Name, _sample);
                    model.Add(_scrap.Name, _scrap);

                    Composite _global = new Composite("OverviewScreen");
                    Composite _heat = HeatSheetModel.Model;
                    _global.Add(_heat.Name, _heat);
                    Composite _sample2 = SlagSampleModel.Model;
                    _global.Add(_sample2.Name, _sample2);
                    model.Add(_global.Name, _global);
                    return model;
                }
            }
        }

        /// <summary>
        /// Each read produces a fresh tree with the root model, a renamed copy of it as its "Edit"
        /// child, and the alarm, heat, access, status and monitor nodes.
        /// </summary>
        public static Composite HmiModel
        {
            get
            {
                Composite model = Model;
                // The second read of Model gives a separate tree, so renaming and nesting it
                // leaves the outer root's own children unchanged.
                Composite _screen = Model;
                // The rename has to come before Add, because Add takes the node's name as its key.
                _screen.Name = "Edit"; // For HMI config screen
                model.Add(_screen.Name, _screen);

                LoadExceptionalModels(model);

                return model;
            }
        }

        /// <summary>
        /// Adds the Alarms, CurrentHeat, Access, ProcessStatus and SystemMonitor nodes to the given
        /// root, each under its own Name; HmiModel calls it after the Edit copy is attached.
        /// </summary>
        public static void LoadExceptionalModels(Composite rootModel)
        {
            Composite alarms = new Composite("Alarms");     // HMI Common
            {
                alarms.Properties.Add("ModbusOnline", false);
                alarms.Properties.Add("ModbusAlive", false);
                alarms.Properties.Add("WebAvailable", false);
                alarms.Properties.Add("LastAknowledgeTime", DateTime.MinValue.ToUniversalTime());
            }
            rootModel.Add(alarms.Name, alarms);

            Composite currentHeat = new Composite("CurrentHeat");
            {
                // The 0L literal makes the heat number a long, not an int.
                currentHeat.Properties.Add("HeatNumber", 0L);
                currentHeat.Properties.Add("StartTime", DateTime.MinValue);
            }
            rootModel.Add(currentHeat.Name, currentHeat);
            
            Composite access = new Composite("Access");
            {
                access.Properties.Add("Privilege", 0);
            }
            rootModel.Add(access.Name, access);

            Composite processStatus = ProcessStatusModel.GetModel();
            rootModel.Add(processStatus.Name, processStatus);

            Composite systemMonitor = SystemMonitorModel.GetModel();
            rootModel.Add(systemMonitor.Name, systemMonitor);
        }
    }
}
