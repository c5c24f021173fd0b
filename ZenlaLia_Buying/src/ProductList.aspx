<%@ Page Language="C#" Inherits="ZenlaLia_Buying.ProductList" %>
<!DOCTYPE html>
<html>
<head><title>Products</title></head>
<body>
<ul class="products">
<% foreach (OA.Model.Product p in _products) { %>
<li data-id="<%= p.Id %>"><%= Server.HtmlEncode(p.ProName) %> <span class="price"><%= Server.HtmlEncode(p.price_Indication) %></span></li>
<% } %>
</ul>
</body>
</html>
