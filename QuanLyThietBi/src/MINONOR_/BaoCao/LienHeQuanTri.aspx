<%@ Page Title="Liên hệ quản trị" Language="C#" MasterPageFile="~/MINONOR_/CanBoMaster.Master" AutoEventWireup="true" CodeBehind="LienHeQuanTri.cs" Inherits="QuanLyThietBi.MINONOR_.BaoCao.LienHeQuanTri" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="upPanel1" runat="server">
        <ContentTemplate>
            <h2>Liên hệ quản trị</h2>
            <table>
                <tr>
                    <td>Tiêu đề</td>
                    <td>
                        <asp:TextBox ID="txtTieuDe" runat="server" Columns="60" MaxLength="100" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtTieuDe" ValidationGroup="LienHe" ErrorMessage="Nhập tiêu đề" Display="Dynamic" />
                    </td>
                </tr>
                <tr>
                    <td>Nội dung</td>
                    <td>
                        <asp:TextBox ID="txtNoiDung" runat="server" TextMode="MultiLine" Rows="5" Columns="60" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtNoiDung" ValidationGroup="LienHe" ErrorMessage="Nhập nội dung" Display="Dynamic" />
                    </td>
                </tr>
                <tr>
                    <td></td>
                    <td><asp:Button ID="cmdSend" runat="server" Text="Gửi" OnClick="cmdSend_OnClick" ValidationGroup="LienHe" /></td>
                </tr>
            </table>
            <h3>Liên hệ đã gửi</h3>
            <p><asp:CheckBox ID="chkTrangThai" runat="server" AutoPostBack="true" OnCheckedChanged="chkTrangThai_OnCheckedChanged" Text="Chỉ liên hệ chưa được trả lời" /></p>
            <table border="1" cellspacing="0" cellpadding="3">
                <tr><th>Tiêu đề</th><th>Nội dung</th><th>Ngày gửi</th><th>Trả lời</th></tr>
                <asp:Repeater ID="rpLienHe" runat="server">
                    <ItemTemplate>
                        <tr>
                            <td><%# Eval("TieuDe") %></td>
                            <td><%# Eval("NoiDung") %></td>
                            <td><%# Eval("NgayCapNhat", "{0:dd/MM/yyyy HH:mm}") %></td>
                            <td><%# getPhanHoi(Eval("MaLienHe")) %></td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
            <cc1:Pager ID="Pager1" runat="server" PageSize="10" OnCommand="Pager1_Command" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="upPanel1">
        <ProgressTemplate>Đang xử lý...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
