namespace ASP
{
    /// <summary>
    /// The type that the page's designer gives its header_admin control; header_admin.ascx inherits it.
    /// </summary>
    public class header_admin_ascx : System.Web.UI.UserControl
    {
    }
}
