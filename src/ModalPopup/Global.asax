<%@ Application Language="C#" Inherits="ModalPopup.Global" %>
