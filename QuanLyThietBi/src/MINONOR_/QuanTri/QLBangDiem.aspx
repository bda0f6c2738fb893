<%@ Page Title="Nhập bảng điểm" Language="C#" MasterPageFile="~/MINONOR_/HeThongMaster.Master" AutoEventWireup="true" CodeBehind="QLBangDiem.aspx.cs" Inherits="QuanLyThietBi.MINONOR_.QuanTri.QLBangDiem" %>

<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:HiddenField ID="H_MaLopHP" runat="server" />
    <h2>Nhập bảng điểm từ Excel</h2>
    <p>
        Tệp Excel (.xls hoặc .xlsx) mang tên mã lớp học phần, trang tính cùng tên; dòng 1 là tiêu đề cột.
        Dòng 2: tên lớp học phần (cột D), dòng 3: tên giảng viên (cột D); từ dòng 7: mã sinh viên (B), họ đệm (C),
        tên (D), điểm 1–5 (F–J), điểm tổng kết học phần (K), điểm chữ (L).
    </p>
    <p>
        <asp:FileUpload ID="FileUpload1" runat="server" />
        <asp:Button ID="cmdUpload" runat="server" Text="Tải lên" OnClick="btnUpload_Click" />
    </p>
    <p><asp:Literal ID="lblFileDinhKem" runat="server" /></p>
    <asp:GridView ID="gvExcelFile" runat="server" OnPageIndexChanging="grdTrades_PageIndexChanging" />
    <p><asp:LinkButton ID="cmdSave" runat="server" Text="Cập nhật vào cơ sở dữ liệu" OnClick="cmdSave_OnClick" Visible="false" /></p>
</asp:Content>
