<%@ Control Language="C#" Inherits="UserControls_PopupHeader" %>
<div class="popupHeader"><b><%= Page.Title %></b> <a href="javascript:window.close();">Close</a></div>
