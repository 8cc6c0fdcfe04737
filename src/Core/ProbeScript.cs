/*
 * Base for query scripts: set Db before calling Run, which returns a T.
 */
using System.Data.Linq;

namespace Brironix.ERPAnalyser.Core
{
    public abstract class ProbeScript<T>
    {
        public DataContext Db { get; set; }

        public abstract T Run();
    }
}
