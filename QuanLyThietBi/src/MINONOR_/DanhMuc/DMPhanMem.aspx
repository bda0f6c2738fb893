<%@ Page Title="Danh mục phần mềm" Language="C#" MasterPageFile="~/MINONOR_/HeThongMaster.Master" AutoEventWireup="true" CodeBehind="DMPhanMem.cs" Inherits="QuanLyThietBi.MINONOR_.DanhMuc.DMPhanMem" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="upPanel1" runat="server">
        <ContentTemplate>
            <h2>Danh mục phần mềm</h2>
            <asp:HiddenField ID="H_CatalogId" runat="server" Value="0" />
            <table>
                <tr>
                    <td>Tên phần mềm</td>
                    <td>
                        <asp:TextBox ID="txtTen" runat="server" MaxLength="100" Width="300px" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtTen" ValidationGroup="DanhMuc" ErrorMessage="Nhập tên phần mềm" Display="Dynamic" />
                    </td>
                </tr>
                <tr>
                    <td>Dung lượng</td>
                    <td><asp:TextBox ID="txtDungLuong" runat="server" MaxLength="100" Width="300px" /></td>
                </tr>
                <tr>
                    <td>Đường dẫn</td>
                    <td><asp:TextBox ID="txtDuongDan" runat="server" MaxLength="100" Width="300px" /></td>
                </tr>
                <tr>
                    <td>Ghi chú</td>
                    <td><asp:TextBox ID="txtGhiChu" runat="server" MaxLength="200" Width="300px" TextMode="MultiLine" Rows="3" /></td>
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
                    <asp:TemplateField HeaderText="Tên phần mềm">
                        <ItemTemplate>
                            <asp:LinkButton ID="cmdSelect" runat="server" CommandName="Select" CommandArgument='<%# Eval("MaPhanMem") %>' CausesValidation="false" Text='<%# Eval("TenPhanMem") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="DungLuong" HeaderText="Dung lượng" />
                    <asp:BoundField DataField="DuongDan" HeaderText="Đường dẫn" />
                    <asp:BoundField DataField="GhiChu" HeaderText="Ghi chú" />
                    <asp:TemplateField HeaderText="Xóa">
                        <ItemTemplate>
                            <asp:ImageButton ID="cmdDelete" runat="server" ImageUrl="~/Images/redx.png" AlternateText="Xóa" CommandName="Delete" CommandArgument='<%# Eval("MaPhanMem") %>' CausesValidation="false" />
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
