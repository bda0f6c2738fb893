<%@ Page Title="Phần mềm phòng học" Language="C#" MasterPageFile="~/MINONOR_/HeThongMaster.Master" AutoEventWireup="true" CodeBehind="QLPhanMem.aspx.cs" Inherits="QuanLyThietBi.MINONOR_.QuanTri.QLPhanMem" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="upPanel1" runat="server">
        <ContentTemplate>
            <asp:HiddenField ID="H_PhongHocId" runat="server" />
            <table width="100%">
                <tr>
                    <td valign="top" style="width: 200px">
                        <h3>Phòng học</h3>
                        <ul>
                            <asp:Repeater ID="rpPhongHoc" runat="server" OnItemCommand="rpPhongHoc_ItemCommand">
                                <ItemTemplate>
                                    <li><asp:LinkButton ID="cmdPhong" runat="server" CommandName="Select" CommandArgument='<%# Eval("MaPhong") %>' Text='<%# HttpUtility.HtmlEncode(Eval("TenPhong")) %>' /></li>
                                </ItemTemplate>
                            </asp:Repeater>
                        </ul>
                    </td>
                    <td valign="top">
                        <h3>Phần mềm phòng học<asp:Literal ID="litPhong" runat="server" /></h3>
                        <table width="100%" border="1" cellspacing="0" cellpadding="3">
                            <tr>
                                <th>Cài đặt</th>
                                <th>Tên phần mềm</th>
                                <th>Dung lượng</th>
                                <th>Đường dẫn</th>
                                <th>Ghi chú</th>
                            </tr>
                            <asp:Repeater ID="rpPhanMem" runat="server" OnItemCommand="rpPhanMem_OnItemCommand">
                                <ItemTemplate>
                                    <tr>
                                        <td align="center">
                                            <asp:HiddenField ID="H_MaPhanMem" runat="server" Value='<%# Eval("MaPhanMem") %>' />
                                            <asp:ImageButton ID="cmdSelect" runat="server" CommandName="Select" CommandArgument='<%# Eval("MaPhanMem") %>'
                                                ImageUrl='<%# getAnh(Eval("MaPhanMem")) ? "~/Images/checked_checkbox.png" : "~/Images/unchecked_checkbox.png" %>' AlternateText="Chọn" />
                                        </td>
                                        <td><%# HttpUtility.HtmlEncode(Eval("TenPhanMem")) %></td>
                                        <td><%# HttpUtility.HtmlEncode(Eval("DungLuong")) %></td>
                                        <td><%# HttpUtility.HtmlEncode(Eval("DuongDan")) %></td>
                                        <td><%# HttpUtility.HtmlEncode(Eval("GhiChu")) %></td>
                                    </tr>
                                </ItemTemplate>
                            </asp:Repeater>
                        </table>
                        <asp:Button ID="cmdLuu" runat="server" Text="Lưu" OnClick="cmdLuu_OnClick" />
                    </td>
                </tr>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdateProgress ID="UpdateProgress2" runat="server" AssociatedUpdatePanelID="upPanel1">
        <ProgressTemplate>Đang xử lý...</ProgressTemplate>
    </asp:UpdateProgress>
</asp:Content>
