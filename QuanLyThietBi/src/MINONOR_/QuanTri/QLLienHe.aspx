<%@ Page Title="Quản lý liên hệ" Language="C#" MasterPageFile="~/MINONOR_/HeThongMaster.Master" AutoEventWireup="true" CodeBehind="QLLienHe.aspx.cs" Inherits="QuanLyThietBi.MINONOR_.QuanTri.QLLienHe" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="upPanel1" runat="server">
        <ContentTemplate>
            <asp:HiddenField ID="H_LienHeId" runat="server" Value="0" />
            <h2>Liên hệ của cán bộ<asp:Literal ID="litCountLienHe" runat="server" /></h2>
            <p>
                <asp:CheckBox ID="chkTrangThai" runat="server" Text="Chỉ hiện liên hệ chưa trả lời" AutoPostBack="true" OnCheckedChanged="chkTrangThai_OnCheckedChanged" />
                &nbsp; <asp:Image ID="imgPhanHoi" runat="server" ImageUrl="~/Images/checkk.png" AlternateText="" /> Trả lời
                &nbsp; <asp:Image ID="imgxoa" runat="server" ImageUrl="~/Images/redx.png" AlternateText="" /> Xóa trả lời
            </p>
            <table width="100%" border="1" cellspacing="0" cellpadding="3">
                <tr>
                    <th>Tiêu đề</th>
                    <th>Nội dung</th>
                    <th>Cán bộ</th>
                    <th>Ngày gửi</th>
                    <th>Trả lời</th>
                    <th></th>
                    <th></th>
                </tr>
                <asp:Repeater ID="rpLienHe" runat="server" OnItemCommand="rpLienHe_ItemCommand">
                    <ItemTemplate>
                        <tr>
                            <td><%# HttpUtility.HtmlEncode(Eval("TieuDe")) %></td>
                            <td><%# HttpUtility.HtmlEncode(Eval("NoiDung")) %></td>
                            <td><%# HttpUtility.HtmlEncode(getTenCanBo(Eval("MaCanBo"))) %></td>
                            <td><%# Eval("NgayCapNhat", "{0:dd/MM/yyyy HH:mm}") %></td>
                            <td><%# HttpUtility.HtmlEncode(getPhanHoi(Eval("MaLienHe"))) %></td>
                            <td><asp:ImageButton ID="cmdEdit" runat="server" ImageUrl="~/Images/checkk.png" AlternateText="Trả lời" CommandName="Edit" CommandArgument='<%# Eval("MaLienHe") %>' CausesValidation="false" /></td>
                            <td><asp:ImageButton ID="cmdDelete" runat="server" ImageUrl="~/Images/redx.png" AlternateText="Xóa trả lời" CommandName="Delete" CommandArgument='<%# Eval("MaLienHe") %>' CausesValidation="false" OnClientClick="return confirm('Xóa trả lời của liên hệ này?');" /></td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
            <cc1:Pager ID="Pager1" runat="server" PageSize="10" OnCommand="Pager1_Command" />
            <asp:Panel ID="pnThem" runat="server" Visible="false">
                <h3>Trả lời liên hệ</h3>
                <table>
                    <tr>
                        <td>Tiêu đề</td>
                        <td><asp:TextBox ID="txtTieuDe" runat="server" ReadOnly="true" Width="400px" /></td>
                    </tr>
                    <tr>
                        <td>Nội dung</td>
                        <td><asp:TextBox ID="txtNoiDung" runat="server" ReadOnly="true" TextMode="MultiLine" Rows="4" Width="400px" /></td>
                    </tr>
                    <tr>
                        <td>Trả lời</td>
                        <td><asp:TextBox ID="txtPhanHoi" runat="server" TextMode="MultiLine" Rows="6" Width="400px" /></td>
                    </tr>
                    <tr>
                        <td></td>
                        <td><asp:Button ID="cmdSend" runat="server" Text="Gửi" OnClick="cmdSend_OnClick" /></td>
                    </tr>
                </table>
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="upPanel1">
        <ProgressTemplate>Đang xử lý...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
