/*
 * Keeps a per-path color mapping in a Composite that is loaded lazily from UserColors.bin in the
 * application data folder, or created with an empty "Colors" table and written to disk on first
 * use. GetPathColor looks a path up in that table, and when no entry exists it picks a default or
 * a rotator color and records it through SetPathColor, so later lookups return the same color.
 * Changes stay in memory until SaveUserColorsModel writes the whole model back to the same file.
 * Read and write failures are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Burners.Diagnostics;
using Kernel.Message;

namespace Burners.UI
{
    /// <summary>
    /// Class that has the methods necessary for get the path colors
    /// </summary>
    public static class UserColorsManager
    {
        #region Fields
        /// <summary>
        /// Gets the Composite that has the colors informations.
        /// </summary>
        private static Composite UserColorsModel
        {
            get
            {
                // While _colorsModel stays null, for example after reading or unserializing the
                // file failed, each access retries the load and logs again.
                if (_colorsModel == null)
                {
                    string modelFilePath = Util.ApplicationDataPath + "\\UserColors.bin";
                    try
                    {
                        if (File.Exists(modelFilePath))
                        {
                            _colorsModel = MessageHandler.Unserialize(File.ReadAllBytes(modelFilePath));
                        }
                        else
                        {
                            // A new model has a single "Colors" table with Path and RgbColor
                            // columns. It is written out at once so that the next start loads it
                            // from the file.
                            _colorsModel = new Composite("UserColors");
                            Table table = new Table("Colors");
                            table.Columns = UserColorsTableColumns;
                            _colorsModel.Add("Colors", table);
                            // If this write fails, _colorsModel has already been assigned, so the
                            // in-memory model is still used and only the error is logged.
                            File.WriteAllBytes(modelFilePath, MessageHandler.Serialize(_colorsModel));
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Publish(
                            Priority.Error,
                            DateTime.UtcNow,
                            "UI.UserColorsManager",
                            "Could not get User Colors model",
                            "Path: "
                            + modelFilePath
                            + ", Error: "
                            + ex.Message
                            + ". "
                            + ex.StackTrace);
                    }
                }

                return _colorsModel;
            }
        }

        /// <summary>
        /// Gets the table default columns.
        /// </summary>
        /// <value>
        /// The table default columns.
        /// </value>
        private static ColumnSet UserColorsTableColumns
        {
            get
            {
                // The columns are built fresh on each access. Their names must match the "Path"
                // and "RgbColor" keys used in the lookup paths and in SetPathColor.
                ColumnSet result = new ColumnSet();
                result.Add("Path", typeof(string));
                result.Add("RgbColor", typeof(int));
                return result;
            }
        }

        /// <summary>
        /// The colors model
        /// </summary>
        private static Composite _colorsModel = null;
        #endregion

        #region Public Methods
        /// <summary>
        /// Saves the user colors model.
        /// </summary>
        public static void SaveUserColorsModel()
        {
            string modelFilePath = Util.ApplicationDataPath + "\\UserColors.bin";
            try
            {
                // Saving goes through the UserColorsModel getter, so calling it before any lookup
                // first loads or creates the model.
                File.WriteAllBytes(modelFilePath, MessageHandler.Serialize(UserColorsModel));
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(
                    Priority.Error,
                    DateTime.UtcNow,
                    "UI.UserColorsManager",
                    "Could not save User Colors model",
                    "Path: "
                    + modelFilePath
                    + ", Error: "
                    + ex.Message
                    + ". " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Gets the color from path.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public static Color GetPathColor(string name)
        {
            // The fallback color is taken up front, even when a stored color is found later or the
            // model is null.
            Color result = ColorRotator.NextColor;

            Composite modelComponent = UserColorsModel;
            if (modelComponent != null)
            {
                object readColorObject = null;
                // The path selects the Colors row whose Path column equals name. The name is
                // inserted into the path text as it is.
                if (KernelMessageUtils.PathExist(UserColorsModel, "Colors.[Path=" + name + "].RgbColor"))
                {
                    readColorObject = KernelMessageUtils.GetValue(modelComponent, "Colors.[Path=" + name + "].RgbColor");
                }

                if (readColorObject == null)
                {
                    // A default entry takes precedence over the rotator color. For example,
                    // "HeatStatus.MWh" with no stored row gets DarkRed, which is then stored.
                    if (DefaultColors.ContainsKey(name))
                    {
                        result = DefaultColors[name];
                    }
                    // Recording the chosen color makes later calls for the same name return it. It
                    // reaches disk only when SaveUserColorsModel runs.
                    SetPathColor(name, result);
                }
                else
                {
                    // The stored value comes from ToArgb, so FromArgb restores the alpha channel
                    // as well as the RGB parts.
                    result = Color.FromArgb((int)readColorObject);
                }
            }

            return result;
        }

        /// <summary>
        /// Sets the color of the path.
        /// </summary>
        /// <param name="name">The path name.</param>
        /// <param name="color">The user color.</param>
        public static void SetPathColor(string name, Color color)
        {
            if (UserColorsModel == null)
            {
                Logger.Instance.Publish(
                    Priority.Warning,
                    DateTime.UtcNow,
                    "UI.UserColorsManager",
                    "Not valid UserColorsModel");

                return;
            }

            // An existing row is updated in place, and otherwise a new row is appended, so this
            // method never adds a second row for a name that already has one.
            if (KernelMessageUtils.PathExist(UserColorsModel, "Colors.[Path=" + name + "].RgbColor"))
            {
                KernelMessageUtils.SetValue(UserColorsModel, "Colors.[Path=" + name + "].RgbColor", color.ToArgb());
            }
            else
            {
                Table colorTable = UserColorsModel["Colors"] as Table;
                DataLine newLine = colorTable.NewDataLine();
                newLine["Path"] = name;
                newLine["RgbColor"] = color.ToArgb();
                colorTable.Add(newLine);
            }
        }
        #endregion

        #region Private Fields
        /// <summary>
        /// Defaults apply only while no row exists for the name. Once a color is stored, the stored
        /// color is returned instead.
        /// </summary>
        private static Dictionary<string, Color> DefaultColors = new Dictionary<string, Color>(){{"HeatStatus.MWh", Color.DarkRed}};
        #endregion
    }
}
