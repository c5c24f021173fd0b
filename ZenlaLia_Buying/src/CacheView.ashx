<%@ WebHandler Language="C#" Class="ZenlaLia_Buying.CacheView" %>
