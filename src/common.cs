using System.Configuration;

public class common
{
    /// <summary>
    /// The connection string of the hospital database, kept in Web.config.
    /// </summary>
    public static string connect()
    {
        return ConfigurationManager.ConnectionStrings["hospital"].ConnectionString;
    }
}
