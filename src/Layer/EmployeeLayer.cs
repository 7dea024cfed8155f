/*
 * Returns every employee as a composable, untracked query.
 */
using System.Linq;
using HrLibraryV1.Erp;
using HrLibraryV1.Model.Erp;

namespace HrLibraryV1.Layer
{
    public class EmployeeLayer
    {
        ErpContext _ctx;

        public EmployeeLayer()
        {
            _ctx = new ErpContext ();
        }
        /// <summary>
        /// Accepts an existing context so several layers can share one.
        /// </summary>
        public EmployeeLayer(ErpContext ctx)
        {
            _ctx = ctx;
        }


        public IQueryable<MasterEmp> Get()
        {
            // No SQL runs until enumeration, and the results are not tracked for saving.
            return _ctx.MasterEmps.AsNoTracking();
        }

    }
}
