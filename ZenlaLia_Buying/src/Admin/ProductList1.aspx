<%@ Page Language="C#" Inherits="ZenlaLia_Buying.Admin.ProductList1" %>
<%@ Register Assembly="ZenlaLia.Public.Control" Namespace="ZenlaLia.Public.Control" TagPrefix="zl" %>
<!DOCTYPE html>
<html>
<head><title>Products</title></head>
<body>
<ul class="products">
<% foreach (OA.Model.Product p in _products) { %>
<li data-id="<%= p.Id %>"><%= Server.HtmlEncode(p.ProName) %></li>
<% } %>
</ul>
<zl:Pagination ID="pager" runat="server" DisplayMessage="true" />
</body>
</html>
