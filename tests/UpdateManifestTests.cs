/*
 * Checks how the update manifest deserializes with XmlSerializer: elements map to fields by name,
 * values stay strings, absent elements come back null, and a document with the wrong root element
 * is rejected.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace LorriNo.Kernel.Contracts.Tests
{
    public class UpdateManifestTests
    {
        private static UpdateManifest Read(string xml)
        {
            return (UpdateManifest)new XmlSerializer(typeof(UpdateManifest)).Deserialize(new StringReader(xml));
        }

        [Fact]
        public void ReadsCodeAndSectionsByName()
        {
            // The manifest leaves out kernel and gatewayShell entirely, and gatewayKernel has no
            // url, md5 or other fields, so the null cases asserted below are exercised.
            var manifest = Read(
                "<update><code>200</code>" +
                "<shell><ver>1.2.0</ver><url>u1</url><md5>m1</md5><necessary>true</necessary>" +
                "<minKernelVer>15</minKernelVer><minShellVer>1.0.0</minShellVer><note>n1</note></shell>" +
                "<gatewayKernel><ver>3</ver><necessary>false</necessary></gatewayKernel></update>");

            Assert.Equal("200", manifest.code);
            Assert.Equal(
                new[] { "1.2.0", "u1", "m1", "true", "15", "1.0.0", "n1" },
                new[] { manifest.shell.ver, manifest.shell.url, manifest.shell.md5, manifest.shell.necessary,
                        manifest.shell.minKernelVer, manifest.shell.minShellVer, manifest.shell.note });
            Assert.Equal("3", manifest.gatewayKernel.ver);
            // necessary is compared as the text "false", so the field holds the raw string rather
            // than a parsed bool.
            Assert.Equal("false", manifest.gatewayKernel.necessary);
            Assert.Null(manifest.gatewayKernel.url);
            Assert.Null(manifest.kernel);
            Assert.Null(manifest.gatewayShell);
        }

        [Fact]
        public void RefusesDocumentWhoseRootIsNotUpdate()
        {
            // XmlSerializer reports an unexpected root element as an InvalidOperationException
            // during Deserialize.
            Assert.Throws<InvalidOperationException>(() => Read("<manifest><code>200</code></manifest>"));
        }
    }
}
