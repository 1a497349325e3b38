/*
 * Writes voltage events to a PQDIF file as a chain of records. Each record is first built in
 * memory as a tree of Element objects. The constructor creates the file and writes the container
 * record, each WriteEvent call appends a data source record and an observation record, and Close
 * ends the file. WriteRecord serializes the tree through WriteCollection, checksums it with
 * Adler32 and back-patches the previous record's next-record offset, so records go out in file
 * order through this one writer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;


namespace PQM_Tool
{
    //PQDIF file (IEEE 1159.3) of the voltage events: the container record, then a data source record
    //and an observation record for each event; records chained by their next-record offsets
    class PqdifWriter
    {
        //record signature and the codes of the element headers
        private static readonly byte[] RecordSignature = new Guid("4a111440-e49f-11cf-9900-505144494600").ToByteArray();
        private const byte ElementCollection = 1, ElementScalar = 2, ElementVector = 3;
        private const byte PhysicalChar1 = 10, PhysicalUnsignedInteger4 = 32, PhysicalReal8 = 41, PhysicalTimestamp = 50, PhysicalGuid = 60;

        /// <summary>
        /// Owns the file stream, which stays open until Close.
        /// </summary>
        private BinaryWriter _writer;
        /// <summary>
        /// Stays -1 until the first record is written, so the container record patches nothing; the
        /// last record keeps the 0 written in its slot.
        /// </summary>
        private long _lastNextRecord = -1; //where the previous record keeps the offset of the next one

        /// <summary>
        /// Node of a record's tree: a collection when Children is set, otherwise a scalar or vector
        /// whose Value holds the little-endian payload.
        /// </summary>
        private class Element
        {
            public int[] Tag;
            public byte Type, Physical;
            public byte[] Value; //scalar value or vector (count, then values); null for a collection
            public Element[] Children;

            //scalars under 8 bytes stand inline in the element header, the rest is linked
            public bool Embedded { get { return Type == ElementScalar && Value.Length < 8; } }

            //payload size rounded up to a multiple of 4
            public int Size
            {
                get
                {
                    if (Children == null)
                    {
                        // Leaf: a 7-byte vector takes (7 + 3) & ~3 = 8 bytes; WriteCollection
                        // writes the padding.
                        return (Value.Length + 3) & ~3;
                    }
                    // Collection: a 4-byte count, a 28-byte header per child (16 tag, 4 type
                    // bytes, 8 for the inline value or link and size), then each linked payload.
                    // One inline integer and one 16-byte identifier give 4 + 56 + 0 + 16 = 76.
                    int size = 4 + 28 * Children.Length;
                    foreach (Element child in Children)
                    {
                        size += child.Embedded ? 0 : child.Size;
                    }
                    return size;
                }
            }
        }

        /// <summary>
        /// FileMode.Create replaces any existing file; the container stores only the file name,
        /// without its folders.
        /// </summary>
        public PqdifWriter(string path, DateTime creation)
        {
            _writer = new BinaryWriter(new FileStream(path, FileMode.Create, FileAccess.Write));
            byte[] version = new byte[16];
            Buffer.BlockCopy(new int[] { 1, 5, 1, 0 }, 0, version, 0, 16);
            WriteRecord(PQDIFConstants.tagContainer,
                Vector(PQDIFConstants.tagVersionInfo, PhysicalUnsignedInteger4, 4, version),
                Text(PQDIFConstants.tagFileName, Path.GetFileName(path)),
                Timestamp(PQDIFConstants.tagCreation, creation));
        }

        /// <summary>
        /// The arrays are parallel and indexed by channel, and channelType sets how many are
        /// scanned, so the other arrays need at least as many entries. Each kept channel gets a
        /// definition in the data source record and an instance in the observation record, each
        /// with a time series and a voltage series.
        /// </summary>
        public void WriteEvent(string name, string instrument, DateTime start, DateTime created, double vNom,
            string[] comment, string[] labelV, char[] channelType, double[][] valuesT, double[][] valuesV)
        {
            List<Element> definitions = new List<Element>();
            List<Element> instances = new List<Element>();
            for (int j = 0; j < channelType.Length; j++)
            {
                //channels whose data is missing are left out
                if ((channelType[j] != 'L' && channelType[j] != 'W') || valuesV[j].Length == 0)
                {
                    continue;
                }
                // 'L' channels are written as RMS value logs and 'W' channels as instantaneous
                // waveforms; both series of a channel share that characteristic.
                bool rms = channelType[j] == 'L';
                int[] characteristic = rms ? PQDIFConstants.ID_QC_RMS : PQDIFConstants.ID_QC_INSTANTANEOUS;
                definitions.Add(Collection(PQDIFConstants.tagOneChannelDefn,
                    Text(PQDIFConstants.tagChannelName, comment[j]),
                    UnsignedInteger(PQDIFConstants.tagPhaseID, Phase(labelV[j])),
                    Identifier(PQDIFConstants.tagQuantityTypeID, rms ? PQDIFConstants.ID_QT_VALUELOG : PQDIFConstants.ID_QT_WAVEFORM),
                    UnsignedInteger(PQDIFConstants.tagQuantityMeasuredID, PQDIFConstants.ID_QM_VOLTAGE),
                    Collection(PQDIFConstants.tagSeriesDefns,
                        SeriesDefinition(PQDIFConstants.ID_SERIES_VALUE_TYPE_TIME, PQDIFConstants.ID_QU_SECONDS, characteristic),
                        SeriesDefinition(PQDIFConstants.ID_SERIES_VALUE_TYPE_VAL, PQDIFConstants.ID_QU_VOLTS, characteristic,
                            Scalar(PQDIFConstants.tagSeriesNominalQuantity, PhysicalReal8, BitConverter.GetBytes(vNom))))));
                // The instance refers to its definition by position in definitions, not by j,
                // because skipped channels make the two differ: with types {'L','X','W'}, channel
                // 2 takes index 1.
                instances.Add(Collection(PQDIFConstants.tagOneChannelInst,
                    UnsignedInteger(PQDIFConstants.tagChannelDefnIdx, definitions.Count - 1),
                    Collection(PQDIFConstants.tagSeriesInstances,
                        Collection(PQDIFConstants.tagOneSeriesInstance, Reals(PQDIFConstants.tagSeriesValues, valuesT[j])),
                        Collection(PQDIFConstants.tagOneSeriesInstance, Reals(PQDIFConstants.tagSeriesValues, valuesV[j])))));
            }

            // Each event gets its own data source record, written before the observation that uses
            // its channel definitions.
            WriteRecord(PQDIFConstants.tagRecDataSource,
                Identifier(PQDIFConstants.tagDataSourceTypeID, PQDIFConstants.ID_DS_TYPE_MEASURE),
                Text(PQDIFConstants.tagNameDS, instrument),
                Timestamp(PQDIFConstants.tagEffective, start),
                Collection(PQDIFConstants.tagChannelDefns, definitions.ToArray()));
            WriteRecord(PQDIFConstants.tagRecObservation,
                Text(PQDIFConstants.tagObservationName, name),
                Timestamp(PQDIFConstants.tagTimeCreate, created),
                Timestamp(PQDIFConstants.tagTimeStart, start),
                UnsignedInteger(PQDIFConstants.tagTriggerMethodID, PQDIFConstants.ID_TRIGGER_METH_CHANNEL),
                Collection(PQDIFConstants.tagChannelInstances, instances.ToArray()));
        }

        public void Close()
        {
            _writer.Close();
        }

        /// <summary>
        /// The body is serialized first so that its length and checksum are known for the 64-byte
        /// header: signature 16, tag 16, header size 4, body size 4, next offset 4, checksum 4 and
        /// 16 zero bytes.
        /// </summary>
        private void WriteRecord(int[] recordTag, params Element[] elements)
        {
            //the body is the root collection, without an element header of its own
            MemoryStream body = new MemoryStream();
            WriteCollection(new BinaryWriter(body), elements);
            byte[] bytes = body.ToArray();

            long start = _writer.BaseStream.Position;
            if (_lastNextRecord >= 0)
            {
                // The previous record's next-offset slot gets this record's start as a 4-byte int,
                // then writing resumes here.
                _writer.BaseStream.Position = _lastNextRecord;
                _writer.Write((int)start);
                _writer.BaseStream.Position = start;
            }

            _writer.Write(RecordSignature);
            WriteTag(_writer, recordTag);
            _writer.Write(64);
            _writer.Write(bytes.Length);
            _lastNextRecord = _writer.BaseStream.Position;
            _writer.Write(0);
            _writer.Write(Adler32(bytes));
            _writer.Write(new byte[16]);
            _writer.Write(bytes);
        }

        /// <summary>
        /// Links are positions in the record body, because writer writes to WriteRecord's body
        /// stream. Link starts past the headers and grows by each linked child's Size, in the same
        /// order the second loop writes the payloads, so each Size must match exactly what is
        /// written.
        /// </summary>
        private static void WriteCollection(BinaryWriter writer, Element[] children)
        {
            //count, the element headers, then the linked payloads; links count from the body start
            int link = (int)writer.BaseStream.Position + 4 + 28 * children.Length;
            writer.Write(children.Length);
            foreach (Element child in children)
            {
                WriteTag(writer, child.Tag);
                writer.Write(child.Type);
                writer.Write(child.Physical);
                // Flag byte: 1 when the value sits inline in the header, 0 when the header holds a
                // link and a size.
                writer.Write((byte)(child.Embedded ? 1 : 0));
                writer.Write((byte)0);
                if (child.Embedded)
                {
                    writer.Write(child.Value);
                    // Pads the inline value to its 8-byte slot: a 4-byte integer gets 4 zeros.
                    writer.Write(new byte[8 - child.Value.Length]);
                }
                else
                {
                    writer.Write(link);
                    writer.Write(child.Size);
                    link += child.Size;
                }
            }
            foreach (Element child in children)
            {
                if (child.Embedded)
                {
                    continue;
                }
                if (child.Children != null)
                {
                    WriteCollection(writer, child.Children);
                }
                else
                {
                    writer.Write(child.Value);
                    writer.Write(new byte[child.Size - child.Value.Length]);
                }
            }
        }

        private static void WriteTag(BinaryWriter writer, int[] tag)
        {
            //four Int32 little-endian: the byte layout of the GUID
            foreach (int part in tag)
            {
                writer.Write(part);
            }
        }

        /// <summary>
        /// Both sums are taken modulo 65521, and b goes in the high half. The single byte 1 gives a
        /// = 2, b = 2, so the result is 0x00020002; an empty body gives 1.
        /// </summary>
        private static uint Adler32(byte[] data)
        {
            uint a = 1, b = 0;
            foreach (byte value in data)
            {
                a = (a + value) % 65521;
                b = (b + a) % 65521;
            }
            return b << 16 | a;
        }

        /// <summary>
        /// Nominal is empty for the time series; for the value series it holds the nominal voltage,
        /// added last.
        /// </summary>
        private static Element SeriesDefinition(int[] valueType, int units, int[] characteristic, params Element[] nominal)
        {
            List<Element> children = new List<Element>();
            children.Add(Identifier(PQDIFConstants.tagValueTypeID, valueType));
            children.Add(UnsignedInteger(PQDIFConstants.tagQuantityUnitsID, units));
            children.Add(Identifier(PQDIFConstants.tagQuantityCharacteristicID, characteristic));
            children.Add(UnsignedInteger(PQDIFConstants.tagStorageMethodID, PQDIFConstants.ID_SERIES_METHOD_VALUES));
            children.AddRange(nominal);
            return Collection(PQDIFConstants.tagOneSeriesDefn, children.ToArray());
        }

        /// <summary>
        /// A digit or a digit plus N means phase to neutral, and a digit pair means phase to phase;
        /// any other label, null included, gives ID_PHASE_NONE.
        /// </summary>
        private static int Phase(string labelV)
        {
            switch (labelV)
            {
                case "1":
                case "1N":
                    return PQDIFConstants.ID_PHASE_AN;
                case "2":
                case "2N":
                    return PQDIFConstants.ID_PHASE_BN;
                case "3":
                case "3N":
                    return PQDIFConstants.ID_PHASE_CN;
                case "12":
                    return PQDIFConstants.ID_PHASE_AB;
                case "23":
                    return PQDIFConstants.ID_PHASE_BC;
                case "31":
                case "13":
                    return PQDIFConstants.ID_PHASE_CA;
                default:
                    return PQDIFConstants.ID_PHASE_NONE;
            }
        }

        private static Element Collection(int[] tag, params Element[] children)
        {
            return new Element { Tag = tag, Type = ElementCollection, Children = children };
        }

        private static Element Scalar(int[] tag, byte physical, byte[] value)
        {
            return new Element { Tag = tag, Type = ElementScalar, Physical = physical, Value = value };
        }

        /// <summary>
        /// Count is in elements, not bytes, and is stored before the values.
        /// </summary>
        private static Element Vector(int[] tag, byte physical, int count, byte[] values)
        {
            byte[] value = new byte[4 + values.Length];
            BitConverter.GetBytes(count).CopyTo(value, 0);
            values.CopyTo(value, 4);
            return new Element { Tag = tag, Type = ElementVector, Physical = physical, Value = value };
        }

        private static Element UnsignedInteger(int[] tag, int value)
        {
            return Scalar(tag, PhysicalUnsignedInteger4, BitConverter.GetBytes(value));
        }

        /// <summary>
        /// The four ints in memory order, the same byte layout that WriteTag writes.
        /// </summary>
        private static Element Identifier(int[] tag, int[] id)
        {
            byte[] value = new byte[16];
            Buffer.BlockCopy(id, 0, value, 0, 16);
            return Scalar(tag, PhysicalGuid, value);
        }

        private static Element Timestamp(int[] tag, DateTime time)
        {
            //days since 1899-12-30, then the seconds since midnight
            byte[] value = new byte[12];
            // For 1900-01-01 12:00 this stores 2 days and 43200.0 seconds. At 12 bytes the
            // timestamp is linked, not inline.
            BitConverter.GetBytes((time.Date - new DateTime(1899, 12, 30)).Days).CopyTo(value, 0);
            BitConverter.GetBytes(time.TimeOfDay.TotalSeconds).CopyTo(value, 4);
            return Scalar(tag, PhysicalTimestamp, value);
        }

        private static Element Text(int[] tag, string text)
        {
            //ASCII with the terminating NUL counted
            byte[] chars = Encoding.ASCII.GetBytes(text + "\0");
            // Characters outside ASCII are encoded as '?'.
            return Vector(tag, PhysicalChar1, chars.Length, chars);
        }

        private static Element Reals(int[] tag, double[] values)
        {
            byte[] bytes = new byte[values.Length * 8];
            // Eight raw bytes per double; an empty array gives a vector with count 0.
            Buffer.BlockCopy(values, 0, bytes, 0, bytes.Length);
            return Vector(tag, PhysicalReal8, values.Length, bytes);
        }
    }
}
