#!/usr/bin/env python3
"""Writes plan.wmf and plan.dxf beside this script: one small floor plan, 20 m x 12 m.

The DXF is in millimetres with its extents at (0,0)..(20000,12000). The WMF draws the same
walls and device symbols at 1/10 of that scale with Y turned downwards, inside a 100-unit
blank margin, so the drawing's content (after the margin is trimmed) covers the DXF extents.
"""
import math
import os
import struct

HERE = os.path.dirname(os.path.abspath(__file__))
W, H = 20000, 12000  # DXF extents in mm

# Walls as line segments (x1, y1, x2, y2) in DXF coordinates.
WALLS = [
    (0, 0, W, 0), (W, 0, W, H), (W, H, 0, H), (0, H, 0, 0),
    (8000, 0, 8000, 5000), (8000, 7000, 8000, H),  # wall with a door gap
    (8000, 6000, 20000, 6000),
]
# Lamps: (block, address, x, y)
LAMPS = [("L1", "A1", 4000, 9000), ("L1", "A2", 4000, 3000),
         ("L2", "A3", 14000, 9000), ("L2", "A4", 14000, 3000)]
# Line lamps: (block, address, x, y); the block shapes are below.
LINE_LAMPS = [("R1", "A5", 9000, 6500), ("R2", "A6", 1000, 1000)]
R_SHAPES = {"R1": ([(0, 0), (10000, 0)], False),
            "R2": ([(0, 0), (6000, 0), (6000, 10000), (0, 10000)], True)}
# Curtain: block C1 is a 4000 x 300 rectangle hanging down-right from its base point.
CURTAINS = [("C1", "A7", 10000, 11800)]
C_RECT = (4000, 300)
# Fan: block F1 is a circle of radius 400 round (200, 200) of its base point. Its address is a
# TEXT inside the block instead of an attribute.
FANS = [("F1", "A8", 16000, 4000)]
F_CENTER, F_R = (200, 200), 400


def dxf():
    out = []

    def g(code, value):
        out.append("%3d" % code)
        out.append(str(value))

    def attdef_or_attrib(kind, x, y, value):
        g(0, kind); g(8, "0"); g(10, x); g(20, y); g(30, 0); g(40, 100); g(1, value)
        if kind == "ATTDEF":
            g(3, "Address")
        g(2, "ADDR"); g(70, 0)

    def polyline(points, closed):
        g(0, "POLYLINE"); g(8, "0"); g(66, 1); g(10, 0); g(20, 0); g(30, 0); g(70, 1 if closed else 0)
        for x, y in points:
            g(0, "VERTEX"); g(8, "0"); g(10, x); g(20, y); g(30, 0)
        g(0, "SEQEND"); g(8, "0")

    def block(name, attributes):
        g(0, "BLOCK"); g(8, "0"); g(2, name); g(70, 2 if attributes else 0)
        g(10, 0); g(20, 0); g(30, 0); g(3, name)

    g(0, "SECTION"); g(2, "HEADER")
    g(9, "$ACADVER"); g(1, "AC1009")
    g(9, "$EXTMIN"); g(10, 0.0); g(20, 0.0); g(30, 0.0)
    g(9, "$EXTMAX"); g(10, float(W)); g(20, float(H)); g(30, 0.0)
    g(0, "ENDSEC")

    g(0, "SECTION"); g(2, "BLOCKS")
    for name in ("L1", "L2"):
        block(name, True)
        g(0, "CIRCLE"); g(8, "0"); g(10, 0); g(20, 0); g(30, 0); g(40, 150)
        attdef_or_attrib("ATTDEF", 0, -300, "A0")
        g(0, "ENDBLK"); g(8, "0")
    for name, (points, closed) in R_SHAPES.items():
        block(name, True)
        polyline(points, closed)
        attdef_or_attrib("ATTDEF", 0, -300, "A0")
        g(0, "ENDBLK"); g(8, "0")
    block("C1", True)
    cw, ch = C_RECT
    polyline([(0, 0), (cw, 0), (cw, -ch), (0, -ch)], True)
    attdef_or_attrib("ATTDEF", 0, -600, "A0")
    g(0, "ENDBLK"); g(8, "0")
    block("F1", False)
    g(0, "CIRCLE"); g(8, "0"); g(10, F_CENTER[0]); g(20, F_CENTER[1]); g(30, 0); g(40, F_R)
    g(0, "TEXT"); g(8, "0"); g(10, 0); g(20, -600); g(30, 0); g(40, 100); g(1, FANS[0][1])
    g(0, "ENDBLK"); g(8, "0")
    g(0, "ENDSEC")

    g(0, "SECTION"); g(2, "ENTITIES")
    for x1, y1, x2, y2 in WALLS:
        g(0, "LINE"); g(8, "WALL"); g(10, x1); g(20, y1); g(30, 0); g(11, x2); g(21, y2); g(31, 0)
    for name, add, x, y in LAMPS + LINE_LAMPS + CURTAINS:
        g(0, "INSERT"); g(8, "DEVICE"); g(66, 1); g(2, name); g(10, x); g(20, y); g(30, 0)
        attdef_or_attrib("ATTRIB", x, y - 300, add)
        g(0, "SEQEND"); g(8, "DEVICE")
    for name, add, x, y in FANS:
        g(0, "INSERT"); g(8, "DEVICE"); g(2, name); g(10, x); g(20, y); g(30, 0)
    g(0, "ENDSEC")
    g(0, "EOF")
    return ("\n".join(out) + "\n").encode("ascii")


def wmf():
    margin, inch = 100, 100  # logical units; 100 units per inch
    bw, bh = W // 10 + 2 * margin, H // 10 + 2 * margin

    def px(x):
        return margin + x // 10

    def py(y):
        return margin + (H - y) // 10

    recs = []
    objects = 0

    def rec(func, *words):
        recs.append(struct.pack("<IH", 3 + len(words), func) + struct.pack("<%dH" % len(words), *(w & 0xFFFF for w in words)))

    def pen(width, rgb):
        nonlocal objects
        # META_CREATEPENINDIRECT: style, width (x, y), COLORREF as two words
        rec(0x02FA, 0, width, 0, rgb & 0xFFFF, rgb >> 16)
        objects += 1
        return objects - 1

    def brush_null():
        nonlocal objects
        rec(0x02FC, 1, 0, 0, 0)  # BS_NULL
        objects += 1
        return objects - 1

    rec(0x0103, 8)               # SETMAPMODE MM_ANISOTROPIC
    rec(0x020B, 0, 0)            # SETWINDOWORG (y, x)
    rec(0x020C, bh, bw)          # SETWINDOWEXT (y, x)
    rec(0x0102, 1)               # SETBKMODE TRANSPARENT
    # Each object is selected right after it is made: libgdiplus files a new object into the
    # slot of the first SELECTOBJECT that names an empty slot.
    rec(0x012D, brush_null())    # SELECTOBJECT
    rec(0x012D, pen(2, 0x000000))
    for x1, y1, x2, y2 in WALLS:
        rec(0x0325, 2, px(x1), py(y1), px(x2), py(y2))  # POLYLINE
    rec(0x012D, pen(2, 0x808080))
    def circle(cx, cy, r):
        # a 24-sided POLYLINE: libgdiplus does not play META_ELLIPSE
        words = [25]
        for i in range(25):
            a = 2 * math.pi * i / 24
            words += [px(cx) + round(r / 10 * math.cos(a)), py(cy) + round(r / 10 * math.sin(a))]
        rec(0x0325, *words)

    for _, _, x, y in LAMPS:
        circle(x, y, 150)
    for name, _, x, y in LINE_LAMPS:
        points, closed = R_SHAPES[name]
        points = points + points[:1] if closed else points
        words = [len(points)]
        for dx, dy in points:
            words += [px(x + dx), py(y + dy)]
        rec(0x0325, *words)
    for _, _, x, y in CURTAINS:
        rec(0x041B, py(y - C_RECT[1]), px(x + C_RECT[0]), py(y), px(x))  # RECTANGLE (b, r, t, l)
    for _, _, x, y in FANS:
        cx, cy = x + F_CENTER[0], y + F_CENTER[1]
        circle(cx, cy, F_R)
    rec(0x0000)                  # EOF

    body = b"".join(recs)
    max_record = max(struct.unpack_from("<I", r)[0] for r in recs)
    size_words = (18 + len(body)) // 2
    header = struct.pack("<HHHIHIH", 1, 9, 0x0300, size_words, objects, max_record, 0)
    placeable = struct.pack("<IHhhhhHI", 0x9AC6CDD7, 0, 0, 0, bw, bh, inch, 0)
    checksum = 0
    for (word,) in struct.iter_unpack("<H", placeable):
        checksum ^= word
    return placeable + struct.pack("<H", checksum) + header + body


if __name__ == "__main__":
    with open(os.path.join(HERE, "plan.dxf"), "wb") as f:
        f.write(dxf())
    with open(os.path.join(HERE, "plan.wmf"), "wb") as f:
        f.write(wmf())
