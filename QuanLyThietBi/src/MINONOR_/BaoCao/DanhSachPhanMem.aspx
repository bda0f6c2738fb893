<%@ Page Title="Danh sách phần mềm" Language="C#" MasterPageFile="~/MINONOR_/CanBoMaster.Master" AutoEventWireup="true" CodeBehind="DanhSachPhanMem.aspx.cs" Inherits="QuanLyThietBi.MINONOR_.BaoCao.DanhSachPhanMem" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="upPanel1" runat="server">
        <ContentTemplate>
            <h2>Danh sách phần mềm <asp:Literal ID="litPhong" runat="server" /></h2>
            <p>
                <asp:DropDownList ID="cboPhongHoc" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboPhongHoc_OnSelectedIndexChanged" CausesValidation="false" />
                <asp:LinkButton ID="cmdTaoPhanMem" runat="server" OnClick="cmdTaoPhanMem_OnClick" CausesValidation="false" Visible="false">Cập nhật phần mềm cho phòng quản lý</asp:LinkButton>
            </p>
            <asp:HiddenField ID="H_CatalogId" runat="server" Value="0" />
            <asp:Panel ID="pnPhanMem" runat="server" Visible="false">
                <asp:HiddenField ID="H_PhongHocId" runat="server" Value="0" />
                <asp:Literal ID="Literal1" runat="server" Text="Phòng bạn quản lý:" />
                <table>
                    <tr><th>Phòng</th><th>Cán bộ quản lý</th></tr>
                    <asp:Repeater ID="rpPhongHoc" runat="server" OnItemCommand="rpPhongHoc_ItemCommand">
                        <ItemTemplate>
                            <tr>
                                <td><asp:LinkButton ID="cmdChon" runat="server" CommandName="Select" CommandArgument='<%# Eval("MaPhong") %>' CausesValidation="false"><%# Eval("TenPhong") %></asp:LinkButton></td>
                                <td><%# getTenCanBo(Eval("MaCanBo")) %></td>
                            </tr>
                        </ItemTemplate>
                    </asp:Repeater>
                </table>
                <asp:Panel ID="pnThemPhanMem" runat="server" Visible="false">
                    <h3>Thêm phần mềm</h3>
                    <table>
                        <tr>
                            <td>Tên phần mềm</td>
                            <td>
                                <asp:TextBox ID="txtTen" runat="server" />
                                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtTen" ValidationGroup="PhanMem" ErrorMessage="Nhập tên phần mềm" Display="Dynamic" />
                            </td>
                        </tr>
                        <tr><td>Dung lượng</td><td><asp:TextBox ID="txtDungLuong" runat="server" /></td></tr>
                        <tr><td>Đường dẫn</td><td><asp:TextBox ID="txtDuongDan" runat="server" /></td></tr>
                        <tr><td>Ghi chú</td><td><asp:TextBox ID="txtGhiChu" runat="server" TextMode="MultiLine" Rows="3" /></td></tr>
                        <tr>
                            <td></td>
                            <td>
                                <asp:Button ID="cmdSave" runat="server" Text="Lưu" OnClick="cmdSave_Click" ValidationGroup="PhanMem" />
                                <asp:Button ID="cmdReset" runat="server" Text="Nhập lại" OnClick="cmdReset_Click" CausesValidation="false" />
                            </td>
                        </tr>
                    </table>
                </asp:Panel>
                <p>
                    <asp:LinkButton ID="cmdThemPhanMem" runat="server" OnClick="cmdThemPhanMem_OnClick" CausesValidation="false">Thêm phần mềm mới</asp:LinkButton>
                    <asp:Button ID="cmdLuu" runat="server" Text="Lưu phần mềm của phòng" OnClick="cmdLuu_OnClick" CausesValidation="false" />
                </p>
                <table>
                    <tr><th>Chọn</th><th>Phần mềm</th><th>Dung lượng</th><th>Đường dẫn</th></tr>
                    <asp:Repeater ID="rpDSPhanMem" runat="server" OnItemCommand="rpPhanMem_OnItemCommand">
                        <ItemTemplate>
                            <tr>
                                <td>
                                    <asp:HiddenField ID="H_MaPhanMem" runat="server" Value='<%# Eval("MaPhanMem") %>' />
                                    <asp:ImageButton ID="cmdSelect" runat="server" CommandName="Select" CommandArgument='<%# Eval("MaPhanMem") %>' CausesValidation="false"
                                        ImageUrl='<%# getAnh(Eval("MaPhanMem")) ? "~/Images/checked_checkbox.png" : "~/Images/unchecked_checkbox.png" %>' />
                                </td>
                                <td><%# Eval("TenPhanMem") %></td>
                                <td><%# Eval("DungLuong") %></td>
                                <td><%# Eval("DuongDan") %></td>
                            </tr>
                        </ItemTemplate>
                    </asp:Repeater>
                </table>
            </asp:Panel>
            <asp:Panel ID="pnDSPhanMem" runat="server">
                <table>
                    <tr><th>Phần mềm</th><th>Dung lượng</th><th>Đường dẫn</th><th>Ghi chú</th></tr>
                    <asp:Repeater ID="rpPhanMem" runat="server">
                        <ItemTemplate>
                            <tr>
                                <td><%# Eval("TenPhanMem") %></td>
                                <td><%# Eval("DungLuong") %></td>
                                <td><%# Eval("DuongDan") %></td>
                                <td><%# Eval("GhiChu") %></td>
                            </tr>
                        </ItemTemplate>
                    </asp:Repeater>
                </table>
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="upPanel1">
        <ProgressTemplate>Đang xử lý...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
