-- QLTB database: tables, stored procedures and the first administrator, in plain T-SQL.
-- Run it in an empty database named QLTB (CREATE DATABASE QLTB, then this script in it; the file
-- is UTF-8, e.g. sqlcmd -d QLTB -f 65001 -i QLTB.sql). The SQL Server stand-in (stubs/SqlServer)
-- runs it on its first start.
--
-- Conventions of the procedures (the SqlXxxProvider classes call them):
--   Xxx_Insert       identity key as @Key OUTPUT (SCOPE_IDENTITY()); a key the caller sets is an input
--                    (GiaiDap.MaLienHe: int OUTPUT, its value sent by the caller and returned unchanged).
--   Xxx_Update       all columns by key; a string key the caller may change is found by @OriginalKey.
--   Xxx_Delete       by key. Insert/Update/Delete leave NOCOUNT off so the callers get the rows affected.
--   Xxx_Get_List     all rows in key order, then one row: the count.
--   Xxx_GetPaged     @WhereClause/@OrderBy (text put into dynamic SQL; empty = all rows / key order),
--                    @PageIndex (0-based), @PageSize (0 = all rows); rows, then one row: the total count.
--   Xxx_Find         @SearchUsingOR and one parameter per column; NULL parameters are ignored, the others
--                    are compared with = and joined by AND (or by OR when @SearchUsingOR = 1); rows in key
--                    order, then one row: the count.
--   Xxx_GetByYyy     by a unique column (key or unique constraint): at most one row; by a foreign key:
--                    the rows in key order, then one row: the count.
--   Result columns are always the table's columns in table order (the Fill methods read by ordinal).
--
-- First login: administrator user name  admin  password  admin123
--   NguoiDung.MatKhau   = MD5('admin123')      = 0192023a7bbd73250516f069df18b500
--   NguoiDung.MaTruyCap = MD5('admin'+'admin123') = 172eee54aa664e9dd0536b063796e54e
--   (lowercase hex of the UTF-8 bytes, as Common.EncryptMD5 computes them)

-- Tables

CREATE TABLE [dbo].[QuyenCanBo] (
	[MaQuyen] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[TenQuyen] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[CanBo] (
	[MaCanBo] varchar(12) NOT NULL PRIMARY KEY,
	[TenTruyCap] nvarchar(100) NOT NULL,
	[MatKhau] nvarchar(100) NOT NULL,
	[HoTen] nvarchar(200) NULL,
	[NgayTao] datetime NOT NULL,
	[MaQuyen] int NOT NULL,
	CONSTRAINT [UQ_CanBo_TenTruyCap] UNIQUE ([TenTruyCap]),
	CONSTRAINT [FK_CanBo_MaQuyen] FOREIGN KEY ([MaQuyen]) REFERENCES [dbo].[QuyenCanBo] ([MaQuyen])
)
GO

CREATE TABLE [dbo].[KieuSapXep] (
	[MaKieu] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[TenKieu] nvarchar(50) NOT NULL,
	[TrangThai] bit NOT NULL
)
GO

CREATE TABLE [dbo].[PhongHoc] (
	[MaPhong] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[TenPhong] nvarchar(100) NULL,
	[MaKieu] int NOT NULL,
	[MaCanBo] varchar(12) NOT NULL,
	CONSTRAINT [FK_PhongHoc_MaKieu] FOREIGN KEY ([MaKieu]) REFERENCES [dbo].[KieuSapXep] ([MaKieu]),
	CONSTRAINT [FK_PhongHoc_MaCanBo] FOREIGN KEY ([MaCanBo]) REFERENCES [dbo].[CanBo] ([MaCanBo])
)
GO

CREATE TABLE [dbo].[LoaiTinhTrang] (
	[MaLoaiTinhTrang] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[TenLoaiTinhTrang] nvarchar(100) NULL
)
GO

CREATE TABLE [dbo].[ThietBi] (
	[MaThietBi] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[TenThietBi] nvarchar(50) NULL,
	[MaPhong] int NOT NULL,
	[ViTri] int NOT NULL,
	[NgaySuDung] datetime NOT NULL,
	[TrangThai] bit NOT NULL,
	CONSTRAINT [FK_ThietBi_MaPhong] FOREIGN KEY ([MaPhong]) REFERENCES [dbo].[PhongHoc] ([MaPhong])
)
GO

CREATE TABLE [dbo].[HoatDongSuaChua] (
	[MaHoatDongSuaChua] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[MaThietBi] int NOT NULL,
	[MaLoaiTinhTrang] int NOT NULL,
	[TrangThai] bit NOT NULL,
	[NgayCapNhat] datetime NOT NULL,
	[GhiChu] nvarchar(200) NULL,
	[MaCanBo] varchar(12) NOT NULL,
	CONSTRAINT [FK_HoatDongSuaChua_MaThietBi] FOREIGN KEY ([MaThietBi]) REFERENCES [dbo].[ThietBi] ([MaThietBi]),
	CONSTRAINT [FK_HoatDongSuaChua_MaLoaiTinhTrang] FOREIGN KEY ([MaLoaiTinhTrang]) REFERENCES [dbo].[LoaiTinhTrang] ([MaLoaiTinhTrang]),
	CONSTRAINT [FK_HoatDongSuaChua_MaCanBo] FOREIGN KEY ([MaCanBo]) REFERENCES [dbo].[CanBo] ([MaCanBo])
)
GO

CREATE TABLE [dbo].[ChiTietHoatDongSuaChua] (
	[MaHoatDongSuaChua] int NOT NULL PRIMARY KEY,
	[MaCanBoQuanLy] varchar(12) NULL,
	[NgaySuaChua] datetime NULL,
	[HuongGiaiQuyet] nvarchar(200) NULL,
	CONSTRAINT [FK_ChiTietHoatDongSuaChua_MaHoatDongSuaChua] FOREIGN KEY ([MaHoatDongSuaChua]) REFERENCES [dbo].[HoatDongSuaChua] ([MaHoatDongSuaChua]),
	CONSTRAINT [FK_ChiTietHoatDongSuaChua_MaCanBoQuanLy] FOREIGN KEY ([MaCanBoQuanLy]) REFERENCES [dbo].[CanBo] ([MaCanBo])
)
GO

CREATE TABLE [dbo].[LienHe] (
	[MaLienHe] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[TieuDe] nvarchar(100) NULL,
	[NoiDung] nvarchar(500) NULL,
	[MaCanBo] varchar(12) NOT NULL,
	[NgayCapNhat] datetime NOT NULL,
	[TrangThai] bit NOT NULL,
	CONSTRAINT [FK_LienHe_MaCanBo] FOREIGN KEY ([MaCanBo]) REFERENCES [dbo].[CanBo] ([MaCanBo])
)
GO

CREATE TABLE [dbo].[GiaiDap] (
	[MaLienHe] int NOT NULL PRIMARY KEY,
	[NoiDung] nvarchar(500) NULL,
	[MaCanBo] varchar(12) NULL,
	[NgayCapNhat] datetime NOT NULL,
	CONSTRAINT [FK_GiaiDap_MaLienHe] FOREIGN KEY ([MaLienHe]) REFERENCES [dbo].[LienHe] ([MaLienHe]),
	CONSTRAINT [FK_GiaiDap_MaCanBo] FOREIGN KEY ([MaCanBo]) REFERENCES [dbo].[CanBo] ([MaCanBo])
)
GO

CREATE TABLE [dbo].[PhanMem] (
	[MaPhanMem] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[TenPhanMem] nvarchar(100) NULL,
	[DungLuong] nvarchar(100) NULL,
	[DuongDan] nvarchar(100) NULL,
	[GhiChu] nvarchar(200) NULL
)
GO

CREATE TABLE [dbo].[PhongHocPhanMem] (
	[MaPHPM] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[MaPhong] int NOT NULL,
	[MaPhanMem] int NOT NULL,
	CONSTRAINT [FK_PhongHocPhanMem_MaPhong] FOREIGN KEY ([MaPhong]) REFERENCES [dbo].[PhongHoc] ([MaPhong]),
	CONSTRAINT [FK_PhongHocPhanMem_MaPhanMem] FOREIGN KEY ([MaPhanMem]) REFERENCES [dbo].[PhanMem] ([MaPhanMem])
)
GO

CREATE TABLE [dbo].[SinhVien] (
	[MaSinhVien] varchar(15) NOT NULL PRIMARY KEY,
	[HoTen] nvarchar(100) NULL,
	[NgayCapNhat] datetime NOT NULL
)
GO

CREATE TABLE [dbo].[LopHocPhan] (
	[MaLopHP] varchar(12) NOT NULL PRIMARY KEY,
	[TenLopHP] nvarchar(100) NULL,
	[MaCanBo] varchar(12) NOT NULL
)
GO

CREATE TABLE [dbo].[BangDiem] (
	[Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[MaLopHP] varchar(12) NOT NULL,
	[MaSinhVien] varchar(15) NOT NULL,
	[Diem1] varchar(10) NULL,
	[Diem2] varchar(10) NULL,
	[Diem3] varchar(10) NULL,
	[Diem4] varchar(10) NULL,
	[Diem5] varchar(10) NULL,
	[DiemTKHP] varchar(10) NULL,
	[DiemChu] varchar(10) NULL,
	[NgayCapNhat] datetime NOT NULL,
	CONSTRAINT [FK_BangDiem_MaLopHP] FOREIGN KEY ([MaLopHP]) REFERENCES [dbo].[LopHocPhan] ([MaLopHP]),
	CONSTRAINT [FK_BangDiem_MaSinhVien] FOREIGN KEY ([MaSinhVien]) REFERENCES [dbo].[SinhVien] ([MaSinhVien])
)
GO

CREATE TABLE [dbo].[ThoiKhoaBieu] (
	[MaTKB] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[MaLopHP] varchar(12) NOT NULL,
	[ThoiGianBatDau] datetime NOT NULL,
	[TuTiet] int NULL,
	[DenTiet] int NULL,
	[MaPhong] int NOT NULL,
	CONSTRAINT [FK_ThoiKhoaBieu_MaLopHP] FOREIGN KEY ([MaLopHP]) REFERENCES [dbo].[LopHocPhan] ([MaLopHP]),
	CONSTRAINT [FK_ThoiKhoaBieu_MaPhong] FOREIGN KEY ([MaPhong]) REFERENCES [dbo].[PhongHoc] ([MaPhong])
)
GO

CREATE TABLE [dbo].[NguoiDung] (
	[Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[HoTen] nvarchar(100) NOT NULL,
	[TenTruyCap] varchar(50) NOT NULL,
	[MatKhau] varchar(100) NOT NULL,
	[MaTruyCap] varchar(100) NOT NULL,
	[NgayCapNhat] datetime NOT NULL,
	CONSTRAINT [UQ_NguoiDung_TenTruyCap] UNIQUE ([TenTruyCap])
)
GO

CREATE TABLE [dbo].[CauHinhMail] (
	[Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[TenMail] nvarchar(100) NOT NULL,
	[MatKhau] nvarchar(100) NOT NULL,
	[TrangThai] bit NOT NULL,
	CONSTRAINT [UQ_CauHinhMail_TenMail] UNIQUE ([TenMail])
)
GO

-- Procedures

-- QuyenCanBo

CREATE PROCEDURE dbo.QuyenCanBo_Insert
	@MaQuyen int OUTPUT,
	@TenQuyen nvarchar(100)
AS
BEGIN
	INSERT INTO [dbo].[QuyenCanBo] ([TenQuyen])
	VALUES (@TenQuyen)
	SELECT @MaQuyen = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE dbo.QuyenCanBo_Update
	@MaQuyen int,
	@TenQuyen nvarchar(100)
AS
BEGIN
	UPDATE [dbo].[QuyenCanBo] SET [TenQuyen] = @TenQuyen
	WHERE [MaQuyen] = @MaQuyen
END
GO

CREATE PROCEDURE dbo.QuyenCanBo_Delete
	@MaQuyen int
AS
BEGIN
	DELETE FROM [dbo].[QuyenCanBo] WHERE [MaQuyen] = @MaQuyen
END
GO

CREATE PROCEDURE dbo.QuyenCanBo_Get_List
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaQuyen], [TenQuyen] FROM [dbo].[QuyenCanBo] ORDER BY [MaQuyen]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[QuyenCanBo]
END
GO

CREATE PROCEDURE dbo.QuyenCanBo_GetPaged
	@WhereClause nvarchar(4000),
	@OrderBy nvarchar(4000),
	@PageIndex int,
	@PageSize int
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @Where nvarchar(4000)
	DECLARE @Order nvarchar(4000)
	DECLARE @SQL nvarchar(4000)
	SET @Where = ''
	IF LEN(ISNULL(@WhereClause, '')) > 0 SET @Where = ' WHERE ' + @WhereClause
	SET @Order = ' ORDER BY [MaQuyen]'
	IF LEN(ISNULL(@OrderBy, '')) > 0 SET @Order = ' ORDER BY ' + @OrderBy
	SET @SQL = 'SELECT [MaQuyen], [TenQuyen] FROM [dbo].[QuyenCanBo]' + @Where + @Order
	IF @PageSize > 0 SET @SQL = @SQL + ' OFFSET ' + CONVERT(nvarchar(20), @PageIndex * @PageSize) + ' ROWS FETCH NEXT ' + CONVERT(nvarchar(20), @PageSize) + ' ROWS ONLY'
	EXEC sp_executesql @SQL
	SET @SQL = 'SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[QuyenCanBo]' + @Where
	EXEC sp_executesql @SQL
END
GO

CREATE PROCEDURE dbo.QuyenCanBo_Find
	@SearchUsingOR bit = NULL,
	@MaQuyen int = NULL,
	@TenQuyen nvarchar(100) = NULL
AS
BEGIN
	SET NOCOUNT ON
	IF @SearchUsingOR = 1
	BEGIN
		SELECT [MaQuyen], [TenQuyen] FROM [dbo].[QuyenCanBo]
		WHERE (@MaQuyen IS NOT NULL AND [MaQuyen] = @MaQuyen)
		OR (@TenQuyen IS NOT NULL AND [TenQuyen] = @TenQuyen)
		ORDER BY [MaQuyen]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[QuyenCanBo]
		WHERE (@MaQuyen IS NOT NULL AND [MaQuyen] = @MaQuyen)
		OR (@TenQuyen IS NOT NULL AND [TenQuyen] = @TenQuyen)
	END
	ELSE
	BEGIN
		SELECT [MaQuyen], [TenQuyen] FROM [dbo].[QuyenCanBo]
		WHERE (@MaQuyen IS NULL OR [MaQuyen] = @MaQuyen)
		AND (@TenQuyen IS NULL OR [TenQuyen] = @TenQuyen)
		ORDER BY [MaQuyen]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[QuyenCanBo]
		WHERE (@MaQuyen IS NULL OR [MaQuyen] = @MaQuyen)
		AND (@TenQuyen IS NULL OR [TenQuyen] = @TenQuyen)
	END
END
GO

CREATE PROCEDURE dbo.QuyenCanBo_GetByMaQuyen
	@MaQuyen int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaQuyen], [TenQuyen] FROM [dbo].[QuyenCanBo] WHERE [MaQuyen] = @MaQuyen
END
GO

-- CanBo

CREATE PROCEDURE dbo.CanBo_Insert
	@MaCanBo varchar(12),
	@TenTruyCap nvarchar(100),
	@MatKhau nvarchar(100),
	@HoTen nvarchar(200),
	@NgayTao datetime,
	@MaQuyen int
AS
BEGIN
	INSERT INTO [dbo].[CanBo] ([MaCanBo], [TenTruyCap], [MatKhau], [HoTen], [NgayTao], [MaQuyen])
	VALUES (@MaCanBo, @TenTruyCap, @MatKhau, @HoTen, @NgayTao, @MaQuyen)
END
GO

CREATE PROCEDURE dbo.CanBo_Update
	@MaCanBo varchar(12),
	@OriginalMaCanBo varchar(12),
	@TenTruyCap nvarchar(100),
	@MatKhau nvarchar(100),
	@HoTen nvarchar(200),
	@NgayTao datetime,
	@MaQuyen int
AS
BEGIN
	UPDATE [dbo].[CanBo] SET [MaCanBo] = @MaCanBo, [TenTruyCap] = @TenTruyCap, [MatKhau] = @MatKhau, [HoTen] = @HoTen, [NgayTao] = @NgayTao, [MaQuyen] = @MaQuyen
	WHERE [MaCanBo] = @OriginalMaCanBo
END
GO

CREATE PROCEDURE dbo.CanBo_Delete
	@MaCanBo varchar(12)
AS
BEGIN
	DELETE FROM [dbo].[CanBo] WHERE [MaCanBo] = @MaCanBo
END
GO

CREATE PROCEDURE dbo.CanBo_Get_List
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaCanBo], [TenTruyCap], [MatKhau], [HoTen], [NgayTao], [MaQuyen] FROM [dbo].[CanBo] ORDER BY [MaCanBo]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[CanBo]
END
GO

CREATE PROCEDURE dbo.CanBo_GetPaged
	@WhereClause nvarchar(4000),
	@OrderBy nvarchar(4000),
	@PageIndex int,
	@PageSize int
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @Where nvarchar(4000)
	DECLARE @Order nvarchar(4000)
	DECLARE @SQL nvarchar(4000)
	SET @Where = ''
	IF LEN(ISNULL(@WhereClause, '')) > 0 SET @Where = ' WHERE ' + @WhereClause
	SET @Order = ' ORDER BY [MaCanBo]'
	IF LEN(ISNULL(@OrderBy, '')) > 0 SET @Order = ' ORDER BY ' + @OrderBy
	SET @SQL = 'SELECT [MaCanBo], [TenTruyCap], [MatKhau], [HoTen], [NgayTao], [MaQuyen] FROM [dbo].[CanBo]' + @Where + @Order
	IF @PageSize > 0 SET @SQL = @SQL + ' OFFSET ' + CONVERT(nvarchar(20), @PageIndex * @PageSize) + ' ROWS FETCH NEXT ' + CONVERT(nvarchar(20), @PageSize) + ' ROWS ONLY'
	EXEC sp_executesql @SQL
	SET @SQL = 'SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[CanBo]' + @Where
	EXEC sp_executesql @SQL
END
GO

CREATE PROCEDURE dbo.CanBo_Find
	@SearchUsingOR bit = NULL,
	@MaCanBo varchar(12) = NULL,
	@TenTruyCap nvarchar(100) = NULL,
	@MatKhau nvarchar(100) = NULL,
	@HoTen nvarchar(200) = NULL,
	@NgayTao datetime = NULL,
	@MaQuyen int = NULL
AS
BEGIN
	SET NOCOUNT ON
	IF @SearchUsingOR = 1
	BEGIN
		SELECT [MaCanBo], [TenTruyCap], [MatKhau], [HoTen], [NgayTao], [MaQuyen] FROM [dbo].[CanBo]
		WHERE (@MaCanBo IS NOT NULL AND [MaCanBo] = @MaCanBo)
		OR (@TenTruyCap IS NOT NULL AND [TenTruyCap] = @TenTruyCap)
		OR (@MatKhau IS NOT NULL AND [MatKhau] = @MatKhau)
		OR (@HoTen IS NOT NULL AND [HoTen] = @HoTen)
		OR (@NgayTao IS NOT NULL AND [NgayTao] = @NgayTao)
		OR (@MaQuyen IS NOT NULL AND [MaQuyen] = @MaQuyen)
		ORDER BY [MaCanBo]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[CanBo]
		WHERE (@MaCanBo IS NOT NULL AND [MaCanBo] = @MaCanBo)
		OR (@TenTruyCap IS NOT NULL AND [TenTruyCap] = @TenTruyCap)
		OR (@MatKhau IS NOT NULL AND [MatKhau] = @MatKhau)
		OR (@HoTen IS NOT NULL AND [HoTen] = @HoTen)
		OR (@NgayTao IS NOT NULL AND [NgayTao] = @NgayTao)
		OR (@MaQuyen IS NOT NULL AND [MaQuyen] = @MaQuyen)
	END
	ELSE
	BEGIN
		SELECT [MaCanBo], [TenTruyCap], [MatKhau], [HoTen], [NgayTao], [MaQuyen] FROM [dbo].[CanBo]
		WHERE (@MaCanBo IS NULL OR [MaCanBo] = @MaCanBo)
		AND (@TenTruyCap IS NULL OR [TenTruyCap] = @TenTruyCap)
		AND (@MatKhau IS NULL OR [MatKhau] = @MatKhau)
		AND (@HoTen IS NULL OR [HoTen] = @HoTen)
		AND (@NgayTao IS NULL OR [NgayTao] = @NgayTao)
		AND (@MaQuyen IS NULL OR [MaQuyen] = @MaQuyen)
		ORDER BY [MaCanBo]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[CanBo]
		WHERE (@MaCanBo IS NULL OR [MaCanBo] = @MaCanBo)
		AND (@TenTruyCap IS NULL OR [TenTruyCap] = @TenTruyCap)
		AND (@MatKhau IS NULL OR [MatKhau] = @MatKhau)
		AND (@HoTen IS NULL OR [HoTen] = @HoTen)
		AND (@NgayTao IS NULL OR [NgayTao] = @NgayTao)
		AND (@MaQuyen IS NULL OR [MaQuyen] = @MaQuyen)
	END
END
GO

CREATE PROCEDURE dbo.CanBo_GetByMaQuyen
	@MaQuyen int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaCanBo], [TenTruyCap], [MatKhau], [HoTen], [NgayTao], [MaQuyen] FROM [dbo].[CanBo] WHERE [MaQuyen] = @MaQuyen ORDER BY [MaCanBo]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[CanBo] WHERE [MaQuyen] = @MaQuyen
END
GO

CREATE PROCEDURE dbo.CanBo_GetByTenTruyCap
	@TenTruyCap nvarchar(100)
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaCanBo], [TenTruyCap], [MatKhau], [HoTen], [NgayTao], [MaQuyen] FROM [dbo].[CanBo] WHERE [TenTruyCap] = @TenTruyCap
END
GO

CREATE PROCEDURE dbo.CanBo_GetByMaCanBo
	@MaCanBo varchar(12)
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaCanBo], [TenTruyCap], [MatKhau], [HoTen], [NgayTao], [MaQuyen] FROM [dbo].[CanBo] WHERE [MaCanBo] = @MaCanBo
END
GO

-- KieuSapXep

CREATE PROCEDURE dbo.KieuSapXep_Insert
	@MaKieu int OUTPUT,
	@TenKieu nvarchar(50),
	@TrangThai bit
AS
BEGIN
	INSERT INTO [dbo].[KieuSapXep] ([TenKieu], [TrangThai])
	VALUES (@TenKieu, @TrangThai)
	SELECT @MaKieu = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE dbo.KieuSapXep_Update
	@MaKieu int,
	@TenKieu nvarchar(50),
	@TrangThai bit
AS
BEGIN
	UPDATE [dbo].[KieuSapXep] SET [TenKieu] = @TenKieu, [TrangThai] = @TrangThai
	WHERE [MaKieu] = @MaKieu
END
GO

CREATE PROCEDURE dbo.KieuSapXep_Delete
	@MaKieu int
AS
BEGIN
	DELETE FROM [dbo].[KieuSapXep] WHERE [MaKieu] = @MaKieu
END
GO

CREATE PROCEDURE dbo.KieuSapXep_Get_List
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaKieu], [TenKieu], [TrangThai] FROM [dbo].[KieuSapXep] ORDER BY [MaKieu]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[KieuSapXep]
END
GO

CREATE PROCEDURE dbo.KieuSapXep_GetPaged
	@WhereClause nvarchar(4000),
	@OrderBy nvarchar(4000),
	@PageIndex int,
	@PageSize int
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @Where nvarchar(4000)
	DECLARE @Order nvarchar(4000)
	DECLARE @SQL nvarchar(4000)
	SET @Where = ''
	IF LEN(ISNULL(@WhereClause, '')) > 0 SET @Where = ' WHERE ' + @WhereClause
	SET @Order = ' ORDER BY [MaKieu]'
	IF LEN(ISNULL(@OrderBy, '')) > 0 SET @Order = ' ORDER BY ' + @OrderBy
	SET @SQL = 'SELECT [MaKieu], [TenKieu], [TrangThai] FROM [dbo].[KieuSapXep]' + @Where + @Order
	IF @PageSize > 0 SET @SQL = @SQL + ' OFFSET ' + CONVERT(nvarchar(20), @PageIndex * @PageSize) + ' ROWS FETCH NEXT ' + CONVERT(nvarchar(20), @PageSize) + ' ROWS ONLY'
	EXEC sp_executesql @SQL
	SET @SQL = 'SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[KieuSapXep]' + @Where
	EXEC sp_executesql @SQL
END
GO

CREATE PROCEDURE dbo.KieuSapXep_Find
	@SearchUsingOR bit = NULL,
	@MaKieu int = NULL,
	@TenKieu nvarchar(50) = NULL,
	@TrangThai bit = NULL
AS
BEGIN
	SET NOCOUNT ON
	IF @SearchUsingOR = 1
	BEGIN
		SELECT [MaKieu], [TenKieu], [TrangThai] FROM [dbo].[KieuSapXep]
		WHERE (@MaKieu IS NOT NULL AND [MaKieu] = @MaKieu)
		OR (@TenKieu IS NOT NULL AND [TenKieu] = @TenKieu)
		OR (@TrangThai IS NOT NULL AND [TrangThai] = @TrangThai)
		ORDER BY [MaKieu]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[KieuSapXep]
		WHERE (@MaKieu IS NOT NULL AND [MaKieu] = @MaKieu)
		OR (@TenKieu IS NOT NULL AND [TenKieu] = @TenKieu)
		OR (@TrangThai IS NOT NULL AND [TrangThai] = @TrangThai)
	END
	ELSE
	BEGIN
		SELECT [MaKieu], [TenKieu], [TrangThai] FROM [dbo].[KieuSapXep]
		WHERE (@MaKieu IS NULL OR [MaKieu] = @MaKieu)
		AND (@TenKieu IS NULL OR [TenKieu] = @TenKieu)
		AND (@TrangThai IS NULL OR [TrangThai] = @TrangThai)
		ORDER BY [MaKieu]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[KieuSapXep]
		WHERE (@MaKieu IS NULL OR [MaKieu] = @MaKieu)
		AND (@TenKieu IS NULL OR [TenKieu] = @TenKieu)
		AND (@TrangThai IS NULL OR [TrangThai] = @TrangThai)
	END
END
GO

CREATE PROCEDURE dbo.KieuSapXep_GetByMaKieu
	@MaKieu int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaKieu], [TenKieu], [TrangThai] FROM [dbo].[KieuSapXep] WHERE [MaKieu] = @MaKieu
END
GO

-- PhongHoc

CREATE PROCEDURE dbo.PhongHoc_Insert
	@MaPhong int OUTPUT,
	@TenPhong nvarchar(100),
	@MaKieu int,
	@MaCanBo varchar(12)
AS
BEGIN
	INSERT INTO [dbo].[PhongHoc] ([TenPhong], [MaKieu], [MaCanBo])
	VALUES (@TenPhong, @MaKieu, @MaCanBo)
	SELECT @MaPhong = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE dbo.PhongHoc_Update
	@MaPhong int,
	@TenPhong nvarchar(100),
	@MaKieu int,
	@MaCanBo varchar(12)
AS
BEGIN
	UPDATE [dbo].[PhongHoc] SET [TenPhong] = @TenPhong, [MaKieu] = @MaKieu, [MaCanBo] = @MaCanBo
	WHERE [MaPhong] = @MaPhong
END
GO

CREATE PROCEDURE dbo.PhongHoc_Delete
	@MaPhong int
AS
BEGIN
	DELETE FROM [dbo].[PhongHoc] WHERE [MaPhong] = @MaPhong
END
GO

CREATE PROCEDURE dbo.PhongHoc_Get_List
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaPhong], [TenPhong], [MaKieu], [MaCanBo] FROM [dbo].[PhongHoc] ORDER BY [MaPhong]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[PhongHoc]
END
GO

CREATE PROCEDURE dbo.PhongHoc_GetPaged
	@WhereClause nvarchar(4000),
	@OrderBy nvarchar(4000),
	@PageIndex int,
	@PageSize int
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @Where nvarchar(4000)
	DECLARE @Order nvarchar(4000)
	DECLARE @SQL nvarchar(4000)
	SET @Where = ''
	IF LEN(ISNULL(@WhereClause, '')) > 0 SET @Where = ' WHERE ' + @WhereClause
	SET @Order = ' ORDER BY [MaPhong]'
	IF LEN(ISNULL(@OrderBy, '')) > 0 SET @Order = ' ORDER BY ' + @OrderBy
	SET @SQL = 'SELECT [MaPhong], [TenPhong], [MaKieu], [MaCanBo] FROM [dbo].[PhongHoc]' + @Where + @Order
	IF @PageSize > 0 SET @SQL = @SQL + ' OFFSET ' + CONVERT(nvarchar(20), @PageIndex * @PageSize) + ' ROWS FETCH NEXT ' + CONVERT(nvarchar(20), @PageSize) + ' ROWS ONLY'
	EXEC sp_executesql @SQL
	SET @SQL = 'SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[PhongHoc]' + @Where
	EXEC sp_executesql @SQL
END
GO

CREATE PROCEDURE dbo.PhongHoc_Find
	@SearchUsingOR bit = NULL,
	@MaPhong int = NULL,
	@TenPhong nvarchar(100) = NULL,
	@MaKieu int = NULL,
	@MaCanBo varchar(12) = NULL
AS
BEGIN
	SET NOCOUNT ON
	IF @SearchUsingOR = 1
	BEGIN
		SELECT [MaPhong], [TenPhong], [MaKieu], [MaCanBo] FROM [dbo].[PhongHoc]
		WHERE (@MaPhong IS NOT NULL AND [MaPhong] = @MaPhong)
		OR (@TenPhong IS NOT NULL AND [TenPhong] = @TenPhong)
		OR (@MaKieu IS NOT NULL AND [MaKieu] = @MaKieu)
		OR (@MaCanBo IS NOT NULL AND [MaCanBo] = @MaCanBo)
		ORDER BY [MaPhong]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[PhongHoc]
		WHERE (@MaPhong IS NOT NULL AND [MaPhong] = @MaPhong)
		OR (@TenPhong IS NOT NULL AND [TenPhong] = @TenPhong)
		OR (@MaKieu IS NOT NULL AND [MaKieu] = @MaKieu)
		OR (@MaCanBo IS NOT NULL AND [MaCanBo] = @MaCanBo)
	END
	ELSE
	BEGIN
		SELECT [MaPhong], [TenPhong], [MaKieu], [MaCanBo] FROM [dbo].[PhongHoc]
		WHERE (@MaPhong IS NULL OR [MaPhong] = @MaPhong)
		AND (@TenPhong IS NULL OR [TenPhong] = @TenPhong)
		AND (@MaKieu IS NULL OR [MaKieu] = @MaKieu)
		AND (@MaCanBo IS NULL OR [MaCanBo] = @MaCanBo)
		ORDER BY [MaPhong]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[PhongHoc]
		WHERE (@MaPhong IS NULL OR [MaPhong] = @MaPhong)
		AND (@TenPhong IS NULL OR [TenPhong] = @TenPhong)
		AND (@MaKieu IS NULL OR [MaKieu] = @MaKieu)
		AND (@MaCanBo IS NULL OR [MaCanBo] = @MaCanBo)
	END
END
GO

CREATE PROCEDURE dbo.PhongHoc_GetByMaCanBo
	@MaCanBo varchar(12)
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaPhong], [TenPhong], [MaKieu], [MaCanBo] FROM [dbo].[PhongHoc] WHERE [MaCanBo] = @MaCanBo ORDER BY [MaPhong]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[PhongHoc] WHERE [MaCanBo] = @MaCanBo
END
GO

CREATE PROCEDURE dbo.PhongHoc_GetByMaKieu
	@MaKieu int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaPhong], [TenPhong], [MaKieu], [MaCanBo] FROM [dbo].[PhongHoc] WHERE [MaKieu] = @MaKieu ORDER BY [MaPhong]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[PhongHoc] WHERE [MaKieu] = @MaKieu
END
GO

CREATE PROCEDURE dbo.PhongHoc_GetByMaPhong
	@MaPhong int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaPhong], [TenPhong], [MaKieu], [MaCanBo] FROM [dbo].[PhongHoc] WHERE [MaPhong] = @MaPhong
END
GO

-- LoaiTinhTrang

CREATE PROCEDURE dbo.LoaiTinhTrang_Insert
	@MaLoaiTinhTrang int OUTPUT,
	@TenLoaiTinhTrang nvarchar(100)
AS
BEGIN
	INSERT INTO [dbo].[LoaiTinhTrang] ([TenLoaiTinhTrang])
	VALUES (@TenLoaiTinhTrang)
	SELECT @MaLoaiTinhTrang = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE dbo.LoaiTinhTrang_Update
	@MaLoaiTinhTrang int,
	@TenLoaiTinhTrang nvarchar(100)
AS
BEGIN
	UPDATE [dbo].[LoaiTinhTrang] SET [TenLoaiTinhTrang] = @TenLoaiTinhTrang
	WHERE [MaLoaiTinhTrang] = @MaLoaiTinhTrang
END
GO

CREATE PROCEDURE dbo.LoaiTinhTrang_Delete
	@MaLoaiTinhTrang int
AS
BEGIN
	DELETE FROM [dbo].[LoaiTinhTrang] WHERE [MaLoaiTinhTrang] = @MaLoaiTinhTrang
END
GO

CREATE PROCEDURE dbo.LoaiTinhTrang_Get_List
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaLoaiTinhTrang], [TenLoaiTinhTrang] FROM [dbo].[LoaiTinhTrang] ORDER BY [MaLoaiTinhTrang]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[LoaiTinhTrang]
END
GO

CREATE PROCEDURE dbo.LoaiTinhTrang_GetPaged
	@WhereClause nvarchar(4000),
	@OrderBy nvarchar(4000),
	@PageIndex int,
	@PageSize int
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @Where nvarchar(4000)
	DECLARE @Order nvarchar(4000)
	DECLARE @SQL nvarchar(4000)
	SET @Where = ''
	IF LEN(ISNULL(@WhereClause, '')) > 0 SET @Where = ' WHERE ' + @WhereClause
	SET @Order = ' ORDER BY [MaLoaiTinhTrang]'
	IF LEN(ISNULL(@OrderBy, '')) > 0 SET @Order = ' ORDER BY ' + @OrderBy
	SET @SQL = 'SELECT [MaLoaiTinhTrang], [TenLoaiTinhTrang] FROM [dbo].[LoaiTinhTrang]' + @Where + @Order
	IF @PageSize > 0 SET @SQL = @SQL + ' OFFSET ' + CONVERT(nvarchar(20), @PageIndex * @PageSize) + ' ROWS FETCH NEXT ' + CONVERT(nvarchar(20), @PageSize) + ' ROWS ONLY'
	EXEC sp_executesql @SQL
	SET @SQL = 'SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[LoaiTinhTrang]' + @Where
	EXEC sp_executesql @SQL
END
GO

CREATE PROCEDURE dbo.LoaiTinhTrang_Find
	@SearchUsingOR bit = NULL,
	@MaLoaiTinhTrang int = NULL,
	@TenLoaiTinhTrang nvarchar(100) = NULL
AS
BEGIN
	SET NOCOUNT ON
	IF @SearchUsingOR = 1
	BEGIN
		SELECT [MaLoaiTinhTrang], [TenLoaiTinhTrang] FROM [dbo].[LoaiTinhTrang]
		WHERE (@MaLoaiTinhTrang IS NOT NULL AND [MaLoaiTinhTrang] = @MaLoaiTinhTrang)
		OR (@TenLoaiTinhTrang IS NOT NULL AND [TenLoaiTinhTrang] = @TenLoaiTinhTrang)
		ORDER BY [MaLoaiTinhTrang]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[LoaiTinhTrang]
		WHERE (@MaLoaiTinhTrang IS NOT NULL AND [MaLoaiTinhTrang] = @MaLoaiTinhTrang)
		OR (@TenLoaiTinhTrang IS NOT NULL AND [TenLoaiTinhTrang] = @TenLoaiTinhTrang)
	END
	ELSE
	BEGIN
		SELECT [MaLoaiTinhTrang], [TenLoaiTinhTrang] FROM [dbo].[LoaiTinhTrang]
		WHERE (@MaLoaiTinhTrang IS NULL OR [MaLoaiTinhTrang] = @MaLoaiTinhTrang)
		AND (@TenLoaiTinhTrang IS NULL OR [TenLoaiTinhTrang] = @TenLoaiTinhTrang)
		ORDER BY [MaLoaiTinhTrang]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[LoaiTinhTrang]
		WHERE (@MaLoaiTinhTrang IS NULL OR [MaLoaiTinhTrang] = @MaLoaiTinhTrang)
		AND (@TenLoaiTinhTrang IS NULL OR [TenLoaiTinhTrang] = @TenLoaiTinhTrang)
	END
END
GO

CREATE PROCEDURE dbo.LoaiTinhTrang_GetByMaLoaiTinhTrang
	@MaLoaiTinhTrang int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaLoaiTinhTrang], [TenLoaiTinhTrang] FROM [dbo].[LoaiTinhTrang] WHERE [MaLoaiTinhTrang] = @MaLoaiTinhTrang
END
GO

-- ThietBi

CREATE PROCEDURE dbo.ThietBi_Insert
	@MaThietBi int OUTPUT,
	@TenThietBi nvarchar(50),
	@MaPhong int,
	@ViTri int,
	@NgaySuDung datetime,
	@TrangThai bit
AS
BEGIN
	INSERT INTO [dbo].[ThietBi] ([TenThietBi], [MaPhong], [ViTri], [NgaySuDung], [TrangThai])
	VALUES (@TenThietBi, @MaPhong, @ViTri, @NgaySuDung, @TrangThai)
	SELECT @MaThietBi = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE dbo.ThietBi_Update
	@MaThietBi int,
	@TenThietBi nvarchar(50),
	@MaPhong int,
	@ViTri int,
	@NgaySuDung datetime,
	@TrangThai bit
AS
BEGIN
	UPDATE [dbo].[ThietBi] SET [TenThietBi] = @TenThietBi, [MaPhong] = @MaPhong, [ViTri] = @ViTri, [NgaySuDung] = @NgaySuDung, [TrangThai] = @TrangThai
	WHERE [MaThietBi] = @MaThietBi
END
GO

CREATE PROCEDURE dbo.ThietBi_Delete
	@MaThietBi int
AS
BEGIN
	DELETE FROM [dbo].[ThietBi] WHERE [MaThietBi] = @MaThietBi
END
GO

CREATE PROCEDURE dbo.ThietBi_Get_List
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaThietBi], [TenThietBi], [MaPhong], [ViTri], [NgaySuDung], [TrangThai] FROM [dbo].[ThietBi] ORDER BY [MaThietBi]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[ThietBi]
END
GO

CREATE PROCEDURE dbo.ThietBi_GetPaged
	@WhereClause nvarchar(4000),
	@OrderBy nvarchar(4000),
	@PageIndex int,
	@PageSize int
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @Where nvarchar(4000)
	DECLARE @Order nvarchar(4000)
	DECLARE @SQL nvarchar(4000)
	SET @Where = ''
	IF LEN(ISNULL(@WhereClause, '')) > 0 SET @Where = ' WHERE ' + @WhereClause
	SET @Order = ' ORDER BY [MaThietBi]'
	IF LEN(ISNULL(@OrderBy, '')) > 0 SET @Order = ' ORDER BY ' + @OrderBy
	SET @SQL = 'SELECT [MaThietBi], [TenThietBi], [MaPhong], [ViTri], [NgaySuDung], [TrangThai] FROM [dbo].[ThietBi]' + @Where + @Order
	IF @PageSize > 0 SET @SQL = @SQL + ' OFFSET ' + CONVERT(nvarchar(20), @PageIndex * @PageSize) + ' ROWS FETCH NEXT ' + CONVERT(nvarchar(20), @PageSize) + ' ROWS ONLY'
	EXEC sp_executesql @SQL
	SET @SQL = 'SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[ThietBi]' + @Where
	EXEC sp_executesql @SQL
END
GO

CREATE PROCEDURE dbo.ThietBi_Find
	@SearchUsingOR bit = NULL,
	@MaThietBi int = NULL,
	@TenThietBi nvarchar(50) = NULL,
	@MaPhong int = NULL,
	@ViTri int = NULL,
	@NgaySuDung datetime = NULL,
	@TrangThai bit = NULL
AS
BEGIN
	SET NOCOUNT ON
	IF @SearchUsingOR = 1
	BEGIN
		SELECT [MaThietBi], [TenThietBi], [MaPhong], [ViTri], [NgaySuDung], [TrangThai] FROM [dbo].[ThietBi]
		WHERE (@MaThietBi IS NOT NULL AND [MaThietBi] = @MaThietBi)
		OR (@TenThietBi IS NOT NULL AND [TenThietBi] = @TenThietBi)
		OR (@MaPhong IS NOT NULL AND [MaPhong] = @MaPhong)
		OR (@ViTri IS NOT NULL AND [ViTri] = @ViTri)
		OR (@NgaySuDung IS NOT NULL AND [NgaySuDung] = @NgaySuDung)
		OR (@TrangThai IS NOT NULL AND [TrangThai] = @TrangThai)
		ORDER BY [MaThietBi]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[ThietBi]
		WHERE (@MaThietBi IS NOT NULL AND [MaThietBi] = @MaThietBi)
		OR (@TenThietBi IS NOT NULL AND [TenThietBi] = @TenThietBi)
		OR (@MaPhong IS NOT NULL AND [MaPhong] = @MaPhong)
		OR (@ViTri IS NOT NULL AND [ViTri] = @ViTri)
		OR (@NgaySuDung IS NOT NULL AND [NgaySuDung] = @NgaySuDung)
		OR (@TrangThai IS NOT NULL AND [TrangThai] = @TrangThai)
	END
	ELSE
	BEGIN
		SELECT [MaThietBi], [TenThietBi], [MaPhong], [ViTri], [NgaySuDung], [TrangThai] FROM [dbo].[ThietBi]
		WHERE (@MaThietBi IS NULL OR [MaThietBi] = @MaThietBi)
		AND (@TenThietBi IS NULL OR [TenThietBi] = @TenThietBi)
		AND (@MaPhong IS NULL OR [MaPhong] = @MaPhong)
		AND (@ViTri IS NULL OR [ViTri] = @ViTri)
		AND (@NgaySuDung IS NULL OR [NgaySuDung] = @NgaySuDung)
		AND (@TrangThai IS NULL OR [TrangThai] = @TrangThai)
		ORDER BY [MaThietBi]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[ThietBi]
		WHERE (@MaThietBi IS NULL OR [MaThietBi] = @MaThietBi)
		AND (@TenThietBi IS NULL OR [TenThietBi] = @TenThietBi)
		AND (@MaPhong IS NULL OR [MaPhong] = @MaPhong)
		AND (@ViTri IS NULL OR [ViTri] = @ViTri)
		AND (@NgaySuDung IS NULL OR [NgaySuDung] = @NgaySuDung)
		AND (@TrangThai IS NULL OR [TrangThai] = @TrangThai)
	END
END
GO

CREATE PROCEDURE dbo.ThietBi_GetByMaPhong
	@MaPhong int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaThietBi], [TenThietBi], [MaPhong], [ViTri], [NgaySuDung], [TrangThai] FROM [dbo].[ThietBi] WHERE [MaPhong] = @MaPhong ORDER BY [MaThietBi]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[ThietBi] WHERE [MaPhong] = @MaPhong
END
GO

CREATE PROCEDURE dbo.ThietBi_GetByMaThietBi
	@MaThietBi int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaThietBi], [TenThietBi], [MaPhong], [ViTri], [NgaySuDung], [TrangThai] FROM [dbo].[ThietBi] WHERE [MaThietBi] = @MaThietBi
END
GO

-- HoatDongSuaChua

CREATE PROCEDURE dbo.HoatDongSuaChua_Insert
	@MaHoatDongSuaChua int OUTPUT,
	@MaThietBi int,
	@MaLoaiTinhTrang int,
	@TrangThai bit,
	@NgayCapNhat datetime,
	@GhiChu nvarchar(200),
	@MaCanBo varchar(12)
AS
BEGIN
	INSERT INTO [dbo].[HoatDongSuaChua] ([MaThietBi], [MaLoaiTinhTrang], [TrangThai], [NgayCapNhat], [GhiChu], [MaCanBo])
	VALUES (@MaThietBi, @MaLoaiTinhTrang, @TrangThai, @NgayCapNhat, @GhiChu, @MaCanBo)
	SELECT @MaHoatDongSuaChua = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE dbo.HoatDongSuaChua_Update
	@MaHoatDongSuaChua int,
	@MaThietBi int,
	@MaLoaiTinhTrang int,
	@TrangThai bit,
	@NgayCapNhat datetime,
	@GhiChu nvarchar(200),
	@MaCanBo varchar(12)
AS
BEGIN
	UPDATE [dbo].[HoatDongSuaChua] SET [MaThietBi] = @MaThietBi, [MaLoaiTinhTrang] = @MaLoaiTinhTrang, [TrangThai] = @TrangThai, [NgayCapNhat] = @NgayCapNhat, [GhiChu] = @GhiChu, [MaCanBo] = @MaCanBo
	WHERE [MaHoatDongSuaChua] = @MaHoatDongSuaChua
END
GO

CREATE PROCEDURE dbo.HoatDongSuaChua_Delete
	@MaHoatDongSuaChua int
AS
BEGIN
	DELETE FROM [dbo].[HoatDongSuaChua] WHERE [MaHoatDongSuaChua] = @MaHoatDongSuaChua
END
GO

CREATE PROCEDURE dbo.HoatDongSuaChua_Get_List
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaHoatDongSuaChua], [MaThietBi], [MaLoaiTinhTrang], [TrangThai], [NgayCapNhat], [GhiChu], [MaCanBo] FROM [dbo].[HoatDongSuaChua] ORDER BY [MaHoatDongSuaChua]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[HoatDongSuaChua]
END
GO

CREATE PROCEDURE dbo.HoatDongSuaChua_GetPaged
	@WhereClause nvarchar(4000),
	@OrderBy nvarchar(4000),
	@PageIndex int,
	@PageSize int
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @Where nvarchar(4000)
	DECLARE @Order nvarchar(4000)
	DECLARE @SQL nvarchar(4000)
	SET @Where = ''
	IF LEN(ISNULL(@WhereClause, '')) > 0 SET @Where = ' WHERE ' + @WhereClause
	SET @Order = ' ORDER BY [MaHoatDongSuaChua]'
	IF LEN(ISNULL(@OrderBy, '')) > 0 SET @Order = ' ORDER BY ' + @OrderBy
	SET @SQL = 'SELECT [MaHoatDongSuaChua], [MaThietBi], [MaLoaiTinhTrang], [TrangThai], [NgayCapNhat], [GhiChu], [MaCanBo] FROM [dbo].[HoatDongSuaChua]' + @Where + @Order
	IF @PageSize > 0 SET @SQL = @SQL + ' OFFSET ' + CONVERT(nvarchar(20), @PageIndex * @PageSize) + ' ROWS FETCH NEXT ' + CONVERT(nvarchar(20), @PageSize) + ' ROWS ONLY'
	EXEC sp_executesql @SQL
	SET @SQL = 'SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[HoatDongSuaChua]' + @Where
	EXEC sp_executesql @SQL
END
GO

CREATE PROCEDURE dbo.HoatDongSuaChua_Find
	@SearchUsingOR bit = NULL,
	@MaHoatDongSuaChua int = NULL,
	@MaThietBi int = NULL,
	@MaLoaiTinhTrang int = NULL,
	@TrangThai bit = NULL,
	@NgayCapNhat datetime = NULL,
	@GhiChu nvarchar(200) = NULL,
	@MaCanBo varchar(12) = NULL
AS
BEGIN
	SET NOCOUNT ON
	IF @SearchUsingOR = 1
	BEGIN
		SELECT [MaHoatDongSuaChua], [MaThietBi], [MaLoaiTinhTrang], [TrangThai], [NgayCapNhat], [GhiChu], [MaCanBo] FROM [dbo].[HoatDongSuaChua]
		WHERE (@MaHoatDongSuaChua IS NOT NULL AND [MaHoatDongSuaChua] = @MaHoatDongSuaChua)
		OR (@MaThietBi IS NOT NULL AND [MaThietBi] = @MaThietBi)
		OR (@MaLoaiTinhTrang IS NOT NULL AND [MaLoaiTinhTrang] = @MaLoaiTinhTrang)
		OR (@TrangThai IS NOT NULL AND [TrangThai] = @TrangThai)
		OR (@NgayCapNhat IS NOT NULL AND [NgayCapNhat] = @NgayCapNhat)
		OR (@GhiChu IS NOT NULL AND [GhiChu] = @GhiChu)
		OR (@MaCanBo IS NOT NULL AND [MaCanBo] = @MaCanBo)
		ORDER BY [MaHoatDongSuaChua]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[HoatDongSuaChua]
		WHERE (@MaHoatDongSuaChua IS NOT NULL AND [MaHoatDongSuaChua] = @MaHoatDongSuaChua)
		OR (@MaThietBi IS NOT NULL AND [MaThietBi] = @MaThietBi)
		OR (@MaLoaiTinhTrang IS NOT NULL AND [MaLoaiTinhTrang] = @MaLoaiTinhTrang)
		OR (@TrangThai IS NOT NULL AND [TrangThai] = @TrangThai)
		OR (@NgayCapNhat IS NOT NULL AND [NgayCapNhat] = @NgayCapNhat)
		OR (@GhiChu IS NOT NULL AND [GhiChu] = @GhiChu)
		OR (@MaCanBo IS NOT NULL AND [MaCanBo] = @MaCanBo)
	END
	ELSE
	BEGIN
		SELECT [MaHoatDongSuaChua], [MaThietBi], [MaLoaiTinhTrang], [TrangThai], [NgayCapNhat], [GhiChu], [MaCanBo] FROM [dbo].[HoatDongSuaChua]
		WHERE (@MaHoatDongSuaChua IS NULL OR [MaHoatDongSuaChua] = @MaHoatDongSuaChua)
		AND (@MaThietBi IS NULL OR [MaThietBi] = @MaThietBi)
		AND (@MaLoaiTinhTrang IS NULL OR [MaLoaiTinhTrang] = @MaLoaiTinhTrang)
		AND (@TrangThai IS NULL OR [TrangThai] = @TrangThai)
		AND (@NgayCapNhat IS NULL OR [NgayCapNhat] = @NgayCapNhat)
		AND (@GhiChu IS NULL OR [GhiChu] = @GhiChu)
		AND (@MaCanBo IS NULL OR [MaCanBo] = @MaCanBo)
		ORDER BY [MaHoatDongSuaChua]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[HoatDongSuaChua]
		WHERE (@MaHoatDongSuaChua IS NULL OR [MaHoatDongSuaChua] = @MaHoatDongSuaChua)
		AND (@MaThietBi IS NULL OR [MaThietBi] = @MaThietBi)
		AND (@MaLoaiTinhTrang IS NULL OR [MaLoaiTinhTrang] = @MaLoaiTinhTrang)
		AND (@TrangThai IS NULL OR [TrangThai] = @TrangThai)
		AND (@NgayCapNhat IS NULL OR [NgayCapNhat] = @NgayCapNhat)
		AND (@GhiChu IS NULL OR [GhiChu] = @GhiChu)
		AND (@MaCanBo IS NULL OR [MaCanBo] = @MaCanBo)
	END
END
GO

CREATE PROCEDURE dbo.HoatDongSuaChua_GetByMaCanBo
	@MaCanBo varchar(12)
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaHoatDongSuaChua], [MaThietBi], [MaLoaiTinhTrang], [TrangThai], [NgayCapNhat], [GhiChu], [MaCanBo] FROM [dbo].[HoatDongSuaChua] WHERE [MaCanBo] = @MaCanBo ORDER BY [MaHoatDongSuaChua]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[HoatDongSuaChua] WHERE [MaCanBo] = @MaCanBo
END
GO

CREATE PROCEDURE dbo.HoatDongSuaChua_GetByMaLoaiTinhTrang
	@MaLoaiTinhTrang int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaHoatDongSuaChua], [MaThietBi], [MaLoaiTinhTrang], [TrangThai], [NgayCapNhat], [GhiChu], [MaCanBo] FROM [dbo].[HoatDongSuaChua] WHERE [MaLoaiTinhTrang] = @MaLoaiTinhTrang ORDER BY [MaHoatDongSuaChua]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[HoatDongSuaChua] WHERE [MaLoaiTinhTrang] = @MaLoaiTinhTrang
END
GO

CREATE PROCEDURE dbo.HoatDongSuaChua_GetByMaThietBi
	@MaThietBi int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaHoatDongSuaChua], [MaThietBi], [MaLoaiTinhTrang], [TrangThai], [NgayCapNhat], [GhiChu], [MaCanBo] FROM [dbo].[HoatDongSuaChua] WHERE [MaThietBi] = @MaThietBi ORDER BY [MaHoatDongSuaChua]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[HoatDongSuaChua] WHERE [MaThietBi] = @MaThietBi
END
GO

CREATE PROCEDURE dbo.HoatDongSuaChua_GetByMaHoatDongSuaChua
	@MaHoatDongSuaChua int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaHoatDongSuaChua], [MaThietBi], [MaLoaiTinhTrang], [TrangThai], [NgayCapNhat], [GhiChu], [MaCanBo] FROM [dbo].[HoatDongSuaChua] WHERE [MaHoatDongSuaChua] = @MaHoatDongSuaChua
END
GO

-- ChiTietHoatDongSuaChua

CREATE PROCEDURE dbo.ChiTietHoatDongSuaChua_Insert
	@MaHoatDongSuaChua int,
	@MaCanBoQuanLy varchar(12),
	@NgaySuaChua datetime,
	@HuongGiaiQuyet nvarchar(200)
AS
BEGIN
	INSERT INTO [dbo].[ChiTietHoatDongSuaChua] ([MaHoatDongSuaChua], [MaCanBoQuanLy], [NgaySuaChua], [HuongGiaiQuyet])
	VALUES (@MaHoatDongSuaChua, @MaCanBoQuanLy, @NgaySuaChua, @HuongGiaiQuyet)
END
GO

CREATE PROCEDURE dbo.ChiTietHoatDongSuaChua_Update
	@MaHoatDongSuaChua int,
	@MaCanBoQuanLy varchar(12),
	@NgaySuaChua datetime,
	@HuongGiaiQuyet nvarchar(200)
AS
BEGIN
	UPDATE [dbo].[ChiTietHoatDongSuaChua] SET [MaCanBoQuanLy] = @MaCanBoQuanLy, [NgaySuaChua] = @NgaySuaChua, [HuongGiaiQuyet] = @HuongGiaiQuyet
	WHERE [MaHoatDongSuaChua] = @MaHoatDongSuaChua
END
GO

CREATE PROCEDURE dbo.ChiTietHoatDongSuaChua_Delete
	@MaHoatDongSuaChua int
AS
BEGIN
	DELETE FROM [dbo].[ChiTietHoatDongSuaChua] WHERE [MaHoatDongSuaChua] = @MaHoatDongSuaChua
END
GO

CREATE PROCEDURE dbo.ChiTietHoatDongSuaChua_Get_List
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaHoatDongSuaChua], [MaCanBoQuanLy], [NgaySuaChua], [HuongGiaiQuyet] FROM [dbo].[ChiTietHoatDongSuaChua] ORDER BY [MaHoatDongSuaChua]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[ChiTietHoatDongSuaChua]
END
GO

CREATE PROCEDURE dbo.ChiTietHoatDongSuaChua_GetPaged
	@WhereClause nvarchar(4000),
	@OrderBy nvarchar(4000),
	@PageIndex int,
	@PageSize int
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @Where nvarchar(4000)
	DECLARE @Order nvarchar(4000)
	DECLARE @SQL nvarchar(4000)
	SET @Where = ''
	IF LEN(ISNULL(@WhereClause, '')) > 0 SET @Where = ' WHERE ' + @WhereClause
	SET @Order = ' ORDER BY [MaHoatDongSuaChua]'
	IF LEN(ISNULL(@OrderBy, '')) > 0 SET @Order = ' ORDER BY ' + @OrderBy
	SET @SQL = 'SELECT [MaHoatDongSuaChua], [MaCanBoQuanLy], [NgaySuaChua], [HuongGiaiQuyet] FROM [dbo].[ChiTietHoatDongSuaChua]' + @Where + @Order
	IF @PageSize > 0 SET @SQL = @SQL + ' OFFSET ' + CONVERT(nvarchar(20), @PageIndex * @PageSize) + ' ROWS FETCH NEXT ' + CONVERT(nvarchar(20), @PageSize) + ' ROWS ONLY'
	EXEC sp_executesql @SQL
	SET @SQL = 'SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[ChiTietHoatDongSuaChua]' + @Where
	EXEC sp_executesql @SQL
END
GO

CREATE PROCEDURE dbo.ChiTietHoatDongSuaChua_Find
	@SearchUsingOR bit = NULL,
	@MaHoatDongSuaChua int = NULL,
	@MaCanBoQuanLy varchar(12) = NULL,
	@NgaySuaChua datetime = NULL,
	@HuongGiaiQuyet nvarchar(200) = NULL
AS
BEGIN
	SET NOCOUNT ON
	IF @SearchUsingOR = 1
	BEGIN
		SELECT [MaHoatDongSuaChua], [MaCanBoQuanLy], [NgaySuaChua], [HuongGiaiQuyet] FROM [dbo].[ChiTietHoatDongSuaChua]
		WHERE (@MaHoatDongSuaChua IS NOT NULL AND [MaHoatDongSuaChua] = @MaHoatDongSuaChua)
		OR (@MaCanBoQuanLy IS NOT NULL AND [MaCanBoQuanLy] = @MaCanBoQuanLy)
		OR (@NgaySuaChua IS NOT NULL AND [NgaySuaChua] = @NgaySuaChua)
		OR (@HuongGiaiQuyet IS NOT NULL AND [HuongGiaiQuyet] = @HuongGiaiQuyet)
		ORDER BY [MaHoatDongSuaChua]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[ChiTietHoatDongSuaChua]
		WHERE (@MaHoatDongSuaChua IS NOT NULL AND [MaHoatDongSuaChua] = @MaHoatDongSuaChua)
		OR (@MaCanBoQuanLy IS NOT NULL AND [MaCanBoQuanLy] = @MaCanBoQuanLy)
		OR (@NgaySuaChua IS NOT NULL AND [NgaySuaChua] = @NgaySuaChua)
		OR (@HuongGiaiQuyet IS NOT NULL AND [HuongGiaiQuyet] = @HuongGiaiQuyet)
	END
	ELSE
	BEGIN
		SELECT [MaHoatDongSuaChua], [MaCanBoQuanLy], [NgaySuaChua], [HuongGiaiQuyet] FROM [dbo].[ChiTietHoatDongSuaChua]
		WHERE (@MaHoatDongSuaChua IS NULL OR [MaHoatDongSuaChua] = @MaHoatDongSuaChua)
		AND (@MaCanBoQuanLy IS NULL OR [MaCanBoQuanLy] = @MaCanBoQuanLy)
		AND (@NgaySuaChua IS NULL OR [NgaySuaChua] = @NgaySuaChua)
		AND (@HuongGiaiQuyet IS NULL OR [HuongGiaiQuyet] = @HuongGiaiQuyet)
		ORDER BY [MaHoatDongSuaChua]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[ChiTietHoatDongSuaChua]
		WHERE (@MaHoatDongSuaChua IS NULL OR [MaHoatDongSuaChua] = @MaHoatDongSuaChua)
		AND (@MaCanBoQuanLy IS NULL OR [MaCanBoQuanLy] = @MaCanBoQuanLy)
		AND (@NgaySuaChua IS NULL OR [NgaySuaChua] = @NgaySuaChua)
		AND (@HuongGiaiQuyet IS NULL OR [HuongGiaiQuyet] = @HuongGiaiQuyet)
	END
END
GO

CREATE PROCEDURE dbo.ChiTietHoatDongSuaChua_GetByMaCanBoQuanLy
	@MaCanBoQuanLy varchar(12)
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaHoatDongSuaChua], [MaCanBoQuanLy], [NgaySuaChua], [HuongGiaiQuyet] FROM [dbo].[ChiTietHoatDongSuaChua] WHERE [MaCanBoQuanLy] = @MaCanBoQuanLy ORDER BY [MaHoatDongSuaChua]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[ChiTietHoatDongSuaChua] WHERE [MaCanBoQuanLy] = @MaCanBoQuanLy
END
GO

CREATE PROCEDURE dbo.ChiTietHoatDongSuaChua_GetByMaHoatDongSuaChua
	@MaHoatDongSuaChua int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaHoatDongSuaChua], [MaCanBoQuanLy], [NgaySuaChua], [HuongGiaiQuyet] FROM [dbo].[ChiTietHoatDongSuaChua] WHERE [MaHoatDongSuaChua] = @MaHoatDongSuaChua
END
GO

-- LienHe

CREATE PROCEDURE dbo.LienHe_Insert
	@MaLienHe int OUTPUT,
	@TieuDe nvarchar(100),
	@NoiDung nvarchar(500),
	@MaCanBo varchar(12),
	@NgayCapNhat datetime,
	@TrangThai bit
AS
BEGIN
	INSERT INTO [dbo].[LienHe] ([TieuDe], [NoiDung], [MaCanBo], [NgayCapNhat], [TrangThai])
	VALUES (@TieuDe, @NoiDung, @MaCanBo, @NgayCapNhat, @TrangThai)
	SELECT @MaLienHe = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE dbo.LienHe_Update
	@MaLienHe int,
	@TieuDe nvarchar(100),
	@NoiDung nvarchar(500),
	@MaCanBo varchar(12),
	@NgayCapNhat datetime,
	@TrangThai bit
AS
BEGIN
	UPDATE [dbo].[LienHe] SET [TieuDe] = @TieuDe, [NoiDung] = @NoiDung, [MaCanBo] = @MaCanBo, [NgayCapNhat] = @NgayCapNhat, [TrangThai] = @TrangThai
	WHERE [MaLienHe] = @MaLienHe
END
GO

CREATE PROCEDURE dbo.LienHe_Delete
	@MaLienHe int
AS
BEGIN
	DELETE FROM [dbo].[LienHe] WHERE [MaLienHe] = @MaLienHe
END
GO

CREATE PROCEDURE dbo.LienHe_Get_List
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaLienHe], [TieuDe], [NoiDung], [MaCanBo], [NgayCapNhat], [TrangThai] FROM [dbo].[LienHe] ORDER BY [MaLienHe]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[LienHe]
END
GO

CREATE PROCEDURE dbo.LienHe_GetPaged
	@WhereClause nvarchar(4000),
	@OrderBy nvarchar(4000),
	@PageIndex int,
	@PageSize int
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @Where nvarchar(4000)
	DECLARE @Order nvarchar(4000)
	DECLARE @SQL nvarchar(4000)
	SET @Where = ''
	IF LEN(ISNULL(@WhereClause, '')) > 0 SET @Where = ' WHERE ' + @WhereClause
	SET @Order = ' ORDER BY [MaLienHe]'
	IF LEN(ISNULL(@OrderBy, '')) > 0 SET @Order = ' ORDER BY ' + @OrderBy
	SET @SQL = 'SELECT [MaLienHe], [TieuDe], [NoiDung], [MaCanBo], [NgayCapNhat], [TrangThai] FROM [dbo].[LienHe]' + @Where + @Order
	IF @PageSize > 0 SET @SQL = @SQL + ' OFFSET ' + CONVERT(nvarchar(20), @PageIndex * @PageSize) + ' ROWS FETCH NEXT ' + CONVERT(nvarchar(20), @PageSize) + ' ROWS ONLY'
	EXEC sp_executesql @SQL
	SET @SQL = 'SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[LienHe]' + @Where
	EXEC sp_executesql @SQL
END
GO

CREATE PROCEDURE dbo.LienHe_Find
	@SearchUsingOR bit = NULL,
	@MaLienHe int = NULL,
	@TieuDe nvarchar(100) = NULL,
	@NoiDung nvarchar(500) = NULL,
	@MaCanBo varchar(12) = NULL,
	@NgayCapNhat datetime = NULL,
	@TrangThai bit = NULL
AS
BEGIN
	SET NOCOUNT ON
	IF @SearchUsingOR = 1
	BEGIN
		SELECT [MaLienHe], [TieuDe], [NoiDung], [MaCanBo], [NgayCapNhat], [TrangThai] FROM [dbo].[LienHe]
		WHERE (@MaLienHe IS NOT NULL AND [MaLienHe] = @MaLienHe)
		OR (@TieuDe IS NOT NULL AND [TieuDe] = @TieuDe)
		OR (@NoiDung IS NOT NULL AND [NoiDung] = @NoiDung)
		OR (@MaCanBo IS NOT NULL AND [MaCanBo] = @MaCanBo)
		OR (@NgayCapNhat IS NOT NULL AND [NgayCapNhat] = @NgayCapNhat)
		OR (@TrangThai IS NOT NULL AND [TrangThai] = @TrangThai)
		ORDER BY [MaLienHe]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[LienHe]
		WHERE (@MaLienHe IS NOT NULL AND [MaLienHe] = @MaLienHe)
		OR (@TieuDe IS NOT NULL AND [TieuDe] = @TieuDe)
		OR (@NoiDung IS NOT NULL AND [NoiDung] = @NoiDung)
		OR (@MaCanBo IS NOT NULL AND [MaCanBo] = @MaCanBo)
		OR (@NgayCapNhat IS NOT NULL AND [NgayCapNhat] = @NgayCapNhat)
		OR (@TrangThai IS NOT NULL AND [TrangThai] = @TrangThai)
	END
	ELSE
	BEGIN
		SELECT [MaLienHe], [TieuDe], [NoiDung], [MaCanBo], [NgayCapNhat], [TrangThai] FROM [dbo].[LienHe]
		WHERE (@MaLienHe IS NULL OR [MaLienHe] = @MaLienHe)
		AND (@TieuDe IS NULL OR [TieuDe] = @TieuDe)
		AND (@NoiDung IS NULL OR [NoiDung] = @NoiDung)
		AND (@MaCanBo IS NULL OR [MaCanBo] = @MaCanBo)
		AND (@NgayCapNhat IS NULL OR [NgayCapNhat] = @NgayCapNhat)
		AND (@TrangThai IS NULL OR [TrangThai] = @TrangThai)
		ORDER BY [MaLienHe]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[LienHe]
		WHERE (@MaLienHe IS NULL OR [MaLienHe] = @MaLienHe)
		AND (@TieuDe IS NULL OR [TieuDe] = @TieuDe)
		AND (@NoiDung IS NULL OR [NoiDung] = @NoiDung)
		AND (@MaCanBo IS NULL OR [MaCanBo] = @MaCanBo)
		AND (@NgayCapNhat IS NULL OR [NgayCapNhat] = @NgayCapNhat)
		AND (@TrangThai IS NULL OR [TrangThai] = @TrangThai)
	END
END
GO

CREATE PROCEDURE dbo.LienHe_GetByMaCanBo
	@MaCanBo varchar(12)
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaLienHe], [TieuDe], [NoiDung], [MaCanBo], [NgayCapNhat], [TrangThai] FROM [dbo].[LienHe] WHERE [MaCanBo] = @MaCanBo ORDER BY [MaLienHe]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[LienHe] WHERE [MaCanBo] = @MaCanBo
END
GO

CREATE PROCEDURE dbo.LienHe_GetByMaLienHe
	@MaLienHe int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaLienHe], [TieuDe], [NoiDung], [MaCanBo], [NgayCapNhat], [TrangThai] FROM [dbo].[LienHe] WHERE [MaLienHe] = @MaLienHe
END
GO

-- GiaiDap

CREATE PROCEDURE dbo.GiaiDap_Insert
	@MaLienHe int,
	@NoiDung nvarchar(500),
	@MaCanBo varchar(12),
	@NgayCapNhat datetime
AS
BEGIN
	INSERT INTO [dbo].[GiaiDap] ([MaLienHe], [NoiDung], [MaCanBo], [NgayCapNhat])
	VALUES (@MaLienHe, @NoiDung, @MaCanBo, @NgayCapNhat)
END
GO

CREATE PROCEDURE dbo.GiaiDap_Update
	@MaLienHe int,
	@NoiDung nvarchar(500),
	@MaCanBo varchar(12),
	@NgayCapNhat datetime
AS
BEGIN
	UPDATE [dbo].[GiaiDap] SET [NoiDung] = @NoiDung, [MaCanBo] = @MaCanBo, [NgayCapNhat] = @NgayCapNhat
	WHERE [MaLienHe] = @MaLienHe
END
GO

CREATE PROCEDURE dbo.GiaiDap_Delete
	@MaLienHe int
AS
BEGIN
	DELETE FROM [dbo].[GiaiDap] WHERE [MaLienHe] = @MaLienHe
END
GO

CREATE PROCEDURE dbo.GiaiDap_Get_List
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaLienHe], [NoiDung], [MaCanBo], [NgayCapNhat] FROM [dbo].[GiaiDap] ORDER BY [MaLienHe]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[GiaiDap]
END
GO

CREATE PROCEDURE dbo.GiaiDap_GetPaged
	@WhereClause nvarchar(4000),
	@OrderBy nvarchar(4000),
	@PageIndex int,
	@PageSize int
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @Where nvarchar(4000)
	DECLARE @Order nvarchar(4000)
	DECLARE @SQL nvarchar(4000)
	SET @Where = ''
	IF LEN(ISNULL(@WhereClause, '')) > 0 SET @Where = ' WHERE ' + @WhereClause
	SET @Order = ' ORDER BY [MaLienHe]'
	IF LEN(ISNULL(@OrderBy, '')) > 0 SET @Order = ' ORDER BY ' + @OrderBy
	SET @SQL = 'SELECT [MaLienHe], [NoiDung], [MaCanBo], [NgayCapNhat] FROM [dbo].[GiaiDap]' + @Where + @Order
	IF @PageSize > 0 SET @SQL = @SQL + ' OFFSET ' + CONVERT(nvarchar(20), @PageIndex * @PageSize) + ' ROWS FETCH NEXT ' + CONVERT(nvarchar(20), @PageSize) + ' ROWS ONLY'
	EXEC sp_executesql @SQL
	SET @SQL = 'SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[GiaiDap]' + @Where
	EXEC sp_executesql @SQL
END
GO

CREATE PROCEDURE dbo.GiaiDap_Find
	@SearchUsingOR bit = NULL,
	@MaLienHe int = NULL,
	@NoiDung nvarchar(500) = NULL,
	@MaCanBo varchar(12) = NULL,
	@NgayCapNhat datetime = NULL
AS
BEGIN
	SET NOCOUNT ON
	IF @SearchUsingOR = 1
	BEGIN
		SELECT [MaLienHe], [NoiDung], [MaCanBo], [NgayCapNhat] FROM [dbo].[GiaiDap]
		WHERE (@MaLienHe IS NOT NULL AND [MaLienHe] = @MaLienHe)
		OR (@NoiDung IS NOT NULL AND [NoiDung] = @NoiDung)
		OR (@MaCanBo IS NOT NULL AND [MaCanBo] = @MaCanBo)
		OR (@NgayCapNhat IS NOT NULL AND [NgayCapNhat] = @NgayCapNhat)
		ORDER BY [MaLienHe]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[GiaiDap]
		WHERE (@MaLienHe IS NOT NULL AND [MaLienHe] = @MaLienHe)
		OR (@NoiDung IS NOT NULL AND [NoiDung] = @NoiDung)
		OR (@MaCanBo IS NOT NULL AND [MaCanBo] = @MaCanBo)
		OR (@NgayCapNhat IS NOT NULL AND [NgayCapNhat] = @NgayCapNhat)
	END
	ELSE
	BEGIN
		SELECT [MaLienHe], [NoiDung], [MaCanBo], [NgayCapNhat] FROM [dbo].[GiaiDap]
		WHERE (@MaLienHe IS NULL OR [MaLienHe] = @MaLienHe)
		AND (@NoiDung IS NULL OR [NoiDung] = @NoiDung)
		AND (@MaCanBo IS NULL OR [MaCanBo] = @MaCanBo)
		AND (@NgayCapNhat IS NULL OR [NgayCapNhat] = @NgayCapNhat)
		ORDER BY [MaLienHe]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[GiaiDap]
		WHERE (@MaLienHe IS NULL OR [MaLienHe] = @MaLienHe)
		AND (@NoiDung IS NULL OR [NoiDung] = @NoiDung)
		AND (@MaCanBo IS NULL OR [MaCanBo] = @MaCanBo)
		AND (@NgayCapNhat IS NULL OR [NgayCapNhat] = @NgayCapNhat)
	END
END
GO

CREATE PROCEDURE dbo.GiaiDap_GetByMaCanBo
	@MaCanBo varchar(12)
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaLienHe], [NoiDung], [MaCanBo], [NgayCapNhat] FROM [dbo].[GiaiDap] WHERE [MaCanBo] = @MaCanBo ORDER BY [MaLienHe]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[GiaiDap] WHERE [MaCanBo] = @MaCanBo
END
GO

CREATE PROCEDURE dbo.GiaiDap_GetByMaLienHe
	@MaLienHe int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaLienHe], [NoiDung], [MaCanBo], [NgayCapNhat] FROM [dbo].[GiaiDap] WHERE [MaLienHe] = @MaLienHe
END
GO

-- PhanMem

CREATE PROCEDURE dbo.PhanMem_Insert
	@MaPhanMem int OUTPUT,
	@TenPhanMem nvarchar(100),
	@DungLuong nvarchar(100),
	@DuongDan nvarchar(100),
	@GhiChu nvarchar(200)
AS
BEGIN
	INSERT INTO [dbo].[PhanMem] ([TenPhanMem], [DungLuong], [DuongDan], [GhiChu])
	VALUES (@TenPhanMem, @DungLuong, @DuongDan, @GhiChu)
	SELECT @MaPhanMem = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE dbo.PhanMem_Update
	@MaPhanMem int,
	@TenPhanMem nvarchar(100),
	@DungLuong nvarchar(100),
	@DuongDan nvarchar(100),
	@GhiChu nvarchar(200)
AS
BEGIN
	UPDATE [dbo].[PhanMem] SET [TenPhanMem] = @TenPhanMem, [DungLuong] = @DungLuong, [DuongDan] = @DuongDan, [GhiChu] = @GhiChu
	WHERE [MaPhanMem] = @MaPhanMem
END
GO

CREATE PROCEDURE dbo.PhanMem_Delete
	@MaPhanMem int
AS
BEGIN
	DELETE FROM [dbo].[PhanMem] WHERE [MaPhanMem] = @MaPhanMem
END
GO

CREATE PROCEDURE dbo.PhanMem_Get_List
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaPhanMem], [TenPhanMem], [DungLuong], [DuongDan], [GhiChu] FROM [dbo].[PhanMem] ORDER BY [MaPhanMem]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[PhanMem]
END
GO

CREATE PROCEDURE dbo.PhanMem_GetPaged
	@WhereClause nvarchar(4000),
	@OrderBy nvarchar(4000),
	@PageIndex int,
	@PageSize int
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @Where nvarchar(4000)
	DECLARE @Order nvarchar(4000)
	DECLARE @SQL nvarchar(4000)
	SET @Where = ''
	IF LEN(ISNULL(@WhereClause, '')) > 0 SET @Where = ' WHERE ' + @WhereClause
	SET @Order = ' ORDER BY [MaPhanMem]'
	IF LEN(ISNULL(@OrderBy, '')) > 0 SET @Order = ' ORDER BY ' + @OrderBy
	SET @SQL = 'SELECT [MaPhanMem], [TenPhanMem], [DungLuong], [DuongDan], [GhiChu] FROM [dbo].[PhanMem]' + @Where + @Order
	IF @PageSize > 0 SET @SQL = @SQL + ' OFFSET ' + CONVERT(nvarchar(20), @PageIndex * @PageSize) + ' ROWS FETCH NEXT ' + CONVERT(nvarchar(20), @PageSize) + ' ROWS ONLY'
	EXEC sp_executesql @SQL
	SET @SQL = 'SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[PhanMem]' + @Where
	EXEC sp_executesql @SQL
END
GO

CREATE PROCEDURE dbo.PhanMem_Find
	@SearchUsingOR bit = NULL,
	@MaPhanMem int = NULL,
	@TenPhanMem nvarchar(100) = NULL,
	@DungLuong nvarchar(100) = NULL,
	@DuongDan nvarchar(100) = NULL,
	@GhiChu nvarchar(200) = NULL
AS
BEGIN
	SET NOCOUNT ON
	IF @SearchUsingOR = 1
	BEGIN
		SELECT [MaPhanMem], [TenPhanMem], [DungLuong], [DuongDan], [GhiChu] FROM [dbo].[PhanMem]
		WHERE (@MaPhanMem IS NOT NULL AND [MaPhanMem] = @MaPhanMem)
		OR (@TenPhanMem IS NOT NULL AND [TenPhanMem] = @TenPhanMem)
		OR (@DungLuong IS NOT NULL AND [DungLuong] = @DungLuong)
		OR (@DuongDan IS NOT NULL AND [DuongDan] = @DuongDan)
		OR (@GhiChu IS NOT NULL AND [GhiChu] = @GhiChu)
		ORDER BY [MaPhanMem]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[PhanMem]
		WHERE (@MaPhanMem IS NOT NULL AND [MaPhanMem] = @MaPhanMem)
		OR (@TenPhanMem IS NOT NULL AND [TenPhanMem] = @TenPhanMem)
		OR (@DungLuong IS NOT NULL AND [DungLuong] = @DungLuong)
		OR (@DuongDan IS NOT NULL AND [DuongDan] = @DuongDan)
		OR (@GhiChu IS NOT NULL AND [GhiChu] = @GhiChu)
	END
	ELSE
	BEGIN
		SELECT [MaPhanMem], [TenPhanMem], [DungLuong], [DuongDan], [GhiChu] FROM [dbo].[PhanMem]
		WHERE (@MaPhanMem IS NULL OR [MaPhanMem] = @MaPhanMem)
		AND (@TenPhanMem IS NULL OR [TenPhanMem] = @TenPhanMem)
		AND (@DungLuong IS NULL OR [DungLuong] = @DungLuong)
		AND (@DuongDan IS NULL OR [DuongDan] = @DuongDan)
		AND (@GhiChu IS NULL OR [GhiChu] = @GhiChu)
		ORDER BY [MaPhanMem]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[PhanMem]
		WHERE (@MaPhanMem IS NULL OR [MaPhanMem] = @MaPhanMem)
		AND (@TenPhanMem IS NULL OR [TenPhanMem] = @TenPhanMem)
		AND (@DungLuong IS NULL OR [DungLuong] = @DungLuong)
		AND (@DuongDan IS NULL OR [DuongDan] = @DuongDan)
		AND (@GhiChu IS NULL OR [GhiChu] = @GhiChu)
	END
END
GO

CREATE PROCEDURE dbo.PhanMem_GetByMaPhanMem
	@MaPhanMem int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaPhanMem], [TenPhanMem], [DungLuong], [DuongDan], [GhiChu] FROM [dbo].[PhanMem] WHERE [MaPhanMem] = @MaPhanMem
END
GO

-- PhongHocPhanMem

CREATE PROCEDURE dbo.PhongHocPhanMem_Insert
	@MaPhpm int OUTPUT,
	@MaPhong int,
	@MaPhanMem int
AS
BEGIN
	INSERT INTO [dbo].[PhongHocPhanMem] ([MaPhong], [MaPhanMem])
	VALUES (@MaPhong, @MaPhanMem)
	SELECT @MaPhpm = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE dbo.PhongHocPhanMem_Update
	@MaPhpm int,
	@MaPhong int,
	@MaPhanMem int
AS
BEGIN
	UPDATE [dbo].[PhongHocPhanMem] SET [MaPhong] = @MaPhong, [MaPhanMem] = @MaPhanMem
	WHERE [MaPHPM] = @MaPhpm
END
GO

CREATE PROCEDURE dbo.PhongHocPhanMem_Delete
	@MaPhpm int
AS
BEGIN
	DELETE FROM [dbo].[PhongHocPhanMem] WHERE [MaPHPM] = @MaPhpm
END
GO

CREATE PROCEDURE dbo.PhongHocPhanMem_Get_List
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaPHPM], [MaPhong], [MaPhanMem] FROM [dbo].[PhongHocPhanMem] ORDER BY [MaPHPM]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[PhongHocPhanMem]
END
GO

CREATE PROCEDURE dbo.PhongHocPhanMem_GetPaged
	@WhereClause nvarchar(4000),
	@OrderBy nvarchar(4000),
	@PageIndex int,
	@PageSize int
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @Where nvarchar(4000)
	DECLARE @Order nvarchar(4000)
	DECLARE @SQL nvarchar(4000)
	SET @Where = ''
	IF LEN(ISNULL(@WhereClause, '')) > 0 SET @Where = ' WHERE ' + @WhereClause
	SET @Order = ' ORDER BY [MaPHPM]'
	IF LEN(ISNULL(@OrderBy, '')) > 0 SET @Order = ' ORDER BY ' + @OrderBy
	SET @SQL = 'SELECT [MaPHPM], [MaPhong], [MaPhanMem] FROM [dbo].[PhongHocPhanMem]' + @Where + @Order
	IF @PageSize > 0 SET @SQL = @SQL + ' OFFSET ' + CONVERT(nvarchar(20), @PageIndex * @PageSize) + ' ROWS FETCH NEXT ' + CONVERT(nvarchar(20), @PageSize) + ' ROWS ONLY'
	EXEC sp_executesql @SQL
	SET @SQL = 'SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[PhongHocPhanMem]' + @Where
	EXEC sp_executesql @SQL
END
GO

CREATE PROCEDURE dbo.PhongHocPhanMem_Find
	@SearchUsingOR bit = NULL,
	@MaPhpm int = NULL,
	@MaPhong int = NULL,
	@MaPhanMem int = NULL
AS
BEGIN
	SET NOCOUNT ON
	IF @SearchUsingOR = 1
	BEGIN
		SELECT [MaPHPM], [MaPhong], [MaPhanMem] FROM [dbo].[PhongHocPhanMem]
		WHERE (@MaPhpm IS NOT NULL AND [MaPHPM] = @MaPhpm)
		OR (@MaPhong IS NOT NULL AND [MaPhong] = @MaPhong)
		OR (@MaPhanMem IS NOT NULL AND [MaPhanMem] = @MaPhanMem)
		ORDER BY [MaPHPM]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[PhongHocPhanMem]
		WHERE (@MaPhpm IS NOT NULL AND [MaPHPM] = @MaPhpm)
		OR (@MaPhong IS NOT NULL AND [MaPhong] = @MaPhong)
		OR (@MaPhanMem IS NOT NULL AND [MaPhanMem] = @MaPhanMem)
	END
	ELSE
	BEGIN
		SELECT [MaPHPM], [MaPhong], [MaPhanMem] FROM [dbo].[PhongHocPhanMem]
		WHERE (@MaPhpm IS NULL OR [MaPHPM] = @MaPhpm)
		AND (@MaPhong IS NULL OR [MaPhong] = @MaPhong)
		AND (@MaPhanMem IS NULL OR [MaPhanMem] = @MaPhanMem)
		ORDER BY [MaPHPM]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[PhongHocPhanMem]
		WHERE (@MaPhpm IS NULL OR [MaPHPM] = @MaPhpm)
		AND (@MaPhong IS NULL OR [MaPhong] = @MaPhong)
		AND (@MaPhanMem IS NULL OR [MaPhanMem] = @MaPhanMem)
	END
END
GO

CREATE PROCEDURE dbo.PhongHocPhanMem_GetByMaPhanMem
	@MaPhanMem int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaPHPM], [MaPhong], [MaPhanMem] FROM [dbo].[PhongHocPhanMem] WHERE [MaPhanMem] = @MaPhanMem ORDER BY [MaPHPM]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[PhongHocPhanMem] WHERE [MaPhanMem] = @MaPhanMem
END
GO

CREATE PROCEDURE dbo.PhongHocPhanMem_GetByMaPhong
	@MaPhong int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaPHPM], [MaPhong], [MaPhanMem] FROM [dbo].[PhongHocPhanMem] WHERE [MaPhong] = @MaPhong ORDER BY [MaPHPM]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[PhongHocPhanMem] WHERE [MaPhong] = @MaPhong
END
GO

CREATE PROCEDURE dbo.PhongHocPhanMem_GetByMaPhpm
	@MaPhpm int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaPHPM], [MaPhong], [MaPhanMem] FROM [dbo].[PhongHocPhanMem] WHERE [MaPHPM] = @MaPhpm
END
GO

-- SinhVien

CREATE PROCEDURE dbo.SinhVien_Insert
	@MaSinhVien varchar(15),
	@HoTen nvarchar(100),
	@NgayCapNhat datetime
AS
BEGIN
	INSERT INTO [dbo].[SinhVien] ([MaSinhVien], [HoTen], [NgayCapNhat])
	VALUES (@MaSinhVien, @HoTen, @NgayCapNhat)
END
GO

CREATE PROCEDURE dbo.SinhVien_Update
	@MaSinhVien varchar(15),
	@OriginalMaSinhVien varchar(15),
	@HoTen nvarchar(100),
	@NgayCapNhat datetime
AS
BEGIN
	UPDATE [dbo].[SinhVien] SET [MaSinhVien] = @MaSinhVien, [HoTen] = @HoTen, [NgayCapNhat] = @NgayCapNhat
	WHERE [MaSinhVien] = @OriginalMaSinhVien
END
GO

CREATE PROCEDURE dbo.SinhVien_Delete
	@MaSinhVien varchar(15)
AS
BEGIN
	DELETE FROM [dbo].[SinhVien] WHERE [MaSinhVien] = @MaSinhVien
END
GO

CREATE PROCEDURE dbo.SinhVien_Get_List
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaSinhVien], [HoTen], [NgayCapNhat] FROM [dbo].[SinhVien] ORDER BY [MaSinhVien]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[SinhVien]
END
GO

CREATE PROCEDURE dbo.SinhVien_GetPaged
	@WhereClause nvarchar(4000),
	@OrderBy nvarchar(4000),
	@PageIndex int,
	@PageSize int
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @Where nvarchar(4000)
	DECLARE @Order nvarchar(4000)
	DECLARE @SQL nvarchar(4000)
	SET @Where = ''
	IF LEN(ISNULL(@WhereClause, '')) > 0 SET @Where = ' WHERE ' + @WhereClause
	SET @Order = ' ORDER BY [MaSinhVien]'
	IF LEN(ISNULL(@OrderBy, '')) > 0 SET @Order = ' ORDER BY ' + @OrderBy
	SET @SQL = 'SELECT [MaSinhVien], [HoTen], [NgayCapNhat] FROM [dbo].[SinhVien]' + @Where + @Order
	IF @PageSize > 0 SET @SQL = @SQL + ' OFFSET ' + CONVERT(nvarchar(20), @PageIndex * @PageSize) + ' ROWS FETCH NEXT ' + CONVERT(nvarchar(20), @PageSize) + ' ROWS ONLY'
	EXEC sp_executesql @SQL
	SET @SQL = 'SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[SinhVien]' + @Where
	EXEC sp_executesql @SQL
END
GO

CREATE PROCEDURE dbo.SinhVien_Find
	@SearchUsingOR bit = NULL,
	@MaSinhVien varchar(15) = NULL,
	@HoTen nvarchar(100) = NULL,
	@NgayCapNhat datetime = NULL
AS
BEGIN
	SET NOCOUNT ON
	IF @SearchUsingOR = 1
	BEGIN
		SELECT [MaSinhVien], [HoTen], [NgayCapNhat] FROM [dbo].[SinhVien]
		WHERE (@MaSinhVien IS NOT NULL AND [MaSinhVien] = @MaSinhVien)
		OR (@HoTen IS NOT NULL AND [HoTen] = @HoTen)
		OR (@NgayCapNhat IS NOT NULL AND [NgayCapNhat] = @NgayCapNhat)
		ORDER BY [MaSinhVien]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[SinhVien]
		WHERE (@MaSinhVien IS NOT NULL AND [MaSinhVien] = @MaSinhVien)
		OR (@HoTen IS NOT NULL AND [HoTen] = @HoTen)
		OR (@NgayCapNhat IS NOT NULL AND [NgayCapNhat] = @NgayCapNhat)
	END
	ELSE
	BEGIN
		SELECT [MaSinhVien], [HoTen], [NgayCapNhat] FROM [dbo].[SinhVien]
		WHERE (@MaSinhVien IS NULL OR [MaSinhVien] = @MaSinhVien)
		AND (@HoTen IS NULL OR [HoTen] = @HoTen)
		AND (@NgayCapNhat IS NULL OR [NgayCapNhat] = @NgayCapNhat)
		ORDER BY [MaSinhVien]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[SinhVien]
		WHERE (@MaSinhVien IS NULL OR [MaSinhVien] = @MaSinhVien)
		AND (@HoTen IS NULL OR [HoTen] = @HoTen)
		AND (@NgayCapNhat IS NULL OR [NgayCapNhat] = @NgayCapNhat)
	END
END
GO

CREATE PROCEDURE dbo.SinhVien_GetByMaSinhVien
	@MaSinhVien varchar(15)
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaSinhVien], [HoTen], [NgayCapNhat] FROM [dbo].[SinhVien] WHERE [MaSinhVien] = @MaSinhVien
END
GO

-- LopHocPhan

CREATE PROCEDURE dbo.LopHocPhan_Insert
	@MaLopHp varchar(12),
	@TenLopHp nvarchar(100),
	@MaCanBo varchar(12)
AS
BEGIN
	INSERT INTO [dbo].[LopHocPhan] ([MaLopHP], [TenLopHP], [MaCanBo])
	VALUES (@MaLopHp, @TenLopHp, @MaCanBo)
END
GO

CREATE PROCEDURE dbo.LopHocPhan_Update
	@MaLopHp varchar(12),
	@OriginalMaLopHp varchar(12),
	@TenLopHp nvarchar(100),
	@MaCanBo varchar(12)
AS
BEGIN
	UPDATE [dbo].[LopHocPhan] SET [MaLopHP] = @MaLopHp, [TenLopHP] = @TenLopHp, [MaCanBo] = @MaCanBo
	WHERE [MaLopHP] = @OriginalMaLopHp
END
GO

CREATE PROCEDURE dbo.LopHocPhan_Delete
	@MaLopHp varchar(12)
AS
BEGIN
	DELETE FROM [dbo].[LopHocPhan] WHERE [MaLopHP] = @MaLopHp
END
GO

CREATE PROCEDURE dbo.LopHocPhan_Get_List
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaLopHP], [TenLopHP], [MaCanBo] FROM [dbo].[LopHocPhan] ORDER BY [MaLopHP]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[LopHocPhan]
END
GO

CREATE PROCEDURE dbo.LopHocPhan_GetPaged
	@WhereClause nvarchar(4000),
	@OrderBy nvarchar(4000),
	@PageIndex int,
	@PageSize int
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @Where nvarchar(4000)
	DECLARE @Order nvarchar(4000)
	DECLARE @SQL nvarchar(4000)
	SET @Where = ''
	IF LEN(ISNULL(@WhereClause, '')) > 0 SET @Where = ' WHERE ' + @WhereClause
	SET @Order = ' ORDER BY [MaLopHP]'
	IF LEN(ISNULL(@OrderBy, '')) > 0 SET @Order = ' ORDER BY ' + @OrderBy
	SET @SQL = 'SELECT [MaLopHP], [TenLopHP], [MaCanBo] FROM [dbo].[LopHocPhan]' + @Where + @Order
	IF @PageSize > 0 SET @SQL = @SQL + ' OFFSET ' + CONVERT(nvarchar(20), @PageIndex * @PageSize) + ' ROWS FETCH NEXT ' + CONVERT(nvarchar(20), @PageSize) + ' ROWS ONLY'
	EXEC sp_executesql @SQL
	SET @SQL = 'SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[LopHocPhan]' + @Where
	EXEC sp_executesql @SQL
END
GO

CREATE PROCEDURE dbo.LopHocPhan_Find
	@SearchUsingOR bit = NULL,
	@MaLopHp varchar(12) = NULL,
	@TenLopHp nvarchar(100) = NULL,
	@MaCanBo varchar(12) = NULL
AS
BEGIN
	SET NOCOUNT ON
	IF @SearchUsingOR = 1
	BEGIN
		SELECT [MaLopHP], [TenLopHP], [MaCanBo] FROM [dbo].[LopHocPhan]
		WHERE (@MaLopHp IS NOT NULL AND [MaLopHP] = @MaLopHp)
		OR (@TenLopHp IS NOT NULL AND [TenLopHP] = @TenLopHp)
		OR (@MaCanBo IS NOT NULL AND [MaCanBo] = @MaCanBo)
		ORDER BY [MaLopHP]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[LopHocPhan]
		WHERE (@MaLopHp IS NOT NULL AND [MaLopHP] = @MaLopHp)
		OR (@TenLopHp IS NOT NULL AND [TenLopHP] = @TenLopHp)
		OR (@MaCanBo IS NOT NULL AND [MaCanBo] = @MaCanBo)
	END
	ELSE
	BEGIN
		SELECT [MaLopHP], [TenLopHP], [MaCanBo] FROM [dbo].[LopHocPhan]
		WHERE (@MaLopHp IS NULL OR [MaLopHP] = @MaLopHp)
		AND (@TenLopHp IS NULL OR [TenLopHP] = @TenLopHp)
		AND (@MaCanBo IS NULL OR [MaCanBo] = @MaCanBo)
		ORDER BY [MaLopHP]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[LopHocPhan]
		WHERE (@MaLopHp IS NULL OR [MaLopHP] = @MaLopHp)
		AND (@TenLopHp IS NULL OR [TenLopHP] = @TenLopHp)
		AND (@MaCanBo IS NULL OR [MaCanBo] = @MaCanBo)
	END
END
GO

CREATE PROCEDURE dbo.LopHocPhan_GetByMaLopHp
	@MaLopHp varchar(12)
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaLopHP], [TenLopHP], [MaCanBo] FROM [dbo].[LopHocPhan] WHERE [MaLopHP] = @MaLopHp
END
GO

-- BangDiem

CREATE PROCEDURE dbo.BangDiem_Insert
	@Id int OUTPUT,
	@MaLopHp varchar(12),
	@MaSinhVien varchar(15),
	@Diem1 varchar(10),
	@Diem2 varchar(10),
	@Diem3 varchar(10),
	@Diem4 varchar(10),
	@Diem5 varchar(10),
	@DiemTkhp varchar(10),
	@DiemChu varchar(10),
	@NgayCapNhat datetime
AS
BEGIN
	INSERT INTO [dbo].[BangDiem] ([MaLopHP], [MaSinhVien], [Diem1], [Diem2], [Diem3], [Diem4], [Diem5], [DiemTKHP], [DiemChu], [NgayCapNhat])
	VALUES (@MaLopHp, @MaSinhVien, @Diem1, @Diem2, @Diem3, @Diem4, @Diem5, @DiemTkhp, @DiemChu, @NgayCapNhat)
	SELECT @Id = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE dbo.BangDiem_Update
	@Id int,
	@MaLopHp varchar(12),
	@MaSinhVien varchar(15),
	@Diem1 varchar(10),
	@Diem2 varchar(10),
	@Diem3 varchar(10),
	@Diem4 varchar(10),
	@Diem5 varchar(10),
	@DiemTkhp varchar(10),
	@DiemChu varchar(10),
	@NgayCapNhat datetime
AS
BEGIN
	UPDATE [dbo].[BangDiem] SET [MaLopHP] = @MaLopHp, [MaSinhVien] = @MaSinhVien, [Diem1] = @Diem1, [Diem2] = @Diem2, [Diem3] = @Diem3, [Diem4] = @Diem4, [Diem5] = @Diem5, [DiemTKHP] = @DiemTkhp, [DiemChu] = @DiemChu, [NgayCapNhat] = @NgayCapNhat
	WHERE [Id] = @Id
END
GO

CREATE PROCEDURE dbo.BangDiem_Delete
	@Id int
AS
BEGIN
	DELETE FROM [dbo].[BangDiem] WHERE [Id] = @Id
END
GO

CREATE PROCEDURE dbo.BangDiem_Get_List
AS
BEGIN
	SET NOCOUNT ON
	SELECT [Id], [MaLopHP], [MaSinhVien], [Diem1], [Diem2], [Diem3], [Diem4], [Diem5], [DiemTKHP], [DiemChu], [NgayCapNhat] FROM [dbo].[BangDiem] ORDER BY [Id]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[BangDiem]
END
GO

CREATE PROCEDURE dbo.BangDiem_GetPaged
	@WhereClause nvarchar(4000),
	@OrderBy nvarchar(4000),
	@PageIndex int,
	@PageSize int
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @Where nvarchar(4000)
	DECLARE @Order nvarchar(4000)
	DECLARE @SQL nvarchar(4000)
	SET @Where = ''
	IF LEN(ISNULL(@WhereClause, '')) > 0 SET @Where = ' WHERE ' + @WhereClause
	SET @Order = ' ORDER BY [Id]'
	IF LEN(ISNULL(@OrderBy, '')) > 0 SET @Order = ' ORDER BY ' + @OrderBy
	SET @SQL = 'SELECT [Id], [MaLopHP], [MaSinhVien], [Diem1], [Diem2], [Diem3], [Diem4], [Diem5], [DiemTKHP], [DiemChu], [NgayCapNhat] FROM [dbo].[BangDiem]' + @Where + @Order
	IF @PageSize > 0 SET @SQL = @SQL + ' OFFSET ' + CONVERT(nvarchar(20), @PageIndex * @PageSize) + ' ROWS FETCH NEXT ' + CONVERT(nvarchar(20), @PageSize) + ' ROWS ONLY'
	EXEC sp_executesql @SQL
	SET @SQL = 'SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[BangDiem]' + @Where
	EXEC sp_executesql @SQL
END
GO

CREATE PROCEDURE dbo.BangDiem_Find
	@SearchUsingOR bit = NULL,
	@Id int = NULL,
	@MaLopHp varchar(12) = NULL,
	@MaSinhVien varchar(15) = NULL,
	@Diem1 varchar(10) = NULL,
	@Diem2 varchar(10) = NULL,
	@Diem3 varchar(10) = NULL,
	@Diem4 varchar(10) = NULL,
	@Diem5 varchar(10) = NULL,
	@DiemTkhp varchar(10) = NULL,
	@DiemChu varchar(10) = NULL,
	@NgayCapNhat datetime = NULL
AS
BEGIN
	SET NOCOUNT ON
	IF @SearchUsingOR = 1
	BEGIN
		SELECT [Id], [MaLopHP], [MaSinhVien], [Diem1], [Diem2], [Diem3], [Diem4], [Diem5], [DiemTKHP], [DiemChu], [NgayCapNhat] FROM [dbo].[BangDiem]
		WHERE (@Id IS NOT NULL AND [Id] = @Id)
		OR (@MaLopHp IS NOT NULL AND [MaLopHP] = @MaLopHp)
		OR (@MaSinhVien IS NOT NULL AND [MaSinhVien] = @MaSinhVien)
		OR (@Diem1 IS NOT NULL AND [Diem1] = @Diem1)
		OR (@Diem2 IS NOT NULL AND [Diem2] = @Diem2)
		OR (@Diem3 IS NOT NULL AND [Diem3] = @Diem3)
		OR (@Diem4 IS NOT NULL AND [Diem4] = @Diem4)
		OR (@Diem5 IS NOT NULL AND [Diem5] = @Diem5)
		OR (@DiemTkhp IS NOT NULL AND [DiemTKHP] = @DiemTkhp)
		OR (@DiemChu IS NOT NULL AND [DiemChu] = @DiemChu)
		OR (@NgayCapNhat IS NOT NULL AND [NgayCapNhat] = @NgayCapNhat)
		ORDER BY [Id]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[BangDiem]
		WHERE (@Id IS NOT NULL AND [Id] = @Id)
		OR (@MaLopHp IS NOT NULL AND [MaLopHP] = @MaLopHp)
		OR (@MaSinhVien IS NOT NULL AND [MaSinhVien] = @MaSinhVien)
		OR (@Diem1 IS NOT NULL AND [Diem1] = @Diem1)
		OR (@Diem2 IS NOT NULL AND [Diem2] = @Diem2)
		OR (@Diem3 IS NOT NULL AND [Diem3] = @Diem3)
		OR (@Diem4 IS NOT NULL AND [Diem4] = @Diem4)
		OR (@Diem5 IS NOT NULL AND [Diem5] = @Diem5)
		OR (@DiemTkhp IS NOT NULL AND [DiemTKHP] = @DiemTkhp)
		OR (@DiemChu IS NOT NULL AND [DiemChu] = @DiemChu)
		OR (@NgayCapNhat IS NOT NULL AND [NgayCapNhat] = @NgayCapNhat)
	END
	ELSE
	BEGIN
		SELECT [Id], [MaLopHP], [MaSinhVien], [Diem1], [Diem2], [Diem3], [Diem4], [Diem5], [DiemTKHP], [DiemChu], [NgayCapNhat] FROM [dbo].[BangDiem]
		WHERE (@Id IS NULL OR [Id] = @Id)
		AND (@MaLopHp IS NULL OR [MaLopHP] = @MaLopHp)
		AND (@MaSinhVien IS NULL OR [MaSinhVien] = @MaSinhVien)
		AND (@Diem1 IS NULL OR [Diem1] = @Diem1)
		AND (@Diem2 IS NULL OR [Diem2] = @Diem2)
		AND (@Diem3 IS NULL OR [Diem3] = @Diem3)
		AND (@Diem4 IS NULL OR [Diem4] = @Diem4)
		AND (@Diem5 IS NULL OR [Diem5] = @Diem5)
		AND (@DiemTkhp IS NULL OR [DiemTKHP] = @DiemTkhp)
		AND (@DiemChu IS NULL OR [DiemChu] = @DiemChu)
		AND (@NgayCapNhat IS NULL OR [NgayCapNhat] = @NgayCapNhat)
		ORDER BY [Id]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[BangDiem]
		WHERE (@Id IS NULL OR [Id] = @Id)
		AND (@MaLopHp IS NULL OR [MaLopHP] = @MaLopHp)
		AND (@MaSinhVien IS NULL OR [MaSinhVien] = @MaSinhVien)
		AND (@Diem1 IS NULL OR [Diem1] = @Diem1)
		AND (@Diem2 IS NULL OR [Diem2] = @Diem2)
		AND (@Diem3 IS NULL OR [Diem3] = @Diem3)
		AND (@Diem4 IS NULL OR [Diem4] = @Diem4)
		AND (@Diem5 IS NULL OR [Diem5] = @Diem5)
		AND (@DiemTkhp IS NULL OR [DiemTKHP] = @DiemTkhp)
		AND (@DiemChu IS NULL OR [DiemChu] = @DiemChu)
		AND (@NgayCapNhat IS NULL OR [NgayCapNhat] = @NgayCapNhat)
	END
END
GO

CREATE PROCEDURE dbo.BangDiem_GetByMaLopHp
	@MaLopHp varchar(12)
AS
BEGIN
	SET NOCOUNT ON
	SELECT [Id], [MaLopHP], [MaSinhVien], [Diem1], [Diem2], [Diem3], [Diem4], [Diem5], [DiemTKHP], [DiemChu], [NgayCapNhat] FROM [dbo].[BangDiem] WHERE [MaLopHP] = @MaLopHp ORDER BY [Id]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[BangDiem] WHERE [MaLopHP] = @MaLopHp
END
GO

CREATE PROCEDURE dbo.BangDiem_GetByMaSinhVien
	@MaSinhVien varchar(15)
AS
BEGIN
	SET NOCOUNT ON
	SELECT [Id], [MaLopHP], [MaSinhVien], [Diem1], [Diem2], [Diem3], [Diem4], [Diem5], [DiemTKHP], [DiemChu], [NgayCapNhat] FROM [dbo].[BangDiem] WHERE [MaSinhVien] = @MaSinhVien ORDER BY [Id]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[BangDiem] WHERE [MaSinhVien] = @MaSinhVien
END
GO

CREATE PROCEDURE dbo.BangDiem_GetById
	@Id int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [Id], [MaLopHP], [MaSinhVien], [Diem1], [Diem2], [Diem3], [Diem4], [Diem5], [DiemTKHP], [DiemChu], [NgayCapNhat] FROM [dbo].[BangDiem] WHERE [Id] = @Id
END
GO

-- ThoiKhoaBieu

CREATE PROCEDURE dbo.ThoiKhoaBieu_Insert
	@MaTkb int OUTPUT,
	@MaLopHp varchar(12),
	@ThoiGianBatDau datetime,
	@TuTiet int,
	@DenTiet int,
	@MaPhong int
AS
BEGIN
	INSERT INTO [dbo].[ThoiKhoaBieu] ([MaLopHP], [ThoiGianBatDau], [TuTiet], [DenTiet], [MaPhong])
	VALUES (@MaLopHp, @ThoiGianBatDau, @TuTiet, @DenTiet, @MaPhong)
	SELECT @MaTkb = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE dbo.ThoiKhoaBieu_Update
	@MaTkb int,
	@MaLopHp varchar(12),
	@ThoiGianBatDau datetime,
	@TuTiet int,
	@DenTiet int,
	@MaPhong int
AS
BEGIN
	UPDATE [dbo].[ThoiKhoaBieu] SET [MaLopHP] = @MaLopHp, [ThoiGianBatDau] = @ThoiGianBatDau, [TuTiet] = @TuTiet, [DenTiet] = @DenTiet, [MaPhong] = @MaPhong
	WHERE [MaTKB] = @MaTkb
END
GO

CREATE PROCEDURE dbo.ThoiKhoaBieu_Delete
	@MaTkb int
AS
BEGIN
	DELETE FROM [dbo].[ThoiKhoaBieu] WHERE [MaTKB] = @MaTkb
END
GO

CREATE PROCEDURE dbo.ThoiKhoaBieu_Get_List
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaTKB], [MaLopHP], [ThoiGianBatDau], [TuTiet], [DenTiet], [MaPhong] FROM [dbo].[ThoiKhoaBieu] ORDER BY [MaTKB]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[ThoiKhoaBieu]
END
GO

CREATE PROCEDURE dbo.ThoiKhoaBieu_GetPaged
	@WhereClause nvarchar(4000),
	@OrderBy nvarchar(4000),
	@PageIndex int,
	@PageSize int
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @Where nvarchar(4000)
	DECLARE @Order nvarchar(4000)
	DECLARE @SQL nvarchar(4000)
	SET @Where = ''
	IF LEN(ISNULL(@WhereClause, '')) > 0 SET @Where = ' WHERE ' + @WhereClause
	SET @Order = ' ORDER BY [MaTKB]'
	IF LEN(ISNULL(@OrderBy, '')) > 0 SET @Order = ' ORDER BY ' + @OrderBy
	SET @SQL = 'SELECT [MaTKB], [MaLopHP], [ThoiGianBatDau], [TuTiet], [DenTiet], [MaPhong] FROM [dbo].[ThoiKhoaBieu]' + @Where + @Order
	IF @PageSize > 0 SET @SQL = @SQL + ' OFFSET ' + CONVERT(nvarchar(20), @PageIndex * @PageSize) + ' ROWS FETCH NEXT ' + CONVERT(nvarchar(20), @PageSize) + ' ROWS ONLY'
	EXEC sp_executesql @SQL
	SET @SQL = 'SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[ThoiKhoaBieu]' + @Where
	EXEC sp_executesql @SQL
END
GO

CREATE PROCEDURE dbo.ThoiKhoaBieu_Find
	@SearchUsingOR bit = NULL,
	@MaTkb int = NULL,
	@MaLopHp varchar(12) = NULL,
	@ThoiGianBatDau datetime = NULL,
	@TuTiet int = NULL,
	@DenTiet int = NULL,
	@MaPhong int = NULL
AS
BEGIN
	SET NOCOUNT ON
	IF @SearchUsingOR = 1
	BEGIN
		SELECT [MaTKB], [MaLopHP], [ThoiGianBatDau], [TuTiet], [DenTiet], [MaPhong] FROM [dbo].[ThoiKhoaBieu]
		WHERE (@MaTkb IS NOT NULL AND [MaTKB] = @MaTkb)
		OR (@MaLopHp IS NOT NULL AND [MaLopHP] = @MaLopHp)
		OR (@ThoiGianBatDau IS NOT NULL AND [ThoiGianBatDau] = @ThoiGianBatDau)
		OR (@TuTiet IS NOT NULL AND [TuTiet] = @TuTiet)
		OR (@DenTiet IS NOT NULL AND [DenTiet] = @DenTiet)
		OR (@MaPhong IS NOT NULL AND [MaPhong] = @MaPhong)
		ORDER BY [MaTKB]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[ThoiKhoaBieu]
		WHERE (@MaTkb IS NOT NULL AND [MaTKB] = @MaTkb)
		OR (@MaLopHp IS NOT NULL AND [MaLopHP] = @MaLopHp)
		OR (@ThoiGianBatDau IS NOT NULL AND [ThoiGianBatDau] = @ThoiGianBatDau)
		OR (@TuTiet IS NOT NULL AND [TuTiet] = @TuTiet)
		OR (@DenTiet IS NOT NULL AND [DenTiet] = @DenTiet)
		OR (@MaPhong IS NOT NULL AND [MaPhong] = @MaPhong)
	END
	ELSE
	BEGIN
		SELECT [MaTKB], [MaLopHP], [ThoiGianBatDau], [TuTiet], [DenTiet], [MaPhong] FROM [dbo].[ThoiKhoaBieu]
		WHERE (@MaTkb IS NULL OR [MaTKB] = @MaTkb)
		AND (@MaLopHp IS NULL OR [MaLopHP] = @MaLopHp)
		AND (@ThoiGianBatDau IS NULL OR [ThoiGianBatDau] = @ThoiGianBatDau)
		AND (@TuTiet IS NULL OR [TuTiet] = @TuTiet)
		AND (@DenTiet IS NULL OR [DenTiet] = @DenTiet)
		AND (@MaPhong IS NULL OR [MaPhong] = @MaPhong)
		ORDER BY [MaTKB]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[ThoiKhoaBieu]
		WHERE (@MaTkb IS NULL OR [MaTKB] = @MaTkb)
		AND (@MaLopHp IS NULL OR [MaLopHP] = @MaLopHp)
		AND (@ThoiGianBatDau IS NULL OR [ThoiGianBatDau] = @ThoiGianBatDau)
		AND (@TuTiet IS NULL OR [TuTiet] = @TuTiet)
		AND (@DenTiet IS NULL OR [DenTiet] = @DenTiet)
		AND (@MaPhong IS NULL OR [MaPhong] = @MaPhong)
	END
END
GO

CREATE PROCEDURE dbo.ThoiKhoaBieu_GetByMaLopHp
	@MaLopHp varchar(12)
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaTKB], [MaLopHP], [ThoiGianBatDau], [TuTiet], [DenTiet], [MaPhong] FROM [dbo].[ThoiKhoaBieu] WHERE [MaLopHP] = @MaLopHp ORDER BY [MaTKB]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[ThoiKhoaBieu] WHERE [MaLopHP] = @MaLopHp
END
GO

CREATE PROCEDURE dbo.ThoiKhoaBieu_GetByMaPhong
	@MaPhong int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaTKB], [MaLopHP], [ThoiGianBatDau], [TuTiet], [DenTiet], [MaPhong] FROM [dbo].[ThoiKhoaBieu] WHERE [MaPhong] = @MaPhong ORDER BY [MaTKB]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[ThoiKhoaBieu] WHERE [MaPhong] = @MaPhong
END
GO

CREATE PROCEDURE dbo.ThoiKhoaBieu_GetByMaTkb
	@MaTkb int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [MaTKB], [MaLopHP], [ThoiGianBatDau], [TuTiet], [DenTiet], [MaPhong] FROM [dbo].[ThoiKhoaBieu] WHERE [MaTKB] = @MaTkb
END
GO

-- NguoiDung

CREATE PROCEDURE dbo.NguoiDung_Insert
	@Id int OUTPUT,
	@HoTen nvarchar(100),
	@TenTruyCap varchar(50),
	@MatKhau varchar(100),
	@MaTruyCap varchar(100),
	@NgayCapNhat datetime
AS
BEGIN
	INSERT INTO [dbo].[NguoiDung] ([HoTen], [TenTruyCap], [MatKhau], [MaTruyCap], [NgayCapNhat])
	VALUES (@HoTen, @TenTruyCap, @MatKhau, @MaTruyCap, @NgayCapNhat)
	SELECT @Id = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE dbo.NguoiDung_Update
	@Id int,
	@HoTen nvarchar(100),
	@TenTruyCap varchar(50),
	@MatKhau varchar(100),
	@MaTruyCap varchar(100),
	@NgayCapNhat datetime
AS
BEGIN
	UPDATE [dbo].[NguoiDung] SET [HoTen] = @HoTen, [TenTruyCap] = @TenTruyCap, [MatKhau] = @MatKhau, [MaTruyCap] = @MaTruyCap, [NgayCapNhat] = @NgayCapNhat
	WHERE [Id] = @Id
END
GO

CREATE PROCEDURE dbo.NguoiDung_Delete
	@Id int
AS
BEGIN
	DELETE FROM [dbo].[NguoiDung] WHERE [Id] = @Id
END
GO

CREATE PROCEDURE dbo.NguoiDung_Get_List
AS
BEGIN
	SET NOCOUNT ON
	SELECT [Id], [HoTen], [TenTruyCap], [MatKhau], [MaTruyCap], [NgayCapNhat] FROM [dbo].[NguoiDung] ORDER BY [Id]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[NguoiDung]
END
GO

CREATE PROCEDURE dbo.NguoiDung_GetPaged
	@WhereClause nvarchar(4000),
	@OrderBy nvarchar(4000),
	@PageIndex int,
	@PageSize int
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @Where nvarchar(4000)
	DECLARE @Order nvarchar(4000)
	DECLARE @SQL nvarchar(4000)
	SET @Where = ''
	IF LEN(ISNULL(@WhereClause, '')) > 0 SET @Where = ' WHERE ' + @WhereClause
	SET @Order = ' ORDER BY [Id]'
	IF LEN(ISNULL(@OrderBy, '')) > 0 SET @Order = ' ORDER BY ' + @OrderBy
	SET @SQL = 'SELECT [Id], [HoTen], [TenTruyCap], [MatKhau], [MaTruyCap], [NgayCapNhat] FROM [dbo].[NguoiDung]' + @Where + @Order
	IF @PageSize > 0 SET @SQL = @SQL + ' OFFSET ' + CONVERT(nvarchar(20), @PageIndex * @PageSize) + ' ROWS FETCH NEXT ' + CONVERT(nvarchar(20), @PageSize) + ' ROWS ONLY'
	EXEC sp_executesql @SQL
	SET @SQL = 'SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[NguoiDung]' + @Where
	EXEC sp_executesql @SQL
END
GO

CREATE PROCEDURE dbo.NguoiDung_Find
	@SearchUsingOR bit = NULL,
	@Id int = NULL,
	@HoTen nvarchar(100) = NULL,
	@TenTruyCap varchar(50) = NULL,
	@MatKhau varchar(100) = NULL,
	@MaTruyCap varchar(100) = NULL,
	@NgayCapNhat datetime = NULL
AS
BEGIN
	SET NOCOUNT ON
	IF @SearchUsingOR = 1
	BEGIN
		SELECT [Id], [HoTen], [TenTruyCap], [MatKhau], [MaTruyCap], [NgayCapNhat] FROM [dbo].[NguoiDung]
		WHERE (@Id IS NOT NULL AND [Id] = @Id)
		OR (@HoTen IS NOT NULL AND [HoTen] = @HoTen)
		OR (@TenTruyCap IS NOT NULL AND [TenTruyCap] = @TenTruyCap)
		OR (@MatKhau IS NOT NULL AND [MatKhau] = @MatKhau)
		OR (@MaTruyCap IS NOT NULL AND [MaTruyCap] = @MaTruyCap)
		OR (@NgayCapNhat IS NOT NULL AND [NgayCapNhat] = @NgayCapNhat)
		ORDER BY [Id]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[NguoiDung]
		WHERE (@Id IS NOT NULL AND [Id] = @Id)
		OR (@HoTen IS NOT NULL AND [HoTen] = @HoTen)
		OR (@TenTruyCap IS NOT NULL AND [TenTruyCap] = @TenTruyCap)
		OR (@MatKhau IS NOT NULL AND [MatKhau] = @MatKhau)
		OR (@MaTruyCap IS NOT NULL AND [MaTruyCap] = @MaTruyCap)
		OR (@NgayCapNhat IS NOT NULL AND [NgayCapNhat] = @NgayCapNhat)
	END
	ELSE
	BEGIN
		SELECT [Id], [HoTen], [TenTruyCap], [MatKhau], [MaTruyCap], [NgayCapNhat] FROM [dbo].[NguoiDung]
		WHERE (@Id IS NULL OR [Id] = @Id)
		AND (@HoTen IS NULL OR [HoTen] = @HoTen)
		AND (@TenTruyCap IS NULL OR [TenTruyCap] = @TenTruyCap)
		AND (@MatKhau IS NULL OR [MatKhau] = @MatKhau)
		AND (@MaTruyCap IS NULL OR [MaTruyCap] = @MaTruyCap)
		AND (@NgayCapNhat IS NULL OR [NgayCapNhat] = @NgayCapNhat)
		ORDER BY [Id]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[NguoiDung]
		WHERE (@Id IS NULL OR [Id] = @Id)
		AND (@HoTen IS NULL OR [HoTen] = @HoTen)
		AND (@TenTruyCap IS NULL OR [TenTruyCap] = @TenTruyCap)
		AND (@MatKhau IS NULL OR [MatKhau] = @MatKhau)
		AND (@MaTruyCap IS NULL OR [MaTruyCap] = @MaTruyCap)
		AND (@NgayCapNhat IS NULL OR [NgayCapNhat] = @NgayCapNhat)
	END
END
GO

CREATE PROCEDURE dbo.NguoiDung_GetById
	@Id int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [Id], [HoTen], [TenTruyCap], [MatKhau], [MaTruyCap], [NgayCapNhat] FROM [dbo].[NguoiDung] WHERE [Id] = @Id
END
GO

CREATE PROCEDURE dbo.NguoiDung_GetByTenTruyCap
	@TenTruyCap varchar(50)
AS
BEGIN
	SET NOCOUNT ON
	SELECT [Id], [HoTen], [TenTruyCap], [MatKhau], [MaTruyCap], [NgayCapNhat] FROM [dbo].[NguoiDung] WHERE [TenTruyCap] = @TenTruyCap
END
GO

-- CauHinhMail

CREATE PROCEDURE dbo.CauHinhMail_Insert
	@Id int OUTPUT,
	@TenMail nvarchar(100),
	@MatKhau nvarchar(100),
	@TrangThai bit
AS
BEGIN
	INSERT INTO [dbo].[CauHinhMail] ([TenMail], [MatKhau], [TrangThai])
	VALUES (@TenMail, @MatKhau, @TrangThai)
	SELECT @Id = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE dbo.CauHinhMail_Update
	@Id int,
	@TenMail nvarchar(100),
	@MatKhau nvarchar(100),
	@TrangThai bit
AS
BEGIN
	UPDATE [dbo].[CauHinhMail] SET [TenMail] = @TenMail, [MatKhau] = @MatKhau, [TrangThai] = @TrangThai
	WHERE [Id] = @Id
END
GO

CREATE PROCEDURE dbo.CauHinhMail_Delete
	@Id int
AS
BEGIN
	DELETE FROM [dbo].[CauHinhMail] WHERE [Id] = @Id
END
GO

CREATE PROCEDURE dbo.CauHinhMail_Get_List
AS
BEGIN
	SET NOCOUNT ON
	SELECT [Id], [TenMail], [MatKhau], [TrangThai] FROM [dbo].[CauHinhMail] ORDER BY [Id]
	SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[CauHinhMail]
END
GO

CREATE PROCEDURE dbo.CauHinhMail_GetPaged
	@WhereClause nvarchar(4000),
	@OrderBy nvarchar(4000),
	@PageIndex int,
	@PageSize int
AS
BEGIN
	SET NOCOUNT ON
	DECLARE @Where nvarchar(4000)
	DECLARE @Order nvarchar(4000)
	DECLARE @SQL nvarchar(4000)
	SET @Where = ''
	IF LEN(ISNULL(@WhereClause, '')) > 0 SET @Where = ' WHERE ' + @WhereClause
	SET @Order = ' ORDER BY [Id]'
	IF LEN(ISNULL(@OrderBy, '')) > 0 SET @Order = ' ORDER BY ' + @OrderBy
	SET @SQL = 'SELECT [Id], [TenMail], [MatKhau], [TrangThai] FROM [dbo].[CauHinhMail]' + @Where + @Order
	IF @PageSize > 0 SET @SQL = @SQL + ' OFFSET ' + CONVERT(nvarchar(20), @PageIndex * @PageSize) + ' ROWS FETCH NEXT ' + CONVERT(nvarchar(20), @PageSize) + ' ROWS ONLY'
	EXEC sp_executesql @SQL
	SET @SQL = 'SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[CauHinhMail]' + @Where
	EXEC sp_executesql @SQL
END
GO

CREATE PROCEDURE dbo.CauHinhMail_Find
	@SearchUsingOR bit = NULL,
	@Id int = NULL,
	@TenMail nvarchar(100) = NULL,
	@MatKhau nvarchar(100) = NULL,
	@TrangThai bit = NULL
AS
BEGIN
	SET NOCOUNT ON
	IF @SearchUsingOR = 1
	BEGIN
		SELECT [Id], [TenMail], [MatKhau], [TrangThai] FROM [dbo].[CauHinhMail]
		WHERE (@Id IS NOT NULL AND [Id] = @Id)
		OR (@TenMail IS NOT NULL AND [TenMail] = @TenMail)
		OR (@MatKhau IS NOT NULL AND [MatKhau] = @MatKhau)
		OR (@TrangThai IS NOT NULL AND [TrangThai] = @TrangThai)
		ORDER BY [Id]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[CauHinhMail]
		WHERE (@Id IS NOT NULL AND [Id] = @Id)
		OR (@TenMail IS NOT NULL AND [TenMail] = @TenMail)
		OR (@MatKhau IS NOT NULL AND [MatKhau] = @MatKhau)
		OR (@TrangThai IS NOT NULL AND [TrangThai] = @TrangThai)
	END
	ELSE
	BEGIN
		SELECT [Id], [TenMail], [MatKhau], [TrangThai] FROM [dbo].[CauHinhMail]
		WHERE (@Id IS NULL OR [Id] = @Id)
		AND (@TenMail IS NULL OR [TenMail] = @TenMail)
		AND (@MatKhau IS NULL OR [MatKhau] = @MatKhau)
		AND (@TrangThai IS NULL OR [TrangThai] = @TrangThai)
		ORDER BY [Id]
		SELECT COUNT(*) AS [TotalRowCount] FROM [dbo].[CauHinhMail]
		WHERE (@Id IS NULL OR [Id] = @Id)
		AND (@TenMail IS NULL OR [TenMail] = @TenMail)
		AND (@MatKhau IS NULL OR [MatKhau] = @MatKhau)
		AND (@TrangThai IS NULL OR [TrangThai] = @TrangThai)
	END
END
GO

CREATE PROCEDURE dbo.CauHinhMail_GetById
	@Id int
AS
BEGIN
	SET NOCOUNT ON
	SELECT [Id], [TenMail], [MatKhau], [TrangThai] FROM [dbo].[CauHinhMail] WHERE [Id] = @Id
END
GO

CREATE PROCEDURE dbo.CauHinhMail_GetByTenMail
	@TenMail nvarchar(100)
AS
BEGIN
	SET NOCOUNT ON
	SELECT [Id], [TenMail], [MatKhau], [TrangThai] FROM [dbo].[CauHinhMail] WHERE [TenMail] = @TenMail
END
GO

-- Per-room statistics (DataBindSQL.TableThongKe): devices, broken devices (TrangThai = 0),
-- software installed and repair reports of each room.
CREATE PROCEDURE dbo.spThongKe_Edit
AS
BEGIN
	SET NOCOUNT ON
	SELECT p.[MaPhong], p.[TenPhong],
		(SELECT COUNT(*) FROM [dbo].[ThietBi] t WHERE t.[MaPhong] = p.[MaPhong]) AS [SoThietBi],
		(SELECT COUNT(*) FROM [dbo].[ThietBi] t WHERE t.[MaPhong] = p.[MaPhong] AND t.[TrangThai] = 0) AS [SoThietBiHong],
		(SELECT COUNT(*) FROM [dbo].[PhongHocPhanMem] m WHERE m.[MaPhong] = p.[MaPhong]) AS [SoPhanMem],
		(SELECT COUNT(*) FROM [dbo].[HoatDongSuaChua] h WHERE h.[MaThietBi] IN (SELECT t.[MaThietBi] FROM [dbo].[ThietBi] t WHERE t.[MaPhong] = p.[MaPhong])) AS [SoBaoCaoSuaChua]
	FROM [dbo].[PhongHoc] p
	ORDER BY p.[MaPhong]
END
GO

-- Seed: the first administrator (user name admin, password admin123; see the top of this file).
INSERT INTO [dbo].[NguoiDung] ([HoTen], [TenTruyCap], [MatKhau], [MaTruyCap], [NgayCapNhat])
VALUES (N'Quản trị hệ thống', 'admin', '0192023a7bbd73250516f069df18b500', '172eee54aa664e9dd0536b063796e54e', GETDATE())
GO
