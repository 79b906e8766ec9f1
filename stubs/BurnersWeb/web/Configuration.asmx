<%-- Stand-in for the product's web-services server: the Configuration service, its code in bin/Burners.Web.dll. --%>
<%@ WebService Language="C#" Class="Burners.Web.Configuration, Burners.Web" %>
