<%@ Page Title="Quản lý người dùng" Language="C#" MasterPageFile="~/MINONOR_/HeThongMaster.Master" AutoEventWireup="true" CodeBehind="QLNguoiDung.aspx.cs" Inherits="QuanLyThietBi.MINONOR_.QuanTri.QLNguoiDung" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript">
        // Enter in the search box clicks the search button instead of submitting the form.
        function clickButton(e, buttonid) {
            var evt = e ? e : window.event;
            var button = document.getElementById(buttonid);
            if (button && evt.keyCode == 13) {
                button.click();
                return false;
            }
            return true;
        }
    </script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="upPanel1" runat="server">
        <ContentTemplate>
            <h2>Quản lý người dùng</h2>
            <asp:HiddenField ID="H_CatalogId" runat="server" Value="0" />
            <table>
                <tr>
                    <td>Họ tên</td>
                    <td><asp:TextBox ID="txtHoTen" runat="server" MaxLength="100" Width="300px" /></td>
                </tr>
                <tr>
                    <td>Tên đăng nhập</td>
                    <td>
                        <asp:TextBox ID="txtTenDangNhap" runat="server" MaxLength="50" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtTenDangNhap" ValidationGroup="NguoiDung" ErrorMessage="Nhập tên đăng nhập" Display="Dynamic" />
                    </td>
                </tr>
                <tr>
                    <td>Mật khẩu</td>
                    <td><asp:TextBox ID="txtMatKhau" runat="server" TextMode="Password" MaxLength="50" /></td>
                </tr>
                <tr>
                    <td></td>
                    <td><asp:Button ID="cmdSave" runat="server" Text="Lưu" OnClick="cmdSave_Click" ValidationGroup="NguoiDung" /></td>
                </tr>
            </table>
            <p>
                Từ khóa
                <asp:TextBox ID="txtTuKhoa" runat="server" />
                <asp:Button ID="cmdTuKhoa" runat="server" Text="Tìm kiếm" OnClick="cmdTuKhoa_Click" CausesValidation="false" />
            </p>
            <asp:GridView ID="gridCatalog" runat="server" AutoGenerateColumns="false" Width="100%"
                OnRowDataBound="gridCatalog_RowDataBound" OnRowCommand="gridCatalog_RowCommand" OnRowDeleting="gridCatalog_RowDeleting">
                <Columns>
                    <asp:TemplateField HeaderText="Tên đăng nhập">
                        <ItemTemplate>
                            <asp:LinkButton ID="cmdSelect" runat="server" CommandName="Select" CommandArgument='<%# Eval("Id") %>' CausesValidation="false" Text='<%# Eval("TenTruyCap") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="HoTen" HeaderText="Họ tên" />
                    <asp:BoundField DataField="NgayCapNhat" HeaderText="Ngày cập nhật" DataFormatString="{0:dd/MM/yyyy}" />
                    <asp:TemplateField HeaderText="Xóa">
                        <ItemTemplate>
                            <asp:ImageButton ID="cmdDelete" runat="server" ImageUrl="~/Images/redx.png" AlternateText="Xóa" CommandName="Delete" CommandArgument='<%# Eval("Id") %>' CausesValidation="false" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
            <cc1:Pager ID="Pager1" runat="server" PageSize="10" OnCommand="Pager1_Command" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="upPanel1">
        <ProgressTemplate>Đang xử lý...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
