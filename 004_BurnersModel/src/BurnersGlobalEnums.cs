namespace Burners.Model
{
    /// <summary>
    /// Unit of Measurements (English or International).
    /// </summary>
    public enum UOMEnum { English = 0, International }

    /// <summary>
    /// Model Status.
    /// </summary>
    public enum ModelStatus { New = 0, Saved, Unsaved, Reset }

    /// <summary>
    /// Access privilege.
    /// </summary>
    public enum AccessPrivilege { User = 0, SuperUser, Admin, Low = User, Administrator = Admin, SuperAdministrator = 3, Manager, Engineer, Editor, Author, Root, Upgrade }

}
