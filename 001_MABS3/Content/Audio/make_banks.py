#!/usr/bin/env python3
"""Write placeholder XACT banks (MABS3.xgs, Wave Bank.xwb, Sound Bank.xsb).

MonoGame's content pipeline cannot build XACT projects, so this script writes
the three binary files directly, in the layout read by MonoGame 3.8.3's
AudioEngine, WaveBank and SoundBank (MonoGame.Framework/Audio/Xact/*.cs).

Every cue the game plays gets its own silent 16-bit mono 22050 Hz wave and a
"complex" sound with one clip holding one PlayWave event.  Music and rain cues
use loop count 255, which MonoGame treats as "loop forever" (the wave instance
gets IsLooped = true), so Cue.IsPlaying stays true until Stop().  The hit
sounds use loop count 0 and play once.

The output is deterministic (no timestamps), so re-running it only changes the
banks when this script changes.  Standard library only.

Usage:  python3 make_banks.py [output_dir]   (default: this script's folder)
"""

import os
import struct
import sys

# (cue name, category, loops forever)
CUES = [
    ("pluie", "Music", True),
    ("prologue", "Music", True),
    ("act1_1", "Music", True),
    ("act1_2", "Music", True),
    ("act1(boss)", "Music", True),
    ("act2", "Music", True),
    ("act2(boss)", "Music", True),
    ("act3", "Music", True),
    ("finalAct", "Music", True),
    ("coup", "Default", False),
    ("touche", "Default", False),
]

# XACT's standard categories; index 0 is the root ("Global").
CATEGORIES = ["Global", "Default", "Music"]

WAVE_BANK_NAME = "Wave Bank"    # SoundBank resolves wave banks by this name,
SOUND_BANK_NAME = "Sound Bank"  # not by file name.

SAMPLE_RATE = 22050
CHANNELS = 1
SAMPLES = SAMPLE_RATE // 10     # 0.1 s of silence per wave
LOOP_FOREVER = 255
VOLUME_0DB = 0xB4               # XACT volume byte for 0 dB (MonoGame curve fit)
NONE = 0xFFFFFFFF               # "no table" offset


def u8(v): return struct.pack("<B", v)
def u16(v): return struct.pack("<H", v)
def i16(v): return struct.pack("<h", v)
def u32(v): return struct.pack("<I", v)
def f32(v): return struct.pack("<f", v)


def fixed_name(name, size=64):
    raw = name.encode("ascii")
    assert len(raw) < size
    return raw + b"\0" * (size - len(raw))


# --------------------------------------------------------------------------
# Global settings (.xgs), read by AudioEngine(string settingsFile)
# --------------------------------------------------------------------------
def make_xgs():
    # name, flags (0x1 public, 0x2 read-only, 0x4 cue instance, 0x8 reserved),
    # init, min, max.  Distance/OrientationAngle let Cue.Apply3D work.
    variables = [
        ("SpeedOfSound", 0x1, 343.5, 0.0, 1000000.0),
        ("Distance", 0x1 | 0x4 | 0x8, 0.0, 0.0, 3.4028235e38),
        ("OrientationAngle", 0x1 | 0x4 | 0x8, 0.0, -180.0, 180.0),
        ("DopplerPitchScalar", 0x1 | 0x4 | 0x8, 1.0, 0.0, 4.0),
    ]

    header_size = 77
    cats = b""
    for name in CATEGORIES:
        cats += u8(0xFF)            # max instances (0xFF = no limit)
        cats += u16(0) + u16(0)     # fade in / fade out (ms)
        cats += u8(0)               # crossfade type / max-instance behaviour
        cats += u16(0xFFFF if name == "Global" else 0)  # parent category
        cats += u8(VOLUME_0DB)      # volume
        cats += u8(0x1 | 0x2 if name == "Music" else 0x2)  # bg music, public
    vars_ = b"".join(u8(fl) + f32(a) + f32(b) + f32(c)
                     for _, fl, a, b, c in variables)
    cat_names = b"".join(n.encode("ascii") + b"\0" for n in CATEGORIES)
    var_names = b"".join(v[0].encode("ascii") + b"\0" for v in variables)

    cats_off = header_size
    vars_off = cats_off + len(cats)
    cat_names_off = vars_off + len(vars_)
    var_names_off = cat_names_off + len(cat_names)

    h = b"XGSF"
    h += u16(0) + u16(42)           # tool version, format version
    h += u16(0)                     # crc (not checked)
    h += u32(0) + u32(0)            # last modified (kept 0: reproducible)
    h += u8(1)                      # platform
    h += u16(len(CATEGORIES)) + u16(len(variables))
    h += u16(0) + u16(0)            # unknown
    h += u16(0) + u16(0) + u16(0)   # RPC curves, DSP presets, DSP params
    h += u32(cats_off) + u32(vars_off)
    h += u32(NONE) + u32(NONE) + u32(NONE) + u32(NONE)  # unknown / name indexes
    h += u32(cat_names_off) + u32(var_names_off)
    h += u32(NONE) + u32(NONE) + u32(NONE)  # RPC, DSP presets, DSP params
    assert len(h) == header_size
    return h + cats + vars_ + cat_names + var_names


# --------------------------------------------------------------------------
# Wave bank (.xwb, version 46), read by WaveBank(AudioEngine, string)
# --------------------------------------------------------------------------
def make_xwb():
    n = len(CUES)
    block_align = 2 * CHANNELS
    data_len = SAMPLES * block_align
    # mini wave format: codec(2 bits, 0 = PCM) | channels(3) | rate(18)
    #                   | block align(8) | bits per sample(1, 1 = 16 bit)
    fmt = 0 | (CHANNELS << 2) | (SAMPLE_RATE << 5) | (block_align << 23) | (1 << 31)

    header_size = 4 + 4 + 4 + 5 * 8
    bank_data_size = 4 + 4 + 64 + 4 + 4 + 4 + 4 + 8
    meta_size = 24
    name_size = 64
    alignment = 4

    meta = b""
    for i in range(n):
        meta += u32(SAMPLES << 4)           # flags (low 4 bits) | duration
        meta += u32(fmt)
        meta += u32(i * data_len)           # play region offset / length
        meta += u32(data_len)
        meta += u32(0) + u32(0)             # loop region (unused)
    names = b"".join(fixed_name(c[0], name_size) for c in CUES)
    waves = b"\0" * (data_len * n)          # silence

    bank_off = header_size
    meta_off = bank_off + bank_data_size
    names_off = meta_off + len(meta)
    waves_off = names_off + len(names)
    waves_off += (-waves_off) % alignment
    pad = waves_off - (names_off + len(names))

    h = b"WBND" + u32(46) + u32(44)         # version, header version
    h += u32(bank_off) + u32(bank_data_size)        # bank data
    h += u32(meta_off) + u32(len(meta))             # entry metadata
    h += u32(0) + u32(0)                            # seek tables (none)
    h += u32(names_off) + u32(len(names))           # entry names
    h += u32(waves_off) + u32(len(waves))           # entry wave data
    assert len(h) == header_size

    b = u32(0x00010000)                     # in-memory bank, has entry names
    b += u32(n) + fixed_name(WAVE_BANK_NAME)
    b += u32(meta_size) + u32(name_size) + u32(alignment)
    b += u32(0)                             # compact format (unused)
    b += u32(0) + u32(0)                    # build time (kept 0)
    assert len(b) == bank_data_size
    return h + b + meta + names + b"\0" * pad + waves


# --------------------------------------------------------------------------
# Sound bank (.xsb, format 43), read by SoundBank(AudioEngine, string)
# --------------------------------------------------------------------------
def make_xsb():
    n = len(CUES)
    header_size = 74 + 64                   # fixed header + bank name
    cue_names = b"".join(c[0].encode("ascii") + b"\0" for c in CUES)

    wb_names_off = header_size
    cue_names_off = wb_names_off + 64
    simple_cues_off = cue_names_off + len(cue_names)
    sounds_off = simple_cues_off + 5 * n

    sound_size = 10 + 9                     # complex sound, 1 clip entry
    event_size = 1 + 4 + 2 + 10             # 1 PlayWave event
    sound_offs = [sounds_off + i * (sound_size + event_size) for i in range(n)]

    simple = b""
    sounds = b""
    for i, (name, cat, loops) in enumerate(CUES):
        simple += u8(0x04) + u32(sound_offs[i])   # flags, sound offset
        s = u8(0x01)                        # flags: complex sound, no RPC/DSP
        s += u16(CATEGORIES.index(cat))
        s += u8(VOLUME_0DB)
        s += i16(0)                         # pitch
        s += u8(0)                          # priority
        s += u16(0)                         # (entry length / filter, unused)
        s += u8(1)                          # number of clips
        clip_off = sound_offs[i] + sound_size
        s += u8(VOLUME_0DB) + u32(clip_off) + u16(0) + u16(0)  # filter off
        assert len(s) == sound_size
        e = u8(1)                           # number of events
        e += u32(1)                         # event id 1 (PlayWave), time 0
        e += u16(0)                         # random offset
        e += u8(0) + u8(0)                  # unknown, event flags
        e += u16(i) + u8(0)                 # track index, wave bank index
        e += u8(LOOP_FOREVER if loops else 0)
        e += u16(0) + u16(0)                # pan angle, pan arc
        assert len(e) == event_size
        sounds += s + e

    h = b"SDBK"
    h += u16(0) + u16(43)                   # tool version, format version
    h += u16(0)                             # crc (not checked)
    h += u32(0) + u32(0)                    # last modified (kept 0)
    h += u8(1)                              # platform
    h += u16(n) + u16(0)                    # simple cues, complex cues
    h += u16(0) + u16(n)                    # unknown, total cues
    h += u8(1)                              # wave banks
    h += u16(n)                             # sounds
    h += u16(len(cue_names))
    h += u16(0)                             # unknown
    h += u32(simple_cues_off) + u32(NONE)   # simple / complex cue tables
    h += u32(cue_names_off)
    h += u32(NONE) + u32(NONE) + u32(NONE)  # unknown, variations, unknown
    h += u32(wb_names_off)
    h += u32(NONE) + u32(NONE)              # cue name hash table / values
    h += u32(sounds_off)
    assert len(h) == 74
    h += fixed_name(SOUND_BANK_NAME)
    out = h + fixed_name(WAVE_BANK_NAME) + cue_names + simple + sounds
    assert len(out) == sound_offs[-1] + sound_size + event_size
    return out


def main():
    out_dir = sys.argv[1] if len(sys.argv) > 1 else os.path.dirname(os.path.abspath(__file__))
    for file_name, data in (("MABS3.xgs", make_xgs()),
                            ("Wave Bank.xwb", make_xwb()),
                            ("Sound Bank.xsb", make_xsb())):
        path = os.path.join(out_dir, file_name)
        with open(path, "wb") as f:
            f.write(data)
        print("wrote %s (%d bytes)" % (path, len(data)))


if __name__ == "__main__":
    main()
