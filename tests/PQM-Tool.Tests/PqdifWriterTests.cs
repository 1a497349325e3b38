/*
 * Writes two events to a temporary file with PqdifWriter, then reads the bytes back through a
 * small parser and checks the layout. The parser follows the record chain from offset zero,
 * verifies each body's Adler-32 checksum, and decodes each body into a tree of Node values keyed
 * by tag. The tests then walk that tree by tag to compare names, phase codes, times and samples
 * with what was passed in. The first event holds six channels with samples; the second holds no
 * usable channel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace PQM_Tool.Tests
{
    public class PqdifWriterTests
    {
        // A small reader of the layout: records chained by their next offsets, bodies of collections with linked payloads
        private class Node
        {
            public Guid Tag;
            public byte[] Value;
            public List<Node> Children;

            /// <summary>
            /// Single throws when the tag is missing or repeated, so every lookup also asserts that
            /// the tag appears exactly once.
            /// </summary>
            public Node this[string tag] { get { return Children.Single(c => c.Tag == new Guid(tag)); } }
            public IEnumerable<Node> All(string tag) { return Children.Where(c => c.Tag == new Guid(tag)); }
            /// <summary>
            /// A 4-byte character count followed by ASCII bytes; trailing NULs are trimmed.
            /// </summary>
            public string Text { get { return Encoding.ASCII.GetString(Value, 4, BitConverter.ToInt32(Value, 0)).TrimEnd('\0'); } }
            public uint UInt4 { get { return BitConverter.ToUInt32(Value, 0); } }
            /// <summary>
            /// Whole days since a fixed epoch as a 4-byte integer, then seconds into the day as a
            /// double.
            /// </summary>
            public DateTime Time { get { return new DateTime(1899, 12, 30).AddDays(BitConverter.ToUInt32(Value, 0)).AddSeconds(BitConverter.ToDouble(Value, 4)); } }
            /// <summary>
            /// A 4-byte element count followed by that many doubles, so a value of 3 reals is 4 +
            /// 24 = 28 bytes.
            /// </summary>
            public double[] Reals { get { return Enumerable.Range(0, BitConverter.ToInt32(Value, 0)).Select(i => BitConverter.ToDouble(Value, 4 + 8 * i)).ToArray(); } }
        }

        /// <summary>
        /// Maps the element-type code at header byte 17 to its size in bytes; codes not listed give
        /// 0.
        /// </summary>
        private static readonly Dictionary<byte, int> TypeSize = new Dictionary<byte, int> { { 10, 1 }, { 32, 4 }, { 41, 8 }, { 50, 12 }, { 60, 16 } };

        /// <summary>
        /// A collection starts with a 4-byte child count, then one 28-byte header per child: tag
        /// (16), kind (16), element type (17), embedded flag (18), and at 20 either a link offset
        /// or the inline value.
        /// </summary>
        private static Node ReadCollection(byte[] body, int offset)
        {
            Node node = new Node { Children = new List<Node>() };
            int count = BitConverter.ToInt32(body, offset);
            for (int k = 0; k < count; k++)
            {
                // With offset 0, child k = 1 has its header at 32, its kind at 48 and its link at
                // 52.
                int header = offset + 4 + 28 * k;
                byte type = body[header + 16];
                int size = TypeSize.ContainsKey(body[header + 17]) ? TypeSize[body[header + 17]] : 0;
                int link = BitConverter.ToInt32(body, header + 20);
                Node child;
                // Kind 1 recurses at the link; an embedded value is the 8 header bytes; kind 2 is
                // one element at the link; any other kind is read as a counted vector.
                if (type == 1)
                    child = ReadCollection(body, link);
                else if (body[header + 18] == 1)
                    child = new Node { Value = body.Skip(header + 20).Take(8).ToArray() };
                else if (type == 2)
                    child = new Node { Value = body.Skip(link).Take(size).ToArray() };
                else
                    child = new Node { Value = body.Skip(link).Take(4 + size * BitConverter.ToInt32(body, link)).ToArray() };
                child.Tag = new Guid(body.Skip(header).Take(16).ToArray());
                node.Children.Add(child);
            }
            return node;
        }

        /// <summary>
        /// Two sums modulo 65521; bytes {1, 2} give a = 4, b = 6, so the result is 0x00060004, and
        /// empty input gives 1.
        /// </summary>
        private static uint Adler32(byte[] data)
        {
            uint a = 1, b = 0;
            foreach (byte value in data) { a = (a + value) % 65521; b = (b + a) % 65521; }
            return b << 16 | a;
        }

        [Fact]
        public void EventsReadBackFromTheFile()
        {
            // A unique name keeps concurrent runs apart; the file is read into memory and deleted
            // before any assertion runs.
            string path = Path.Combine(Path.GetTempPath(), "pqm-" + Guid.NewGuid().ToString("N") + ".pqd");
            DateTime created = new DateTime(2026, 12, 10, 12, 0, 0);
            DateTime start = new DateTime(2024, 1, 2, 3, 4, 5, 500);
            double[][] times = { new[] { -0.01, 0, 0.01 }, new[] { 0, 0.01 }, new[] { 0, 0.01 }, new[] { -0.0003125, 0 }, new[] { 0.0 }, new[] { 0.0 } };
            double[][] volts = { new[] { 230.1, 180.5, 229.8 }, new[] { 231.0, 181.2 }, new[] { 229.0, 182.0 }, new[] { 325.2, -1.5 }, new[] { 0.0 }, new[] { 0.0 } };

            PqdifWriter writer = new PqdifWriter(path, created);
            writer.WriteEvent("Event 2", "127.0.0.1", start, created, 230,
                new[] { "4_R_Val_eff", "4_S_Val_eff", "3_TR_Val_eff", "4_R_campioni", "Errore", "Errore" },
                new[] { "1N", "2", "31", "1N", "", "" }, new[] { 'L', 'L', 'L', 'W', 'W', 'W' }, times, volts);
            writer.WriteEvent("Event 1", "127.0.0.1", created, created, 230,
                new[] { "Error" }, new[] { "Error" }, new[] { '0' }, new[] { new[] { 0.0 } }, new[] { new[] { 0.0 } });
            writer.Close();
            byte[] file = File.ReadAllBytes(path);
            File.Delete(path);

            // record chain: headers of 64 bytes back to back, the last next offset 0, Adler-32 of each body
            List<Guid> types = new List<Guid>();
            List<Node> bodies = new List<Node>();
            int position = 0;
            while (true)
            {
                // Each 64-byte header begins with the same signature tag; the record type follows
                // at 16, the body size at 36, the next offset at 40 and the checksum at 44.
                Assert.Equal(new Guid("4a111440-e49f-11cf-9900-505144494600"), new Guid(file.Skip(position).Take(16).ToArray()));
                types.Add(new Guid(file.Skip(position + 16).Take(16).ToArray()));
                byte[] body = file.Skip(position + 64).Take(BitConverter.ToInt32(file, position + 36)).ToArray();
                Assert.Equal(Adler32(body), BitConverter.ToUInt32(file, position + 44));
                bodies.Add(ReadCollection(body, 0));
                int next = BitConverter.ToInt32(file, position + 40);
                if (next == 0) break;
                // Records must be contiguous: a first record with a 100-byte body must point to
                // 164.
                Assert.Equal(position + 64 + body.Length, next);
                position = next;
            }
            // The last record must end exactly at the end of the file, so no trailing bytes are
            // allowed.
            Assert.Equal(file.Length, position + 64 + BitConverter.ToInt32(file, position + 36));

            Guid container = new Guid("89738606-f1c3-11cf-9d89-0080c72e70a3"), dataSource = new Guid("89738619-f1c3-11cf-9d89-0080c72e70a3"),
                observation = new Guid("8973861a-f1c3-11cf-9d89-0080c72e70a3");
            // One container record is followed by a data source and an observation for each event,
            // in the order the events were written.
            Assert.Equal(new[] { container, dataSource, observation, dataSource, observation }, types);
            // Reads the four elements that follow the vector's count.
            Assert.Equal(new uint[] { 1, 5, 1, 0 }, Enumerable.Range(0, 4).Select(i => BitConverter.ToUInt32(bodies[0]["89738607-f1c3-11cf-9d89-0080c72e70a3"].Value, 4 + 4 * i)));
            // Only the file name is expected here, without its directory.
            Assert.Equal(Path.GetFileName(path), bodies[0]["89738608-f1c3-11cf-9d89-0080c72e70a3"].Text);

            // first event: channels with data, their phases and kinds; the corrupted-but-present ones too
            Node source = bodies[1];
            Assert.Equal("127.0.0.1", source["b48d8587-f5f5-11cf-9d89-0080c72e70a3"].Text);
            List<Node> channels = source["b48d858d-f5f5-11cf-9d89-0080c72e70a3"].All("b48d858e-f5f5-11cf-9d89-0080c72e70a3").ToList();
            Assert.Equal(new[] { "4_R_Val_eff", "4_S_Val_eff", "3_TR_Val_eff", "4_R_campioni", "Errore", "Errore" },
                channels.Select(c => c["b48d8590-f5f5-11cf-9d89-0080c72e70a3"].Text));
            // The phase strings map to these codes, so both "1N" channels give 1 and the empty
            // phases give 0.
            Assert.Equal(new uint[] { 1, 2, 7, 1, 0, 0 }, channels.Select(c => c["b48d8591-f5f5-11cf-9d89-0080c72e70a3"].UInt4));
            // The kind letters select the quantity tag: channel 0 is 'L' and channel 3 is 'W', and
            // they expect different tags.
            Assert.Equal(new Guid("67f6af82-f753-11cf-9d89-0080c72e70a3"), new Guid(channels[0]["b48d8592-f5f5-11cf-9d89-0080c72e70a3"].Value));
            Assert.Equal(new Guid("67f6af80-f753-11cf-9d89-0080c72e70a3"), new Guid(channels[3]["b48d8592-f5f5-11cf-9d89-0080c72e70a3"].Value));
            List<Node> series = channels[0]["b48d8598-f5f5-11cf-9d89-0080c72e70a3"].Children;
            Assert.Equal(new Guid("c690e862-f755-11cf-9d89-0080c72e70a3"), new Guid(series[0]["b48d859c-f5f5-11cf-9d89-0080c72e70a3"].Value));
            Assert.Equal(6u, series[1]["b48d859b-f5f5-11cf-9d89-0080c72e70a3"].UInt4);
            // The nominal value of 230 passed to WriteEvent is stored as a scalar double in the
            // second series.
            Assert.Equal(230.0, BitConverter.ToDouble(series[1]["0fa118c8-cb4a-11d2-b30b-fe25cb9a1760"].Value, 0));

            Node first = bodies[2];
            Assert.Equal("Event 2", first["3d786f8a-f76e-11cf-9d89-0080c72e70a3"].Text);
            // A 1 ms tolerance covers the 500 ms part, which is stored in the seconds double.
            Assert.Equal(start, first["3d786f8c-f76e-11cf-9d89-0080c72e70a3"].Time, TimeSpan.FromMilliseconds(1));
            List<Node> instances = first["3d786f91-f76e-11cf-9d89-0080c72e70a3"].Children;
            // Every channel gets an instance in order, including the two "Errore" channels.
            Assert.Equal(new uint[] { 0, 1, 2, 3, 4, 5 }, instances.Select(c => c["b48d858f-f5f5-11cf-9d89-0080c72e70a3"].UInt4));
            for (int j = 0; j < 6; j++)
            {
                List<Node> values = instances[j]["3d786f93-f76e-11cf-9d89-0080c72e70a3"].Children;
                // Within each instance, series 0 holds the times and series 1 the voltages given
                // for that channel.
                Assert.Equal(times[j], values[0]["3d786f99-f76e-11cf-9d89-0080c72e70a3"].Reals);
                Assert.Equal(volts[j], values[1]["3d786f99-f76e-11cf-9d89-0080c72e70a3"].Reals);
            }

            // second event without data: no channel
            Assert.Empty(bodies[3]["b48d858d-f5f5-11cf-9d89-0080c72e70a3"].Children);
            Assert.Empty(bodies[4]["3d786f91-f76e-11cf-9d89-0080c72e70a3"].Children);
        }
    }
}
