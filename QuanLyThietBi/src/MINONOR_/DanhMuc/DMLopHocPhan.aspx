<%@ Page Title="Danh mục lớp học phần" Language="C#" MasterPageFile="~/MINONOR_/HeThongMaster.Master" AutoEventWireup="true" CodeBehind="DMLopHocPhan.aspx.cs" Inherits="QuanLyThietBi.MINONOR_.DanhMuc.DMLopHocPhan" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="upPanel1" runat="server">
        <ContentTemplate>
            <h2>Danh mục lớp học phần</h2>
            <table>
                <tr>
                    <td>Mã lớp học phần</td>
                    <td>
                        <asp:TextBox ID="txtMaLopHP" runat="server" MaxLength="12" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtMaLopHP" ValidationGroup="DanhMuc" ErrorMessage="Nhập mã lớp học phần" Display="Dynamic" />
                    </td>
                </tr>
                <tr>
                    <td>Giảng viên</td>
                    <td>
                        <asp:DropDownList ID="cboCanBo" runat="server" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="cboCanBo" InitialValue="0" ValidationGroup="DanhMuc" ErrorMessage="Chọn giảng viên" Display="Dynamic" />
                    </td>
                </tr>
                <tr>
                    <td>Tên lớp học phần</td>
                    <td>
                        <asp:TextBox ID="txtTen" runat="server" MaxLength="100" Width="300px" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtTen" ValidationGroup="DanhMuc" ErrorMessage="Nhập tên lớp học phần" Display="Dynamic" />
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
                    <asp:BoundField DataField="MaLopHP" HeaderText="Mã lớp học phần" />
                    <asp:TemplateField HeaderText="Tên lớp học phần">
                        <ItemTemplate>
                            <asp:LinkButton ID="cmdSelect" runat="server" CommandName="Select" CommandArgument='<%# Eval("MaLopHP") %>' CausesValidation="false" Text='<%# Eval("TenLopHP") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Giảng viên">
                        <ItemTemplate><%# GetCanBo(Eval("MaCanBo")) %></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="Xóa">
                        <ItemTemplate>
                            <asp:ImageButton ID="cmdDelete" runat="server" ImageUrl="~/Images/redx.png" AlternateText="Xóa" CommandName="Delete" CommandArgument='<%# Eval("MaLopHP") %>' CausesValidation="false" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
            <cc1:Pager ID="Pager1" runat="server" PageSize="10" OnCommand="Pager1_Command" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
