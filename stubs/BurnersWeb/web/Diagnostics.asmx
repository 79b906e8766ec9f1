<%-- Stand-in for the product's web-services server: the Diagnostics service, its code in bin/Burners.Web.dll. --%>
<%@ WebService Language="C#" Class="Burners.Web.Diagnostics, Burners.Web" %>
