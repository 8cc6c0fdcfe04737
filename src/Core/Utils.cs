/*
 * Holds the one connection every script shares, and runs the script whose ProbeScriptAttribute
 * matches a probe name, giving it a new DataContext over that connection.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Reflection;

namespace Brironix.ERPAnalyser.Core
{
    public static class Utils
    {
        /// <summary>
        /// Connection to the ERP database, set by the start.
        /// </summary>
        public static IDbConnection Connection { get; set; }

        public static T RunProbeScript<T>(string probeName)
        {
            // Single throws unless exactly one type in this assembly has that name; that type also
            // needs a parameterless constructor and must derive from ProbeScript<T>.
            var type = typeof(Utils).Assembly.GetTypes()
                .Single(t => t.GetCustomAttribute<ProbeScriptAttribute>()?.ProbeName == probeName);
            var script = (ProbeScript<T>)Activator.CreateInstance(type);
            // Connection must already be set, or the context has no database.
            script.Db = new DataContext(Connection);
            return script.Run();
        }
    }
}
