<%@ Page Title="Danh sách bảng điểm" Language="C#" MasterPageFile="~/MINONOR_/HeThongMaster.Master" AutoEventWireup="true" CodeBehind="Danh_Sach_Bang_Diem.aspx.cs" Inherits="QuanLyThietBi.MINONOR_.BaoCao.Danh_Sach_Bang_Diem" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>Danh sách bảng điểm</h2>
    <p>Tệp Excel (.xls, .xlsx) của một lớp học phần: tên tệp là mã lớp học phần, trang tính mang cùng tên.</p>
    <p>
        <asp:FileUpload ID="FileUpload1" runat="server" />
        <asp:Button ID="cmdUpload" runat="server" Text="Tải lên" OnClick="btnUpload_Click" />
        <asp:LinkButton ID="cmdSave" runat="server" OnClick="cmdSave_OnClick" Visible="false">Cập nhật vào CSDL</asp:LinkButton>
    </p>
    <p><asp:Literal ID="lblFileDinhKem" runat="server" /></p>
    <asp:HiddenField ID="H_MaLopHP" runat="server" />
    <asp:GridView ID="gvExcelFile" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="grdTrades_PageIndexChanging" />
</asp:Content>
