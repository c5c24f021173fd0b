<%@ Page Language="C#" Inherits="ZenlaLia_Buying.Upload" %>
