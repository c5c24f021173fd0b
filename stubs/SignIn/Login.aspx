<%@ Page Language="C#" Inherits="ValtaVel.Utility.Web.PageBase" %>
<%-- Stands in for the sign-in, which is outside this program: Login.aspx?name=NAME[&group=ID]
     logs the named user in through ValtaVel's AddUserInfo. Like an unpaid answer, the
     subscription it gives has always expired (yesterday). --%>
<script runat="server">
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        string name = QueryParam("name");
        if (name.Length == 0)
            return;
        var group = new ValtaVel.Utility.Service.Permissions.GroupInfo { GroupId = QueryParam("group", "7"), Expires = DateTime.Today.AddDays(-1) };
        AddUserInfo(new ValtaVel.Utility.Web.UserInfo
        {
            Id = name, UserId = name, GroupId = group.GroupId, Group = new[] { group },
            Lastip = IPAddress, LastTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
        }, null, null);
    }
</script>
<html><body>
<form method="get"><input name="name" value="<%= HttpUtility.HtmlAttributeEncode(QueryParam("name")) %>" /><input type="submit" value="Login" /></form>
</body></html>
