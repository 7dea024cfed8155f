/*
 * Returns every MasterJabatan row as a composable, untracked query.
 */
using System.Linq;
using HrLibraryV1.Erp;
using HrLibraryV1.Model.Erp;

namespace HrLibraryV1.Layer
{
    public class JabatanLayer
    {
        ErpContext _ctx;

        public JabatanLayer()
        {
            _ctx = new ErpContext ();
        }
        /// <summary>
        /// Accepts an existing context so several layers can share one.
        /// </summary>
        public JabatanLayer(ErpContext ctx)
        {
            _ctx = ctx;
        }


        public IQueryable<MasterJabatan> Get()
        {
            // No SQL runs until enumeration, and the results are not tracked for saving.
            return _ctx.MasterJabatans.AsNoTracking();
        }
    }
}
