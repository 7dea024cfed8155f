/*
 * Prints each department and position, then joins employees to both by code inside one shared
 * ErpContext and prints one line per match.
 */
using System;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using HrLibraryV1.Erp;
using HrLibraryV1.Layer;

namespace HrLibraryV1.Example
{
    class Program
    {
        static void Main()
        {
            // The SQLite factory is registered under this invariant name before any layer is
            // created.
            DbProviderFactories.RegisterFactory("System.Data.SQLite", SQLiteFactory.Instance);
            foreach (var d in new DeptLayer().Get())
            {
                Console.WriteLine(d.KodeDP + " " + d.Nama);
            }
            foreach (var j in new JabatanLayer().Get())
            {
                Console.WriteLine(j.KodeJB + " " + j.Nama);
            }
            using (var ctx = new ErpContext())
            {
                // This is an inner join, so an employee whose department or position code has no
                // match prints nothing.
                var rows = from e in new EmployeeLayer(ctx).Get()
                           join d in new DeptLayer(ctx).Get() on e.KodeDP equals d.KodeDP
                           join j in new JabatanLayer(ctx).Get() on e.KodeJB equals j.KodeJB
                           select new { e.NIK, e.Nama, e.TglLahir, Dept = d.Nama, Jabatan = j.Nama };
                foreach (var r in rows)
                {
                    // A null birth date prints as an empty field.
                    Console.WriteLine($"{r.NIK} {r.Nama} {r.TglLahir:yyyy-MM-dd} {r.Dept} {r.Jabatan}");
                }
            }
        }
    }
}
