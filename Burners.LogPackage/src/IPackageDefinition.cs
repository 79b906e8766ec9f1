namespace Burners.LogPackage
{
    /// <summary>
    /// What a series collection reads from a package definition to load its map series
    /// (SerieCollection.LoadMapSeries in Burners.Data.Entities).
    /// </summary>
    public interface IPackageDefinition
    {
        VariableInfo[] VariablesInfo { get; }
    }
}
