<%@ Page Title="Trang chủ" Language="C#" MasterPageFile="~/MINONOR_/CanBoMaster.Master" AutoEventWireup="true" CodeBehind="../HomeCanBo.cs" Inherits="QuanLyThietBi.HomeCanBo" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Trang cán bộ</h2>
    <p>Chọn một chức năng trong danh mục bên trái.</p>
</asp:Content>
