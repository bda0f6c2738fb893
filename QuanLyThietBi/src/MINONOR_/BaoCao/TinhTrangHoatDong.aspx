<%@ Page Title="Báo cáo tình trạng thiết bị" Language="C#" MasterPageFile="~/MINONOR_/CanBoMaster.Master" AutoEventWireup="true" CodeBehind="TinhTrangHoatDong.aspx.cs" Inherits="QuanLyThietBi.MINONOR_.BaoCao.TinhTrangHoatDong" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Tình trạng hoạt động <asp:Literal ID="litPhong" runat="server" /></h2>
    <p>
        <asp:LinkButton ID="cmdTinhTrang" runat="server" CausesValidation="false">Tình trạng thiết bị</asp:LinkButton>
        <asp:DropDownList ID="cboPhongHoc" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cboPhongHoc_OnSelectedIndexChanged" CausesValidation="false" />
        <asp:Image ID="img1" runat="server" ImageUrl="~/Images/checkk.png" AlternateText="" /> Hoạt động tốt
        <asp:Image ID="Image1" runat="server" ImageUrl="~/Images/redx.png" AlternateText="" /> Đã báo cáo / đang sửa chữa
    </p>
    <p><asp:Literal ID="litCanBo" runat="server" /></p>
    <table>
        <tr>
            <asp:Repeater ID="rpDay1" runat="server" OnItemCommand="rpThietBi1_ItemCommand">
                <ItemTemplate>
                    <td><asp:LinkButton ID="cmdSelect" runat="server" CommandName="Select" CommandArgument='<%# Eval("MaThietBi") %>' ToolTip='<%# getHoverTrangThai(Eval("MaThietBi")) %>' CausesValidation="false"><img src='<%# (bool)Eval("TrangThai") ? "../../Images/checkk.png" : "../../Images/redx.png" %>' alt="" /><br /><%# Eval("TenThietBi") %></asp:LinkButton></td>
                </ItemTemplate>
            </asp:Repeater>
        </tr>
        <tr>
            <asp:Repeater ID="rpDay2" runat="server" OnItemCommand="rpThietBi2_ItemCommand">
                <ItemTemplate>
                    <td><asp:LinkButton ID="cmdSelect" runat="server" CommandName="Select" CommandArgument='<%# Eval("MaThietBi") %>' ToolTip='<%# getHoverTrangThai(Eval("MaThietBi")) %>' CausesValidation="false"><img src='<%# (bool)Eval("TrangThai") ? "../../Images/checkk.png" : "../../Images/redx.png" %>' alt="" /><br /><%# Eval("TenThietBi") %></asp:LinkButton></td>
                </ItemTemplate>
            </asp:Repeater>
        </tr>
        <tr>
            <asp:Repeater ID="rpDay3" runat="server" OnItemCommand="rpThietBi3_ItemCommand">
                <ItemTemplate>
                    <td><asp:LinkButton ID="cmdSelect" runat="server" CommandName="Select" CommandArgument='<%# Eval("MaThietBi") %>' ToolTip='<%# getHoverTrangThai(Eval("MaThietBi")) %>' CausesValidation="false"><img src='<%# (bool)Eval("TrangThai") ? "../../Images/checkk.png" : "../../Images/redx.png" %>' alt="" /><br /><%# Eval("TenThietBi") %></asp:LinkButton></td>
                </ItemTemplate>
            </asp:Repeater>
        </tr>
        <tr>
            <asp:Repeater ID="rpDay4" runat="server" OnItemCommand="rpThietBi4_ItemCommand">
                <ItemTemplate>
                    <td><asp:LinkButton ID="cmdSelect" runat="server" CommandName="Select" CommandArgument='<%# Eval("MaThietBi") %>' ToolTip='<%# getHoverTrangThai(Eval("MaThietBi")) %>' CausesValidation="false"><img src='<%# (bool)Eval("TrangThai") ? "../../Images/checkk.png" : "../../Images/redx.png" %>' alt="" /><br /><%# Eval("TenThietBi") %></asp:LinkButton></td>
                </ItemTemplate>
            </asp:Repeater>
        </tr>
    </table>
    <div style="display: none">
        <asp:TextBox ID="txtday1" runat="server" /><span id="vitri1"><asp:Literal ID="litday1" runat="server" /></span>
        <asp:TextBox ID="txtday2" runat="server" /><span id="vitri2"><asp:Literal ID="litday2" runat="server" /></span>
        <asp:TextBox ID="txtday3" runat="server" /><span id="vitri3"><asp:Literal ID="litday3" runat="server" /></span>
        <asp:TextBox ID="txtday4" runat="server" /><span id="vitri4"><asp:Literal ID="litday4" runat="server" /></span>
    </div>
    <h3>Báo cáo hư hỏng</h3>
    <asp:HiddenField ID="H_MaThietBi" runat="server" />
    <p><asp:Literal ID="litTenThietBi" runat="server" /></p>
    <table>
        <tr>
            <td>Loại tình trạng</td>
            <td>
                <asp:DropDownList ID="cboLoaiTinhTrang" runat="server" />
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="cboLoaiTinhTrang" InitialValue="0" ValidationGroup="BaoCao" ErrorMessage="Chọn loại tình trạng" Display="Dynamic" />
            </td>
        </tr>
        <tr>
            <td>Ghi chú</td>
            <td><asp:TextBox ID="txtGhiChu" runat="server" TextMode="MultiLine" Rows="3" Columns="50" /></td>
        </tr>
        <tr>
            <td></td>
            <td><asp:Button ID="cmdLuu" runat="server" Text="Báo cáo" OnClick="cmdReport_OnClick" ValidationGroup="BaoCao" /></td>
        </tr>
    </table>
</asp:Content>
