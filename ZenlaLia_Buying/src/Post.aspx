<%@ Page Language="C#" Inherits="ZenlaLia_Buying.PostData" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head><title>Post</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
