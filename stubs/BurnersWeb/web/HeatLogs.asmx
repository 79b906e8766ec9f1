<%-- Stand-in for the product's web-services server: the HeatLogs service, its code in bin/Burners.Web.dll. --%>
<%@ WebService Language="C#" Class="Burners.Web.HeatLogs, Burners.Web" %>
