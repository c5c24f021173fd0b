<%@ WebHandler Language="C#" Class="ZenlaLia_Buying.Ajax.HandlerProduct" %>
