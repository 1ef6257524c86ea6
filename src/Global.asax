<%@ Application Inherits="TestMvcApiApp.WebApiApplication" %>
