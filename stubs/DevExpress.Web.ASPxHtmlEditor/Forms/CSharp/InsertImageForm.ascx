<%@ Control Language="C#" AutoEventWireup="true" Inherits="InsertImageForm" %>
<%-- Insert-image form template of the web HTML editor stand-in (C#). --%>
<div class="insertImageForm"></div>
