<%@ Control Language="C#" Inherits="ASP.header_admin_ascx" ClassName="header_admin" %>
<h1>Hospital Administration</h1>
