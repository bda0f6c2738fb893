<%@ Page Title="Quản lý tài sản" Language="C#" MasterPageFile="~/MINONOR_/HeThongMaster.Master" AutoEventWireup="true" CodeBehind="QLTaiSan.aspx.cs" Inherits="QuanLyThietBi.MINONOR_.QuanTri.QLTaiSan" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="upPanel1" runat="server">
        <Triggers>
            <asp:PostBackTrigger ControlID="cmdImport" />
        </Triggers>
        <ContentTemplate>
            <asp:HiddenField ID="H_PhongHocId" runat="server" Value="0" />
            <table width="100%">
                <tr>
                    <td valign="top" style="width: 220px">
                        <h3>Phòng học</h3>
                        <ul>
                            <asp:Repeater ID="rpPhongHoc" runat="server" OnItemCommand="rpPhongHoc_ItemCommand">
                                <ItemTemplate>
                                    <li><asp:LinkButton ID="cmdPhong" runat="server" CommandName="Select" CommandArgument='<%# Eval("MaPhong") %>' Text='<%# HttpUtility.HtmlEncode(Eval("TenPhong")) %>' />
                                        (<%# HttpUtility.HtmlEncode(getTenCanBo(Eval("MaCanBo"))) %>)</li>
                                </ItemTemplate>
                            </asp:Repeater>
                        </ul>
                    </td>
                    <td valign="top">
                        <asp:Panel ID="pnDSThietBi" runat="server" Visible="false">
                            <h3>Thiết bị phòng<asp:Literal ID="litPhong" runat="server" /></h3>
                            <p>
                                <asp:Button ID="cmdLuu" runat="server" Text="Thêm thiết bị" OnClick="cmdAdd_OnClick" />
                                <asp:Button ID="cmdImport" runat="server" Text="Nhập từ Excel" OnClick="cmdImport_OnClick" />
                            </p>
                            <table width="100%" border="1" cellspacing="0" cellpadding="3">
                                <tr>
                                    <th>Mã</th>
                                    <th>Tên thiết bị</th>
                                    <th>Vị trí</th>
                                    <th>Ngày sử dụng</th>
                                    <th>Tình trạng</th>
                                    <th></th>
                                </tr>
                                <asp:Repeater ID="rpThietBi" runat="server" OnItemCommand="rpThietBi_OnItemCommand">
                                    <ItemTemplate>
                                        <tr>
                                            <td><%# Eval("MaThietBi") %></td>
                                            <td><%# HttpUtility.HtmlEncode(Eval("TenThietBi")) %></td>
                                            <td><%# Eval("ViTri") %></td>
                                            <td><%# Eval("NgaySuDung", "{0:dd/MM/yyyy}") %></td>
                                            <td align="center"><asp:Image ID="imgTrangThai" runat="server" ImageUrl='<%# Convert.ToBoolean(Eval("TrangThai")) ? "~/Images/checkk.png" : "~/Images/redx.png" %>' AlternateText="" /></td>
                                            <td><asp:ImageButton ID="cmdDelete" runat="server" ImageUrl="~/Images/redx.png" AlternateText="Xóa" CommandName="Delete" CommandArgument='<%# Eval("MaThietBi") %>' /></td>
                                        </tr>
                                    </ItemTemplate>
                                </asp:Repeater>
                            </table>
                            <cc1:Pager ID="Pager1" runat="server" PageSize="10" OnCommand="Pager1_Command" />

                            <asp:Panel ID="pnThemThietBi" runat="server" Visible="false">
                                <h3>Thêm thiết bị phòng<asp:Literal ID="litPhong2" runat="server" /></h3>
                                <table>
                                    <tr>
                                        <th>Tên thiết bị</th>
                                        <th>Vị trí</th>
                                        <th>Ngày sử dụng (dd/MM/yyyy)</th>
                                        <th></th>
                                    </tr>
                                    <asp:Repeater ID="rpDanhSachThietBi" runat="server" OnItemCommand="rpDanhSachThietBi_ItemCommand" OnItemDataBound="rpDanhSachThietBi_ItemDataBound">
                                        <ItemTemplate>
                                            <tr>
                                                <td><asp:TextBox ID="txtTenThietBi" runat="server" MaxLength="50" Text='<%# Eval("TenThietBi") %>' /></td>
                                                <td><asp:TextBox ID="txtViTri" runat="server" Width="50px" Text='<%# Eval("ViTri") %>' /></td>
                                                <td><asp:TextBox ID="txtNgaySuDung" runat="server" Width="90px" Text='<%# Eval("NgaySuDung") %>' /></td>
                                                <td><asp:Button ID="btnAddAnother" runat="server" Text='<%# Eval("Button") %>' CommandName='<%# Eval("Button") %>' /></td>
                                            </tr>
                                        </ItemTemplate>
                                    </asp:Repeater>
                                </table>
                                <asp:LinkButton ID="cmdSave" runat="server" Text="Lưu các thiết bị" OnClick="cmdSave_OnClick" />
                            </asp:Panel>

                            <asp:Panel ID="pmImportThietBi" runat="server" Visible="false">
                                <h3>Nhập thiết bị từ Excel<asp:Literal ID="litPhong3" runat="server" /></h3>
                                <p>Tệp Excel (.xls), trang Sheet1, các cột: mã phòng, tên thiết bị, vị trí, ngày sử dụng.</p>
                                <asp:FileUpload ID="FileUpload1" runat="server" />
                                <asp:Button ID="cmdUpload" runat="server" Text="Nhập" OnClick="btnUpload_Click" />
                                <p><asp:Literal ID="lblFileDinhKem" runat="server" /></p>
                                <asp:GridView ID="gvExcelFile" runat="server" />
                            </asp:Panel>
                        </asp:Panel>
                    </td>
                </tr>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="upPanel1">
        <ProgressTemplate>Đang xử lý...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
