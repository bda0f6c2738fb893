<%@ Page Title="Danh mục quyền cán bộ" Language="C#" MasterPageFile="~/MINONOR_/HeThongMaster.Master" AutoEventWireup="true" CodeBehind="DMQUyenCanBo.aspx.cs" Inherits="QuanLyThietBi.MINONOR_.DanhMuc.DMQUyenCanBo" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="upPanel1" runat="server">
        <ContentTemplate>
            <h2>Danh mục quyền cán bộ</h2>
            <asp:HiddenField ID="H_CatalogId" runat="server" Value="0" />
            <table>
                <tr>
                    <td>Tên quyền</td>
                    <td>
                        <asp:TextBox ID="txtTen" runat="server" MaxLength="100" Width="300px" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtTen" ValidationGroup="DanhMuc" ErrorMessage="Nhập tên quyền" Display="Dynamic" />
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
                    <asp:TemplateField HeaderText="Tên quyền">
                        <ItemTemplate>
                            <asp:LinkButton ID="cmdSelect" runat="server" CommandName="Select" CommandArgument='<%# Eval("MaQuyen") %>' CausesValidation="false" Text='<%# Eval("TenQuyen") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Xóa">
                        <ItemTemplate>
                            <asp:ImageButton ID="cmdDelete" runat="server" ImageUrl="~/Images/redx.png" AlternateText="Xóa" CommandName="Delete" CommandArgument='<%# Eval("MaQuyen") %>' CausesValidation="false" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
            <cc1:Pager ID="Pager1" runat="server" PageSize="10" OnCommand="Pager1_Command" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
