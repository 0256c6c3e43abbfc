<%@ Page Language="C#" %>
<asp:SiteMapPath runat="server" />
