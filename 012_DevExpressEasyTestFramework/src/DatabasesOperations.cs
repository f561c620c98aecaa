namespace DevExpress.EasyTest.Framework.Commands {
    /// <summary>
    /// The database operation that a configuration's database entry names by its type's full
    /// name: restoring and dropping a server database.
    /// </summary>
    public class MSSQLDatabasesOperation {
    }

    /// <summary>
    /// The database operation for a file database (an Access file) that a configuration names.
    /// </summary>
    public class AccessDatabasesOperation {
    }
}
