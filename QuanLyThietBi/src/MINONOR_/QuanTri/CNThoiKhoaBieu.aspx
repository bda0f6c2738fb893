<%@ Page Title="Cập nhật thời khóa biểu" Language="C#" MasterPageFile="~/MINONOR_/HeThongMaster.Master" AutoEventWireup="true" CodeBehind="CNThoiKhoaBieu.aspx.cs" Inherits="QuanLyThietBi.MINONOR_.QuanTri.CNThoiKhoaBieu" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:HiddenField ID="H_CatalogId" runat="server" Value="0" />
            <h2>Cập nhật thời khóa biểu</h2>
            <table>
                <tr>
                    <td>Mã lớp học phần</td>
                    <td>
                        <asp:TextBox ID="txtMaLopHP" runat="server" MaxLength="12" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtMaLopHP" ValidationGroup="TKB" ErrorMessage="Nhập mã lớp học phần" Display="Dynamic" />
                    </td>
                </tr>
                <tr>
                    <td>Thời gian bắt đầu</td>
                    <td>
                        <asp:TextBox ID="txtThoiGian" runat="server" MaxLength="10" />
                        <asp:ImageButton ID="ImageNgayChiDinh" runat="server" AlternateText="Chọn ngày" CausesValidation="false" OnClientClick="return false;" />
                        (dd/MM/yyyy)
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtThoiGian" ValidationGroup="TKB" ErrorMessage="Nhập thời gian bắt đầu" Display="Dynamic" />
                        <ajaxToolkit:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="txtThoiGian" PopupButtonID="ImageNgayChiDinh" Format="dd/MM/yyyy" />
                    </td>
                </tr>
                <tr>
                    <td>Từ tiết</td>
                    <td>
                        <asp:TextBox ID="txtTuTiet" runat="server" Text="1" Width="40px" />
                        <asp:LinkButton ID="cmdTuUp" runat="server" Text="▲" OnClick="cmdTuUp_OnClick" CausesValidation="false" />
                        <asp:LinkButton ID="cmdTuDown" runat="server" Text="▼" OnClick="cmdTuDown_OnClick" CausesValidation="false" />
                        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtTuTiet" ValidationExpression="\d+" ValidationGroup="TKB" ErrorMessage="Tiết phải là số" Display="Dynamic" />
                    </td>
                </tr>
                <tr>
                    <td>Đến tiết</td>
                    <td>
                        <asp:TextBox ID="txtDenTiet" runat="server" Text="2" Width="40px" />
                        <asp:LinkButton ID="cmdDenUp" runat="server" Text="▲" OnClick="cmdDenUp_OnClick" CausesValidation="false" />
                        <asp:LinkButton ID="cmdDenDown" runat="server" Text="▼" OnClick="cmdDenDown_OnClick" CausesValidation="false" />
                        <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtDenTiet" ValidationExpression="\d+" ValidationGroup="TKB" ErrorMessage="Tiết phải là số" Display="Dynamic" />
                    </td>
                </tr>
                <tr>
                    <td>Phòng</td>
                    <td>
                        <asp:DropDownList ID="cboPhong" runat="server" />
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="cboPhong" InitialValue="0" ValidationGroup="TKB" ErrorMessage="Chọn phòng" Display="Dynamic" />
                    </td>
                </tr>
                <tr>
                    <td></td>
                    <td>
                        <asp:Button ID="cmdLuu" runat="server" Text="Lưu" OnClick="cmdSave_OnClick" ValidationGroup="TKB" />
                        <asp:Button ID="Button4" runat="server" Text="Quay lại" OnClick="cmdBack_OnClick" CausesValidation="false" />
                    </td>
                </tr>
            </table>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
