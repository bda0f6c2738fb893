/*
 * Runs CauHinhMailService against a live database: a full cycle from insert to delete, refusal of
 * an invalid entity, rollback of a failed batch, and joining a transaction the caller opened on
 * ConnectionScope.
 */
using System;
using QLTB.Data;
using QLTB.Entities;
using QLTB.Services;
using Xunit;

namespace QLTB.Tests.Services
{
	/// <summary>
	/// The service layer (004) against the SQL Server stand-in: CauHinhMailService in its own
	/// transaction and in the caller's.
	/// </summary>
	public class CauHinhMailServiceTests
	{
		private readonly CauHinhMailService service = new CauHinhMailService();

		private static CauHinhMail NewMail(string tenMail)
		{
			// Built by the service's factory with a fixed password and TrangThai true; a null name
			// fails validation.
			return CauHinhMailService.CreateCauHinhMail(tenMail, "matkhau", true);
		}

		private static string Unique()
		{
			// Eight hex digits of a new GUID keep each test's name apart, since the tests look
			// rows up by TenMail.
			return "mail" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@qltb.vn";
		}

		[Fact]
		public void InsertGetUpdateFindPageDelete()
		{
			CauHinhMail mail = NewMail(Unique());
			Assert.True(service.Insert(mail));
			CauHinhMail got = service.Get(mail.EntityId);
			Assert.Equal(mail.TenMail, got.TenMail);

			got.MatKhau = "moi";
			Assert.True(service.Update(got));
			Assert.Equal("moi", service.GetByTenMail(mail.TenMail).MatKhau);

			TList<CauHinhMail> found = service.Find("TenMail = '" + mail.TenMail + "'");
			Assert.Equal(mail.Id, Assert.Single(found).Id);
			int total;
			// The where clause is raw SQL with the name quoted; total is 1 because the name is
			// unique.
			TList<CauHinhMail> page = service.GetPaged("TenMail = '" + mail.TenMail + "'", "Id", 0, 10, out total);
			Assert.Equal(1, total);
			Assert.Equal(mail.Id, Assert.Single(page).Id);

			Assert.True(service.Delete(got));
			Assert.Null(service.GetById(mail.Id));
		}

		[Fact]
		public void AnInvalidEntityIsNotWritten()
		{
			CauHinhMail mail = NewMail(null);
			EntityNotValidException e = Assert.Throws<EntityNotValidException>(() => service.Insert(mail));
			Assert.Contains("Ten Mail", e.Message);
			// Validation throws before anything is written, and no transaction is left open on the
			// current scope.
			Assert.False(ConnectionScope.Current.HasTransaction);
		}

		[Fact]
		public void AFailureInTheServicesOwnTransactionRollsItBack()
		{
			string tenMail = Unique();
			// the second row breaks TenMail's unique constraint after the first is written
			TList<CauHinhMail> mails = new TList<CauHinhMail> { NewMail(tenMail), NewMail(tenMail) };
			Assert.ThrowsAny<Exception>(() => service.DeepSave(mails));
			Assert.False(ConnectionScope.Current.HasTransaction);
			// The failure of the second row rolls back the first as well, so the name is not
			// found.
			Assert.Null(service.GetByTenMail(tenMail));
		}

		[Fact]
		public void ACallInTheCallersTransactionJoinsIt()
		{
			string tenMail = Unique();
			TransactionManager transaction = ConnectionScope.ValidateOrCreateTransaction();
			try
			{
				Assert.True(service.Insert(NewMail(tenMail)));
				// The service joined the caller's transaction instead of committing it, so the
				// transaction stays open and the row is visible inside it until the rollback in
				// finally.
				Assert.True(transaction.IsOpen);
				Assert.NotNull(service.GetByTenMail(tenMail));
			}
			finally
			{
				transaction.Rollback();
			}
			Assert.Null(service.GetByTenMail(tenMail));
		}
	}
}
