/*
 * Entity classes mapped by attribute to two tables and one view; employees hold KodeDP and KodeJB
 * strings matching the department and MasterJabatan keys.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace HrLibraryV1.Model.Erp
{
    [Table("tdepartement")]
    public class MasterDept
    {
        [Key]
        public string KodeDP { get; set; }
        public string Nama { get; set; }        
    }

    /// <summary>
    /// Mapped to a view, so the Key attribute on NIK tells Entity Framework which column identifies
    /// each row.
    /// </summary>
    [Table("Vw_Karyawan")]
    public class MasterEmp
    {
        [Key]
        public string NIK { get; set; }
        public string Nama { get; set; }
        /// <summary>
        /// Nullable so rows with no birth date still load.
        /// </summary>
        public DateTime? TglLahir { get; set; }
        public string KodeJB { get; set; }
        /// <summary>
        /// No navigation properties are declared, so callers join on these codes themselves.
        /// </summary>
        public string KodeDP { get; set; }
        public string KodeST { get; set; }
        
    }


    [Table("tjabatan")]
    public class MasterJabatan
    {
        [Key]
        public string KodeJB { get; set; }
        public string Nama { get; set; }
    }
}
