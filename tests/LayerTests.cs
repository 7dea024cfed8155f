/*
 * Tests the three layers against a fresh SQLite file, erp.db, which the constructor rebuilds for
 * each test because xUnit creates a new instance per test. The schema comes from ErpContext.sql.
 * The seed is two departments, two positions and two employees, one of them with a null birth
 * date. Each test reads through the layers and compares the results with these rows.
 */
using System;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using HrLibraryV1.Erp;
using HrLibraryV1.Layer;
using Xunit;

namespace HrLibraryV1.Tests
{
    public class LayerTests
    {
        public LayerTests()
        {
            DbProviderFactories.RegisterFactory("System.Data.SQLite", SQLiteFactory.Instance);
            // Deleting the file first stops rows from an earlier test from surviving, and
            // File.Delete does not throw when the file is absent.
            File.Delete("erp.db");
            using (var con = new SQLiteConnection("Data Source=erp.db"))
            {
                con.Open();
                Exec(con, File.ReadAllText("ErpContext.sql"));
                Exec(con, "INSERT INTO tdepartement VALUES (?, ?), (?, ?)", "D1", "Finance", "D2", "IT");
                Exec(con, "INSERT INTO tjabatan VALUES (?, ?), (?, ?)", "J1", "Staff", "J2", "Manager");
                // Values bind to the ? marks in order, six per employee row, and E2 gets the null
                // birth date that the employee test checks.
                Exec(con, "INSERT INTO tkaryawan VALUES (?, ?, ?, ?, ?, ?), (?, ?, ?, ?, ?, ?)",
                    "E1", "Ani", new DateTime(1990, 5, 1), "J1", "D1", "T", "E2", "Budi", null, "J2", "D2", "K");
            }
        }

        static void Exec(SQLiteConnection con, string sql, params object[] values)
        {
            using (var cmd = new SQLiteCommand(sql, con))
            {
                // Each value becomes an unnamed parameter and is matched to the ? marks by
                // position.
                cmd.Parameters.AddRange(values.Select(v => new SQLiteParameter { Value = v }).ToArray());
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void DeptLayerListsDepartments()
        {
            // Assert.Equal compares sequences in order, so sorting by code first makes the check
            // independent of row order.
            Assert.Equal(new[] { "D1 Finance", "D2 IT" }, new DeptLayer().Get().OrderBy(d => d.KodeDP).ToList().Select(d => d.KodeDP + " " + d.Nama));
        }

        [Fact]
        public void JabatanLayerListsPositions()
        {
            Assert.Equal(new[] { "J1 Staff", "J2 Manager" }, new JabatanLayer().Get().OrderBy(j => j.KodeJB).ToList().Select(j => j.KodeJB + " " + j.Nama));
        }

        [Fact]
        public void EmployeeLayerReadsViewAndFilters()
        {
            var all = new EmployeeLayer().Get().OrderBy(e => e.NIK).ToList();
            Assert.Equal(new[] { "E1", "E2" }, all.Select(e => e.NIK));
            Assert.Equal(new DateTime(1990, 5, 1), all[0].TglLahir);
            var it = Assert.Single(new EmployeeLayer().Get().Where(e => e.KodeDP == "D2").ToList());
            Assert.Equal("Budi", it.Nama);
            Assert.Null(it.TglLahir);
        }

        [Fact]
        public void SharedContextJoinsWithoutTracking()
        {
            using (var ctx = new ErpContext())
            {
                var rows = (from e in new EmployeeLayer(ctx).Get()
                            join d in new DeptLayer(ctx).Get() on e.KodeDP equals d.KodeDP
                            join j in new JabatanLayer(ctx).Get() on e.KodeJB equals j.KodeJB
                            orderby e.NIK
                            select new { e, d, j }).ToList();
                Assert.Equal(new[] { "Ani Finance Staff", "Budi IT Manager" }, rows.Select(r => r.e.Nama + " " + r.d.Nama + " " + r.j.Nama));
                // An empty change tracker shows that the joined entities were read without the
                // context tracking them.
                Assert.Empty(ctx.ChangeTracker.Entries());
            }
        }
    }
}
