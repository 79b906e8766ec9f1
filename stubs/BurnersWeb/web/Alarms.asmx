<%-- Stand-in for the product's web-services server: the Alarms service, its code in bin/Burners.Web.dll. --%>
<%@ WebService Language="C#" Class="Burners.Web.Alarms, Burners.Web" %>
