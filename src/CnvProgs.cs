/*
 * XML record of one conversion program run, serialised as element ttCnvProgs with one child
 * element per property.
 */
using System;
using System.Xml.Serialization;

namespace Brironix.ERPAnalyser.Probe
{
    [XmlRoot(ElementName = "ttCnvProgs")]
    public class CnvProgs
    {
        [XmlElement(ElementName = "RunSequence")]
        public int RunSequence { get; set; }

        [XmlElement(ElementName = "Program")]
        public string Program { get; set; }

        [XmlElement(ElementName = "Description")]
        public string Description { get; set; }

        /// <summary>
        /// Nullable, so an absent run date stays null.
        /// </summary>
        [XmlElement(ElementName = "RunDate")]
        public DateTime? RunDate { get; set; }
    }
}
