/*
 * Maps an XML document with an <update> root for XmlSerializer: a code string plus four
 * UpdateSection entries; each section element left out of the XML stays null.
 */
using System;
using System.Xml.Serialization;

namespace LorriNo.Kernel.Contracts
{
    [Serializable]
    [XmlRoot("update")]
    public class UpdateManifest
    {
        public string code { get; set; }

        public UpdateSection shell { get; set; }

        public UpdateSection kernel { get; set; }

        public UpdateSection gatewayShell { get; set; }

        public UpdateSection gatewayKernel { get; set; }
    }

    [Serializable]
    public class UpdateSection
    {
        public string ver { get; set; }
        public string url { get; set; }
        public string md5 { get; set; }
        /// <summary>
        /// Kept as raw text, not a bool, so the XML value is stored without any parsing.
        /// </summary>
        public string necessary { get; set; }
        public string minKernelVer { get; set; }
        public string minShellVer { get; set; }
        public string note { get; set; }
    }
}
