namespace ASP
{
    /// <summary>
    /// The type that the page's designer gives its username control; username.ascx inherits it.
    /// </summary>
    public class username_ascx : System.Web.UI.UserControl
    {
    }
}
