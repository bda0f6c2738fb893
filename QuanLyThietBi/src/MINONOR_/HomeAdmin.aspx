<%@ Page Title="Trang chủ" Language="C#" MasterPageFile="~/MINONOR_/HeThongMaster.Master" AutoEventWireup="true" CodeBehind="HomeAdmin.aspx.cs" Inherits="QuanLyThietBi.MINONOR_.HomeAdmin" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Quản trị hệ thống</h2>
    <p>Chọn một chức năng trong danh mục bên trái.</p>
</asp:Content>
