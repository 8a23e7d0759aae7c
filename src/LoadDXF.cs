/*
 * Parses an ASCII DXF file in two passes. The first pass pairs each code line with its value line
 * and groups the pairs into entities, a new one at every group 0. The second pass walks those
 * entities, tracks the current section and open block, and collects each block's geometry and the
 * positions of top-level INSERTs. Each INSERT then becomes a lamp, line lamp, curtain or fan,
 * chosen by the first letter of its block name. The block's points are scaled and rotated by the
 * INSERT's own values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace LCD7Editor
{
    /// <summary>
    /// Reads the devices of an ASCII DXF drawing: the INSERTs of blocks whose names start with L
    /// (lamp), R (line lamp), C (curtain) or F (fan), each with its address "A&lt;n&gt;" in an
    /// attribute of the INSERT (or a text in the block), and the drawing's size from the header's
    /// $EXTMIN/$EXTMAX. Positions are taken from EXTMIN, so (0,0)..BlockSize is the drawing.
    /// </summary>
    public class LoadDXF
    {
        /// <summary>
        /// Replaced at the start of every LoadDeviceFormDXF call, so after a failed load it is
        /// empty or holds only the devices added before the failure.
        /// </summary>
        public AreaDeviceDXF.DEVICES DeviceDXF = new AreaDeviceDXF.DEVICES(0);

        // One DXF entity: the value of its group 0 and the group code/value pairs after it.
        private class Entity
        {
            public string type;
            public List<KeyValuePair<int, string>> codes = new List<KeyValuePair<int, string>>();

            /// <summary>
            /// Returns the first value for the code, or null when the code is absent; later repeats
            /// of the same code, such as a polyline's many 10s, are not reached.
            /// </summary>
            public string Get(int code)
            {
                foreach (KeyValuePair<int, string> c in codes)
                    if (c.Key == code) return c.Value;
                return null;
            }

            /// <summary>
            /// A missing group gives the caller's default; a present but non-numeric value throws,
            /// and LoadDeviceFormDXF turns that into false.
            /// </summary>
            public float F(int code, float missing)
            {
                string v = Get(code);
                return v == null ? missing : float.Parse(v, CultureInfo.InvariantCulture);
            }
        }

        // A block definition, its points taken from its base point.
        private class Block
        {
            /// <summary>
            /// The block's group 10/20; every stored point and the circle centre are taken relative
            /// to it.
            /// </summary>
            public PointF basePoint;
            public List<PointF> points = new List<PointF>();//折线和直线的点
            public bool closed;
            /// <summary>
            /// Only the first CIRCLE is kept; this flag stops later ones from overwriting center
            /// and r.
            /// </summary>
            public bool hasCircle;
            public PointF center;//第一个圆
            public float r;
            public string add;//块内的地址文字
        }

        public bool LoadDeviceFormDXF(string path)
        {
            DeviceDXF = new AreaDeviceDXF.DEVICES(0);
            try
            {
                string[] lines = File.ReadAllLines(path);
                List<Entity> ents = new List<Entity>();
                // Lines alternate between group code and value, so they are taken two at a time
                // and an odd last line is ignored; a code line that is not an integer throws and
                // the load fails.
                for (int i = 0; i + 1 < lines.Length; i += 2)
                {
                    int code = int.Parse(lines[i].Trim(), CultureInfo.InvariantCulture);
                    string value = lines[i + 1].Trim();
                    if (code == 999) continue;//注释
                    // Every group 0 opens a new entity; pairs that come before any group 0 make
                    // the load fail.
                    if (code == 0) ents.Add(new Entity { type = value });
                    else if (ents.Count == 0) return false;
                    else ents[ents.Count - 1].codes.Add(new KeyValuePair<int, string>(code, value));
                }

                // Both stay Empty when the header lacks them, and the extent check below then
                // rejects the file.
                PointF extMin = PointF.Empty, extMax = PointF.Empty;
                string section = null;
                // Non-null between BLOCK and ENDBLK; the entities in between feed this block and
                // are never taken as inserts.
                Block block = null;
                Dictionary<string, Block> blocks = new Dictionary<string, Block>();
                // Indexes rather than entities are kept, so the ATTRIBs that follow each INSERT
                // can be found by position.
                List<int> inserts = new List<int>();
                for (int i = 0; i < ents.Count; i++)
                {
                    Entity e = ents[i];
                    if (e.type == "SECTION")
                    {
                        section = e.Get(2);
                        if (section == "HEADER")
                        {
                            extMin = headerPoint(e, "$EXTMIN");
                            extMax = headerPoint(e, "$EXTMAX");
                        }
                    }
                    else if (e.type == "BLOCK")
                    {
                        block = new Block { basePoint = new PointF(e.F(10, 0), e.F(20, 0)) };
                        // A block with no name is stored under the empty string; a repeated name
                        // keeps the last definition.
                        blocks[e.Get(2) ?? string.Empty] = block;
                    }
                    else if (e.type == "ENDBLK") block = null;
                    else if (block != null) addToBlock(block, e);
                    else if (section == "ENTITIES" && e.type == "INSERT") inserts.Add(i);
                }
                // With EXTMIN (100,50) and EXTMAX (1100,650), BlockSize becomes (1000,600); a zero
                // or inverted extent rejects the file.
                if (extMax.X <= extMin.X || extMax.Y <= extMin.Y) return false;
                DeviceDXF.BlockSize.location = new PointF(extMax.X - extMin.X, extMax.Y - extMin.Y);

                foreach (int i in inserts)
                {
                    Entity ins = ents[i];
                    string name = ins.Get(2);
                    if (string.IsNullOrEmpty(name)) continue;
                    Block b;
                    // An INSERT of an unknown block gets an empty Block: no points, a circle at
                    // the origin with r 0, and no address.
                    if (!blocks.TryGetValue(name, out b)) b = new Block();
                    // The address is an attribute of the INSERT (ATTRIBs follow it up to SEQEND),
                    // or else a text in its block.
                    string add = null;
                    // The scan stops at the first entity that is not an ATTRIB, and the first
                    // value that is an address wins.
                    for (int j = i + 1; j < ents.Count && ents[j].type == "ATTRIB"; j++)
                        if (add == null && isAddress(ents[j].Get(1))) add = ents[j].Get(1);
                    if (add == null) add = b.add ?? string.Empty;

                    // The location is relative to EXTMIN; with EXTMIN (100,50), an insert at
                    // (300,150) lands at (200,100).
                    PointF at = new PointF(ins.F(10, 0) - extMin.X, ins.F(20, 0) - extMin.Y);
                    float sx = ins.F(41, 1), sy = ins.F(42, 1);
                    // Worked example for tr: with sx 2, sy 1 and a rotation of 90 degrees, the
                    // block point (1,0) becomes (0,2) relative to at.
                    double rot = ins.F(50, 0) * Math.PI / 180;
                    // A point of the block, scaled and turned as the INSERT says, from the insert point.
                    Func<PointF, PointF> tr = p => new PointF((float)(p.X * sx * Math.Cos(rot) - p.Y * sy * Math.Sin(rot)),
                                                              (float)(p.X * sx * Math.Sin(rot) + p.Y * sy * Math.Cos(rot)));

                    // The first letter, in either case, picks the device type; names with any
                    // other first letter are skipped. The IsNullOrEmpty check above guarantees
                    // name[0] exists.
                    switch (char.ToUpperInvariant(name[0]))
                    {
                        case 'L':
                            DeviceDXF.BlockLamp.Add(new AreaDeviceDXF.BLOCK_LAMP_STRUCT { type = name, add = add, location = at });
                            break;
                        case 'R':
                            // The points are relative to at after the transform, and closure comes
                            // from the LWPOLYLINE or POLYLINE flag of the block.
                            DeviceDXF.BlockLineLamp.Add(new AreaDeviceDXF.BLOCK_LINE_LAMP_STRUCT { type = name, add = add, location = at, point = b.points.Select(tr).ToArray(), closure = b.closed });
                            break;
                        case 'C':
                            // The curtain is the rectangle round its block's lines; location is its
                            // top-left corner, where the plan draws it from.
                            AreaDeviceDXF.BLOCK_CURTAIN_STRUCT curtain = new AreaDeviceDXF.BLOCK_CURTAIN_STRUCT { type = name, add = add, location = at };
                            // A curtain block with no lines keeps at as its location and the
                            // default size.
                            if (b.points.Count > 0)
                            {
                                PointF[] pts = b.points.Select(tr).ToArray();
                                // With transformed points (0,0), (40,0) and (40,10), location is
                                // at plus (0,10) and size is (40,10).
                                float minX = pts.Min(p => p.X), maxX = pts.Max(p => p.X), minY = pts.Min(p => p.Y), maxY = pts.Max(p => p.Y);
                                curtain.location = new PointF(at.X + minX, at.Y + maxY);
                                curtain.size = new SizeF(maxX - minX, maxY - minY);
                            }
                            DeviceDXF.BlockCurtain.Add(curtain);
                            break;
                        case 'F':
                            // The centre is transformed like the other points, but the radius
                            // scales only by the magnitude of the X scale.
                            DeviceDXF.BlockFan.Add(new AreaDeviceDXF.BLOCK_FAN_STRUCT { type = name, add = add, location = at, center = tr(b.center), r = b.r * Math.Abs(sx) });
                            break;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                // Any parse, format or index error ends here, leaving DeviceDXF as it was at the
                // moment of the error.
                return false;
            }
        }

        // The point that follows header variable name ($EXTMIN, $EXTMAX) as groups 10 and 20.
        private static PointF headerPoint(Entity header, string name)
        {
            // Header variables are named by group 9, and their coordinates follow as further
            // pairs.
            int i = header.codes.FindIndex(c => c.Key == 9 && c.Value == name);
            if (i < 0) return PointF.Empty;
            PointF p = PointF.Empty;
            // Reading stops at the next group 9; a coordinate missing before it stays 0.
            for (i++; i < header.codes.Count && header.codes[i].Key != 9; i++)
            {
                if (header.codes[i].Key == 10) p.X = float.Parse(header.codes[i].Value, CultureInfo.InvariantCulture);
                if (header.codes[i].Key == 20) p.Y = float.Parse(header.codes[i].Value, CultureInfo.InvariantCulture);
            }
            return p;
        }

        /// <summary>
        /// Adds an entity's geometry to the block in block-relative coordinates; entity types not
        /// handled below are ignored.
        /// </summary>
        private static void addToBlock(Block block, Entity e)
        {
            switch (e.type)
            {
                case "LWPOLYLINE":
                case "VERTEX":
                case "LINE":
                    // Groups 10/20 (and 11/21 for a line's end) are the points, in order.
                    float x = 0;
                    foreach (KeyValuePair<int, string> c in e.codes)
                    {
                        // Each x is held until its matching 20 or 21 arrives, so a LINE adds its
                        // start and then its end, and an LWPOLYLINE adds one point per vertex.
                        if (c.Key == 10 || c.Key == 11) x = float.Parse(c.Value, CultureInfo.InvariantCulture);
                        if (c.Key == 20 || c.Key == 21) block.points.Add(new PointF(x - block.basePoint.X, float.Parse(c.Value, CultureInfo.InvariantCulture) - block.basePoint.Y));
                    }
                    // Bit 1 of group 70 is the closed flag.
                    if (e.type == "LWPOLYLINE" && ((int)e.F(70, 0) & 1) == 1) block.closed = true;
                    break;
                case "POLYLINE":
                    // A POLYLINE's points arrive as the VERTEX entities after it, handled above;
                    // the POLYLINE entity itself only carries the flag.
                    if (((int)e.F(70, 0) & 1) == 1) block.closed = true;
                    break;
                case "CIRCLE":
                    if (!block.hasCircle)
                    {
                        block.hasCircle = true;
                        block.center = new PointF(e.F(10, 0) - block.basePoint.X, e.F(20, 0) - block.basePoint.Y);
                        block.r = e.F(40, 0);
                    }
                    break;
                case "TEXT":
                case "MTEXT":
                case "ATTDEF":
                    // The first text in the block that is an address wins.
                    if (block.add == null && isAddress(e.Get(1))) block.add = e.Get(1);
                    break;
            }
        }

        private static bool isAddress(string text)
        {
            // "A12" matches; "a12" and a lone "A" do not. Values have already been trimmed when
            // they were read.
            return text != null && Regex.IsMatch(text, @"^A\d+$");
        }
    }
}
