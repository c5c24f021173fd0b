<%@ Application Language="C#" Inherits="ZenlaLia_Buying.Global" %>
