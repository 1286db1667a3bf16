<%@ Application Language="C#" Inherits="Model_Classic.Global" %>
