/*
 * Returns every department as a composable, untracked query.
 */
using System.Linq;
using HrLibraryV1.Erp;
using HrLibraryV1.Model.Erp;

namespace HrLibraryV1.Layer
{
    public class DeptLayer
    {
        ErpContext _ctx;

        public DeptLayer()
        {
            _ctx = new ErpContext ();
        }
        /// <summary>
        /// Accepts an existing context so several layers can share one.
        /// </summary>
        public DeptLayer(ErpContext ctx)
        {
            _ctx = ctx;
        }


        public IQueryable<MasterDept> Get()
        {
            // No SQL runs until the caller enumerates, so the context must still be alive then.
            return _ctx.MasterDepts.AsNoTracking();
        }
    }
}
