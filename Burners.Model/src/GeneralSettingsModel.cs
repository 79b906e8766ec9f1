/*
 * Defines the GeneralSettings sub-model that DataModel places under the root. The Model getter
 * builds a Composite of typed default properties and attaches a ModuleRules table and an empty
 * Shortcuts node. ModuleRules creates its rows only after the Name/Enabled column set is assigned.
 * The shortcut factories create Composite nodes that can be added under Shortcuts.
 * NewUserHeatChartShortcut starts from NewEmptyShortcut and then overwrites or extends its
 * properties.
 */
using Kernel.Message;

namespace Burners.Model
{
    public class GeneralSettingsModel
    {
        public const string ModelName = "GeneralSettings";

        /// <summary>
        /// Stored as the ModelVersion property of every model built here, so a saved settings tree
        /// can be told apart from a newer layout.
        /// </summary>
        private const short GeneralSettingsModelVersion = 11;

        private GeneralSettingsModel() { }

        /// <summary>
        /// Every read returns a new Composite whose values are typed by their literals: short for
        /// ModelVersion and Status, int for the sound durations and the timeout, bool for flags,
        /// string for the directory.
        /// </summary>
        public static Composite Model
        {
            get
            {
                Composite model = new Composite(ModelName);
                {
                    model.Properties.Add("ModelVersion", GeneralSettingsModelVersion);
                    model.Properties.Add("Status", (short)0);
                    model.Properties.Add("TimeStamp", default(System.DateTime));

                    // General settings
                    model.Properties.Add("BaseDataDirectory", @"C:\Burners\Web");
                    model.Properties.Add("EnabledStartDataTime", false);
                    model.Properties.Add("ShowDRIWeight", false);
                    model.Properties.Add("StartDataTime", default(System.DateTime));

                    // HMI Common
                    model.Properties.Add("HmiHideOnShadow", false);
                    model.Properties.Add("LedsInAlarms", false);
                    model.Properties.Add("SoundDuration", 5);

                    // Scrap Model parameters
                    model.Properties.Add("RecommendSample", false);
                    model.Properties.Add("RecommendSoundDuration", 5);

                    // SMART FNOT parameters
                    model.Properties.Add("SmartFnotActive", false);
                    model.Properties.Add("SmartFnotActiveSoundDuration", 5);
                    model.Properties.Add("SmartFnotActiveTimeout", 30);

                    // Gases parameters
                    model.Properties.Add("OffGasInAlarms", false);
                    model.Properties.Add("OffGasAlarmSoundDuration", 5);

                    // Table of modules vs rule
                    Table moduleRules = ModuleRules;
                    model.Add(moduleRules.Name, moduleRules);

                    // Shortcuts
                    model.Add("Shortcuts", ShortcutsModel);
                }
                return model;
            }
        }

        /// <summary>
        /// Builds a table keyed by Name that lists the analysis modules. Five rows are created;
        /// four are enabled and EnergyAndMassBalance starts disabled.
        /// </summary>
        public static Table ModuleRules
        {
            get
            {
                Table model = new Table("ModuleRules");
                {
                    // The key name "PK_COLUMN" is the same string as
                    // DataModel.Paths.DefaultPKColumnProperyName; it names "Name" as the key
                    // column.
                    model.Properties.Add("PK_COLUMN", "Name");

                    // Columns are assigned before the first NewDataLine, so each line is created
                    // with the Name and Enabled columns in place.
                    model.Columns = ModuleRulesColumns;

                    DataLine dl = model.NewDataLine();
                    dl["Name"] = "CarbonEstimation";
                    dl["Enabled"] = true;
                    model.Add(dl);

                    dl = model.NewDataLine();
                    dl["Name"] = "SlagAnalysis";
                    dl["Enabled"] = true;
                    model.Add(dl);

                    dl = model.NewDataLine();
                    dl["Name"] = "EnergyBalance";
                    dl["Enabled"] = true;
                    model.Add(dl);

                    dl = model.NewDataLine();
                    dl["Name"] = "WaterLeak";
                    dl["Enabled"] = true;
                    model.Add(dl);
                                        
                    dl = model.NewDataLine();
                    dl["Name"] = "EnergyAndMassBalance";
                    dl["Enabled"] = false;
                    model.Add(dl);
                }
                return model;
            }
        }

        private static ColumnSet ModuleRulesColumns
        {
            get
            {
                ColumnSet columns = new ColumnSet();

                columns.Add("Name", typeof(string));
                columns.Add("Enabled", typeof(bool));
                return columns;
            }
        }

        private static Composite Menu
        {
            get
            {
                Composite model = new Composite("Menu");
                return model;
            }
        }

        private static Composite ShortcutsModel
        {
            get
            {
                Composite model = new Composite("Shortcuts");
                return model;
            }
        }

        /// <summary>
        /// Every call gets a new Guid string as Id, so two shortcuts never share an Id, even if
        /// their type and title match.
        /// </summary>
        public static Composite NewEmptyShortcut()
        {
            Composite shortcut = new Composite("Shortcut");
            shortcut.Properties.Add("Id", System.Guid.NewGuid().ToString());
            shortcut.Properties.Add("Type", ShortcutType.Unknown);
            shortcut.Properties.Add("Title", "");

            return shortcut;
        }

        public static Composite NewUserHeatChartShortcut(string pencilSetName, string title = null)
        {
            Composite shortcut = NewEmptyShortcut();
            // Type and Title already exist from NewEmptyShortcut, so they are set through the
            // indexer, while PencilSet and Source are new keys added with Add.
            shortcut.Properties["Type"] = 2;
            // Title falls back in order: title, then pencilSetName, then "". For example,
            // (pencilSetName "Temps", title null) gives the Title "Temps", and both null give the
            // Title "" and the PencilSet "".
            shortcut.Properties["Title"] = title ?? pencilSetName ?? "";
            shortcut.Properties.Add("PencilSet", pencilSetName ?? "");
            shortcut.Properties.Add("Source", "Default");

            return shortcut;
        }
    }
}
