<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="_default.aspx.cs" Inherits="QuanLyThietBi.MINONOR_._default" %>

<!DOCTYPE html>
<html>
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>Quản lý thiết bị - Đăng nhập</title>
</head>
<body>
    <form id="form1" runat="server" defaultbutton="cmdLogin">
    <div style="width: 320px; margin: 80px auto">
        <h2>Đăng nhập hệ thống</h2>
        <table>
            <tr>
                <td>Tên truy cập</td>
                <td><asp:TextBox ID="txtTenTruyCap" runat="server" /></td>
            </tr>
            <tr>
                <td>Mật khẩu</td>
                <td><asp:TextBox ID="txtMatKhau" runat="server" TextMode="Password" /></td>
            </tr>
            <tr>
                <td></td>
                <td><asp:Button ID="cmdLogin" runat="server" Text="Đăng nhập" OnClick="cmdDangNhap_Click" /></td>
            </tr>
        </table>
    </div>
    </form>
</body>
</html>
