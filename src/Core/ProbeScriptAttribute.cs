/*
 * Attribute that tags a script class with the probe name Utils.RunProbeScript searches for.
 */
using System;

namespace Brironix.ERPAnalyser.Core
{
    public class ProbeScriptAttribute : Attribute
    {
        public ProbeScriptAttribute(string probeName) => ProbeName = probeName;

        public string ProbeName { get; }
    }
}
