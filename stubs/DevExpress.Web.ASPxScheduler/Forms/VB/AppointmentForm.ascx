<%@ Control Language="VB" AutoEventWireup="true" %>
<%-- Appointment form template of the web scheduler stand-in (Visual Basic). --%>
<div class="appointmentForm"></div>
