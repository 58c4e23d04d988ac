namespace ASP
{
    /// <summary>
    /// The type that the page's designer gives its footer control; footer.ascx inherits it.
    /// </summary>
    public class footer_ascx : System.Web.UI.UserControl
    {
    }
}
