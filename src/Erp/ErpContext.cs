/*
 * Entity Framework context exposing department, employee and MasterJabatan rows; each layer class
 * reads one set through it, and the constructor settings apply to every query.
 */
using System.Data.Entity;
using HrLibraryV1.Model.Erp;

namespace HrLibraryV1.Erp
{
    public class ErpContext : DbContext
    {
        public ErpContext()
            : base("ErpContext")
        {
            // Entities load as plain instances rather than generated subclasses.
            this.Configuration.ProxyCreationEnabled = false;
            // In seconds.
            this.Database.CommandTimeout = 300;
        }

        public virtual DbSet<MasterEmp> MasterEmps { get; set; }
        public virtual DbSet<MasterDept> MasterDepts { get; set; }
        public virtual DbSet<MasterJabatan> MasterJabatans { get; set; }
    }
}
