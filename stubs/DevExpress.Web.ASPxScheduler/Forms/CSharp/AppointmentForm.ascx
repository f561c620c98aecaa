<%@ Control Language="C#" AutoEventWireup="true" %>
<%-- Appointment form template of the web scheduler stand-in (C#). --%>
<div class="appointmentForm"></div>
