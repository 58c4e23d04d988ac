<%@ Control Language="C#" Inherits="ASP.footer_ascx" ClassName="footer" %>
<p>Hospital Administration &middot; Outpatient and discharge tracking</p>
