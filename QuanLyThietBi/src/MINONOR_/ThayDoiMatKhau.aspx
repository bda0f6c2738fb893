<%@ Page Title="Thay đổi mật khẩu" Language="C#" MasterPageFile="~/MINONOR_/CanBoMaster.Master" AutoEventWireup="true" CodeBehind="ThayDoiMatKhau.aspx.cs" Inherits="QuanLyThietBi.MINONOR_.ThayDoiMatKhau" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="upPanel1" runat="server">
        <ContentTemplate>
            <h2>Thay đổi mật khẩu</h2>
            <table>
                <tr>
                    <td>Mật khẩu hiện tại</td>
                    <td>
                        <asp:TextBox ID="txtMatKhau" runat="server" TextMode="Password" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtMatKhau" ValidationGroup="MatKhau" ErrorMessage="Nhập mật khẩu hiện tại" Display="Dynamic" />
                    </td>
                </tr>
                <tr>
                    <td>Mật khẩu mới</td>
                    <td>
                        <asp:TextBox ID="txtMatKhauMoi" runat="server" TextMode="Password" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtMatKhauMoi" ValidationGroup="MatKhau" ErrorMessage="Nhập mật khẩu mới" Display="Dynamic" />
                    </td>
                </tr>
                <tr>
                    <td>Xác nhận mật khẩu mới</td>
                    <td>
                        <asp:TextBox ID="txtMatKhauXacNhan" runat="server" TextMode="Password" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtMatKhauXacNhan" ValidationGroup="MatKhau" ErrorMessage="Nhập lại mật khẩu mới" Display="Dynamic" />
                    </td>
                </tr>
                <tr>
                    <td></td>
                    <td><asp:Button ID="cmdSave" runat="server" Text="Lưu" OnClick="cmdSave_OnClick" ValidationGroup="MatKhau" /></td>
                </tr>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="upPanel1">
        <ProgressTemplate>Đang xử lý...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
