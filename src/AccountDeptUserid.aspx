<%-- Stand-in for the hospital's sign-in, which is not rebuilt here: it takes a hospital id, puts it
     into Session["hid"] and opens Track_outdoor_doctor.aspx. It asks for no password. --%>
<%@ Page Language="C#" %>
<script runat="server">
    protected void signin_Click(object sender, EventArgs e)
    {
        Session["hid"] = hid.Text;
        Response.Redirect("Track_outdoor_doctor.aspx");
    }
</script>
<!DOCTYPE html>
<html>
<head><title>Sign in</title></head>
<body>
    <form id="form1" runat="server">
        Hospital id: <asp:TextBox ID="hid" runat="server" />
        <asp:Button ID="signin" runat="server" Text="Sign in" OnClick="signin_Click" />
    </form>
</body>
</html>
