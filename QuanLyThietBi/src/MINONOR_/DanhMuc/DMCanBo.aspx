<%@ Page Title="Danh mục cán bộ" Language="C#" MasterPageFile="~/MINONOR_/HeThongMaster.Master" AutoEventWireup="true" CodeBehind="DMCanBo.aspx.cs" Inherits="QuanLyThietBi.MINONOR_.DanhMuc.DMCanBo" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="upPanel1" runat="server">
        <ContentTemplate>
            <h2>Danh mục cán bộ</h2>
            <asp:HiddenField ID="H_MatKhau" runat="server" />
            <table>
                <tr>
                    <td>Mã cán bộ</td>
                    <td>
                        <asp:TextBox ID="txtMaCanBo" runat="server" MaxLength="12" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtMaCanBo" ValidationGroup="DanhMuc" ErrorMessage="Nhập mã cán bộ" Display="Dynamic" />
                    </td>
                </tr>
                <tr>
                    <td>Quyền</td>
                    <td>
                        <asp:DropDownList ID="cboQuyenCanBo" runat="server" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="cboQuyenCanBo" InitialValue="0" ValidationGroup="DanhMuc" ErrorMessage="Chọn quyền cán bộ" Display="Dynamic" />
                    </td>
                </tr>
                <tr>
                    <td>Tên truy cập</td>
                    <td>
                        <asp:TextBox ID="txtTenTruyCap" runat="server" MaxLength="100" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtTenTruyCap" ValidationGroup="DanhMuc" ErrorMessage="Nhập tên truy cập" Display="Dynamic" />
                    </td>
                </tr>
                <tr>
                    <td>Mật khẩu</td>
                    <td><asp:TextBox ID="txtMatKhau" runat="server" TextMode="Password" MaxLength="100" /></td>
                </tr>
                <tr>
                    <td>Họ tên</td>
                    <td>
                        <asp:TextBox ID="txtHoTen" runat="server" MaxLength="200" Width="300px" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtHoTen" ValidationGroup="DanhMuc" ErrorMessage="Nhập họ tên" Display="Dynamic" />
                    </td>
                </tr>
                <tr>
                    <td></td>
                    <td>
                        <asp:Button ID="cmdSave" runat="server" Text="Lưu" OnClick="cmdSave_Click" ValidationGroup="DanhMuc" />
                        <asp:Button ID="cmdReset" runat="server" Text="Làm mới" OnClick="cmdReset_Click" CausesValidation="false" />
                    </td>
                </tr>
            </table>
            <asp:GridView ID="gridCatalog" runat="server" AutoGenerateColumns="false" Width="100%"
                OnRowDataBound="gridCatalog_RowDataBound" OnRowCommand="gridCatalog_RowCommand" OnRowDeleting="gridCatalog_RowDeleting">
                <Columns>
                    <asp:BoundField DataField="MaCanBo" HeaderText="Mã cán bộ" />
                    <asp:TemplateField HeaderText="Họ tên">
                        <ItemTemplate>
                            <asp:LinkButton ID="cmdSelect" runat="server" CommandName="Select" CommandArgument='<%# Eval("MaCanBo") %>' CausesValidation="false" Text='<%# Eval("HoTen") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="TenTruyCap" HeaderText="Tên truy cập" />
                    <asp:TemplateField HeaderText="Quyền">
                        <ItemTemplate><%# GetQuyenCanBo(Eval("MaQuyen")) %></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="NgayTao" HeaderText="Ngày tạo" DataFormatString="{0:dd/MM/yyyy}" />
                    <asp:TemplateField HeaderText="Xóa">
                        <ItemTemplate>
                            <asp:ImageButton ID="cmdDelete" runat="server" ImageUrl="~/Images/redx.png" AlternateText="Xóa" CommandName="Delete" CommandArgument='<%# Eval("MaCanBo") %>' CausesValidation="false" />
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
