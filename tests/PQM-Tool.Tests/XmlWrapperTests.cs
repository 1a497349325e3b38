/*
 * Tests XmlWrapper against a setup.xml written into a fresh temporary folder. xUnit builds a new
 * instance for each test, so each test gets its own folder, and Dispose deletes that folder
 * recursively afterwards. The tests check that Load reads strings and cycle counts, that Save
 * writes changed and new fields while keeping elements it does not know, and that Load fails when
 * the file is absent.
 */
using System;
using System.IO;
using System.Xml;
using Xunit;

namespace PQM_Tool.Tests
{
    public class XmlWrapperTests : IDisposable
    {
        /// <summary>
        /// The trailing separator is needed because file paths are formed by appending "setup.xml"
        /// directly to the folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "pqm-setup-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public XmlWrapperTests()
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(folder + "setup.xml",
                "<setup><dev_id>FSM-7</dev_id><ip_addr>127.0.0.1</ip_addr><wiring>3P3W</wiring><vnom_3ph>230</vnom_3ph>" +
                "<threshold_high>110</threshold_high><pre_in_cycles>10</pre_in_cycles><post_out_cycles>25</post_out_cycles>" +
                "<firmware>2.1</firmware></setup>");
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void LoadReadsStringsAndCycles()
        {
            XmlWrapper setup = new XmlWrapper(folder);
            setup.Load();

            Assert.Equal("FSM-7", setup.dev_id);
            Assert.Equal("127.0.0.1", setup.ip_addr);
            // The wiring "3P3W" is read as a string, so index 2 is the character '3'.
            Assert.Equal('3', setup.wiring[2]);
            Assert.Equal("110", setup.threshold_high);
            Assert.Equal(10, setup.pre_in_cycles);
            Assert.Equal(25, setup.post_out_cycles);
        }

        [Fact]
        public void SaveWritesTheFieldsAndKeepsUnknownElements()
        {
            XmlWrapper setup = new XmlWrapper(folder);
            setup.Load();
            setup.ip_addr = "127.0.0.2";
            setup.post_in_cycles = 40;
            setup.Save();

            XmlDocument saved = new XmlDocument();
            saved.Load(folder + "setup.xml");
            Assert.Equal("127.0.0.2", saved.DocumentElement["ip_addr"].InnerText);
            // post_in_cycles is absent from the original file, so Save must add the element rather
            // than only update existing ones.
            Assert.Equal("40", saved.DocumentElement["post_in_cycles"].InnerText);
            // firmware is not set by the test, so its value must survive Load and Save unchanged.
            Assert.Equal("2.1", saved.DocumentElement["firmware"].InnerText);
        }

        [Fact]
        public void LoadWithoutSetupThrows()
        {
            File.Delete(folder + "setup.xml");

            // ThrowsAny also accepts derived exceptions such as FileNotFoundException.
            Assert.ThrowsAny<IOException>(() => new XmlWrapper(folder).Load());
        }
    }
}
