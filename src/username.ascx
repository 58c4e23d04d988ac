<%@ Control Language="C#" Inherits="ASP.username_ascx" ClassName="username" %>
<p>Signed in as hospital <%: Session["hid"] %></p>
