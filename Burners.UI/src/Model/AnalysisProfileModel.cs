using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Burners.Model;
using Kernel.Message;

namespace Burners.UI.Model
{
    /// <summary>
    /// An analysis profile: its name and description, its data sources (by id), the mementos of
    /// its charts (by id) and the pages that place the charts (LayoutModel, one Table per page,
    /// by page id). GetModel gives it as a Composite, saved on the web server or in a .bin file,
    /// and the Composite constructor reads it back.
    /// </summary>
    public class AnalysisProfileModel : IDisposable
    {
        public const int ModelVersion = 1;

        private string _name = string.Empty;
        private readonly Dictionary<string, IChartDataSource> _dataSources = new Dictionary<string, IChartDataSource>();
        private readonly Dictionary<string, IChartMemento> _charts = new Dictionary<string, IChartMemento>();

        #region Constructors

        /// <summary>
        /// A new, unnamed profile over one source of the given name.
        /// </summary>
        public AnalysisProfileModel(string dataSourceName)
        {
            Description = string.Empty;
            FileName = string.Empty;
            Layout = AnalysisProfileLayout.Single;
            LayoutModel = new Composite("Layout");
            IChartDataSource dataSource = ChartDataSourceFactory.Create(dataSourceName);
            _dataSources.Add(dataSource.Id, dataSource);
        }

        public AnalysisProfileModel(Composite model)
        {
            _name = model.Properties.ContainsKey("ProfileName") ? (string)model.Properties["ProfileName"] : string.Empty;
            Description = model.Properties.ContainsKey("Description") ? (string)model.Properties["Description"] : string.Empty;
            FileName = model.Properties.ContainsKey("FileName") ? (string)model.Properties["FileName"] : string.Empty;
            Layout = model.Properties.ContainsKey("Layout") ? (AnalysisProfileLayout)Convert.ToInt32(model.Properties["Layout"]) : AnalysisProfileLayout.Single;

            if (model.ContainsKey("DataSources"))
            {
                foreach (FrameBase frame in (Composite)model["DataSources"])
                {
                    IChartDataSource dataSource = ChartDataSourceFactory.Create((Composite)frame);
                    _dataSources.Add(dataSource.Id, dataSource);
                }
            }
            if (model.ContainsKey("Charts"))
            {
                foreach (FrameBase frame in (Composite)model["Charts"])
                {
                    IChartMemento memento = new ChartMementoModel((Composite)frame);
                    _charts.Add(memento.Id, memento);
                }
            }
            LayoutModel = model.ContainsKey("Layout") ? (Composite)model["Layout"].Copy() : new Composite("Layout");
        }

        #endregion

        #region Properties

        /// <summary>
        /// The file name on the server follows the name, unless the profile is a file of the file
        /// system (a rooted path).
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value ?? string.Empty;
                if (string.IsNullOrEmpty(FileName) || !Path.IsPathRooted(FileName))
                {
                    FileName = Util.EncodeModelName(_name);
                }
            }
        }

        public string Description { get; set; }

        public string FileName { get; set; }

        public AnalysisProfileLayout Layout { get; set; }

        /// <summary>
        /// The pages (Tables made by PageLayoutModel), by page id.
        /// </summary>
        public Composite LayoutModel { get; set; }

        public Dictionary<string, IChartDataSource> DataSources
        {
            get { return _dataSources; }
        }

        public Dictionary<string, IChartMemento> Charts
        {
            get { return _charts; }
        }

        /// <summary>
        /// The first source of the profile (null when it has none).
        /// </summary>
        public IChartDataSource DataSource
        {
            get
            {
                foreach (IChartDataSource dataSource in _dataSources.Values)
                {
                    return dataSource;
                }
                return null;
            }
        }

        /// <summary>
        /// Gives the thumbnail saved with the profile (shown in the open/save lists).
        /// </summary>
        public ThumbImageCallbackHandler ThumbImageCallback { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// An empty page: the cells are lines (ChartId, Column, Row, ColumnSpan, RowSpan).
        /// </summary>
        public static Table PageLayoutModel(string id, string title, int idx)
        {
            Table page = new Table(id);
            page.Properties.Add("Id", id);
            page.Properties.Add("Title", title);
            page.Properties.Add("Index", idx);
            page.Properties.Add("Layout", (int)AnalysisProfile_PageLayout.SingleChart);
            page.Columns.Add("ChartId", typeof(string));
            page.Columns.Add("Column", typeof(int));
            page.Columns.Add("Row", typeof(int));
            page.Columns.Add("ColumnSpan", typeof(int));
            page.Columns.Add("RowSpan", typeof(int));
            return page;
        }

        /// <summary>
        /// A new chart (the default trend memento) over the profile's first source.
        /// </summary>
        public IChartMemento NewChartMemento()
        {
            IChartMemento memento = new ChartMementoModel(ChartMementoModel.DefaultMemento);
            if (DataSource != null)
            {
                memento.DataSourceId = DataSource.Id;
            }
            _charts.Add(memento.Id, memento);
            return memento;
        }

        /// <summary>
        /// A new chart with the settings of the model given, under the id given.
        /// </summary>
        public IChartMemento NewChartMemento(string id, Composite model)
        {
            IChartMemento memento = new ChartMementoModel(model);
            memento.Id = id;
            _charts.Add(memento.Id, memento);
            return memento;
        }

        public Composite GetModel()
        {
            Composite model = new Composite("AnalysisProfile");
            model.Properties.Add("Version", ModelVersion);
            model.Properties.Add("ProfileName", Name);
            model.Properties.Add("Description", Description);
            model.Properties.Add("FileName", FileName);
            model.Properties.Add("Layout", (int)Layout);

            Composite dataSources = new Composite("DataSources");
            foreach (IChartDataSource dataSource in _dataSources.Values)
            {
                dataSources.Add(dataSource.Id, dataSource.GetModel());
            }
            model.Add(dataSources.Name, dataSources);

            Composite charts = new Composite("Charts");
            foreach (IChartMemento memento in _charts.Values)
            {
                charts.Add(memento.Id, memento.GetModel());
            }
            model.Add(charts.Name, charts);

            model.Add("Layout", LayoutModel.Copy());

            if (ThumbImageCallback != null)
            {
                Image thumb = ThumbImageCallback(this);
                if (thumb != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        thumb.Save(stream, ImageFormat.Png);
                        Binary bytes = new Binary();
                        bytes.Memory = stream.ToArray();
                        model.Add("Thumb", bytes);
                    }
                }
            }
            return model;
        }

        /// <summary>
        /// The sources that hold resources (the heats trends source follows the heat number) are
        /// released.
        /// </summary>
        public void Dispose()
        {
            foreach (IChartDataSource dataSource in _dataSources.Values)
            {
                IDisposable disposable = dataSource as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            ThumbImageCallback = null;
        }

        #endregion
    }
}
