<%-- Stand-in for the product's web-services server: the EventLogs service, its code in bin/Burners.Web.dll. --%>
<%@ WebService Language="C#" Class="Burners.Web.EventLogs, Burners.Web" %>
