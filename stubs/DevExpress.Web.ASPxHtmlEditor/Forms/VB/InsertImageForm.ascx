<%@ Control Language="VB" AutoEventWireup="true" Inherits="InsertImageForm" %>
<%-- Insert-image form template of the web HTML editor stand-in (Visual Basic). --%>
<div class="insertImageForm"></div>
