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
    /// Access privilege. Root is the super administrator under the name the upgrade screen and the
    /// menu use (MainScreen sets SuperAdministrator from the super master password).
    /// </summary>
    public enum AccessPrivilege { User = 0, SuperUser, Admin, Low = User, Administrator = Admin, SuperAdministrator = 3, Manager, Engineer, Editor, Author, Upgrade = 9, Root = SuperAdministrator }

}
