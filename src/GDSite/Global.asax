<%@ Application Inherits="GDSite.MvcApplication" %>
