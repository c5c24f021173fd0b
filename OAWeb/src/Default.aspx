<%@ Page Language="C#" Inherits="OAWeb.Default" %>
<!DOCTYPE html>
<html>
<head><title>Categories</title></head>
<body>
<form id="form1" runat="server">
<ul class="categories">
<% foreach (OA.Model.ProductCate c in categories) { %>
<li data-id="<%= c.Id %>"><%= Server.HtmlEncode(c.Name) %></li>
<% } %>
</ul>
</form>
</body>
</html>
