<%@ Page Language="C#" Inherits="ZenlaLia_Buying.Index" %>
<!DOCTYPE html>
<html>
<head><title>ZenlaLia Buying</title></head>
<body>
<h1>ZenlaLia Buying</h1>
<ul>
<li><a href="ProductList.aspx">Products</a></li>
<li><a href="WebForm1.aspx">Categories</a></li>
<li><a href="Admin/Index.aspx">Admin</a></li>
</ul>
</body>
</html>
