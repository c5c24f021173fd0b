<%@ Page Language="C#" Inherits="ZenlaLia_Buying.Admin.Index" %>
<!DOCTYPE html>
<html>
<head><title>Admin</title></head>
<body>
<h1>Admin</h1>
<ul>
<li><a href="ProductList.aspx">Products</a></li>
<li><a href="ProductList1.aspx">Products (1)</a></li>
</ul>
</body>
</html>
