<%@ Page Language="C#" AutoEventWireup="false" Inherits="QUALARO.WindowsLiveAuthentication.liveauthhandler" %>
