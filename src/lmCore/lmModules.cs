/*
 * The device's modules, one object each, shared by every page through lmModules.GetInstance():
 * system (volumes, input, keyboard lock), music with its DEQ, MIC, echo and reverb effects, and
 * the main, AUX1, AUX2 and surround outputs. Each parameter the pages set is a property over the
 * module's named values, so the device link sends it and a download carries it.
 */
using System;
using System.Collections.Generic;
using lmEQ;

namespace lmCore
{
    public class lmModules
    {
        /// <summary>
        /// The model name the caption shows before the version.
        /// </summary>
        public static string model = "Karaoke DSP";

        private static lmModules instance;

        /// <summary>
        /// The numbers passed here become each module's ModuleIndex in every "P" and "EQ" line.
        /// They equal each field's position in All, which Import relies on when it picks All[index]
        /// from the index a device line names.
        /// </summary>
        public lmSystemModule system = new lmSystemModule(0);
        public lmMusicModule music = new lmMusicModule(1);
        public lmMusicDEQModule musicDEQ = new lmMusicDEQModule(2);
        public lmMICModule mic = new lmMICModule(3);
        public lmEchoEffect echoEffect = new lmEchoEffect(4);
        public lmReverbEffect reverbEffect = new lmReverbEffect(5);
        /// <summary>
        /// The four outputs share the lmOutput type and its key names. Only their ModuleIndex, 6 to
        /// 9, tells their lines apart.
        /// </summary>
        public lmOutput mainOutput = new lmOutput(6);
        public lmOutput aux1 = new lmOutput(7);
        public lmOutput aux2 = new lmOutput(8);
        public lmOutput surOutput = new lmOutput(9);

        /// <summary>
        /// Creates the shared object on the first call and returns that same object afterwards.
        /// </summary>
        public static lmModules GetInstance()
        {
            if (instance == null)
                instance = new lmModules();
            return instance;
        }

        /// <summary>
        /// Builds a new array on every read. Its order sets the order of Export and the index
        /// mapping of Import.
        /// </summary>
        public lmModuleBase[] All
        {
            get { return new lmModuleBase[] { system, music, musicDEQ, mic, echoEffect, reverbEffect, mainOutput, aux1, aux2, surOutput }; }
        }

        /// <summary>
        /// Yields module 0's parameters and bands, then module 1's, and so on through module 9.
        /// </summary>
        public IEnumerable<string> Export()
        {
            foreach (lmModuleBase module in All)
                foreach (string line in module.Export())
                    yield return line;
        }

        /// <summary>
        /// Hands a line the device reported to the module it names; other lines are ignored.
        /// </summary>
        public void Import(string line)
        {
            // The line is split on single spaces with no trimming, so the parts are positional.
            string[] parts = line.Split(' ');
            int index;
            // Drops lines with fewer than four parts, a tag other than P or EQ, or a module number
            // that is not an integer. For example, "P 3 hpf 12" passes with index 3.
            if (parts.Length < 4 || (parts[0] != "P" && parts[0] != "EQ") || !int.TryParse(parts[1], out index))
                return;
            // Only indexes 0 to 9 are handed on. An EQ line needs nine parts because the module
            // reads parts[2] through parts[8], while a P line needs only the four checked above.
            // Later parts that are not numbers still reach int.Parse in the module and throw
            // there.
            if (index >= 0 && index < All.Length && (parts[0] == "P" || parts.Length >= 9))
                All[index].Import(parts);
        }
    }

    public class lmSystemModule : lmModuleBase
    {
        public lmSystemModule(int index) : base(index)
        {
            // Init stores defaults without sending them, so building the module never calls the
            // link. These defaults appear in Export. A key never initialised reads as 0 through
            // Get, and it is left out of Export until it is set or imported.
            Init("musicMaxVolume", 82);
            Init("micMaxVolume", 82);
            Init("effectMaxVolume", 70);
            Init("musicVolume", 40);
            Init("micVolume", 40);
            Init("effectVolume", 35);
            // Stored as the enum's number, so Admin is 1.
            Init("user", (int)lmUser.Admin);
        }

        /// <summary>Number of modes (presets) the device keeps.</summary>
        public const int DeviceModeCount = 5;

        /// <summary>
        /// Each property's own name becomes its key, through CallerMemberName. Renaming a property
        /// therefore changes the name sent to the device, exported, and matched by Import.
        /// </summary>
        public short musicMaxVolume { get { return Get(); } set { Set(value); } }
        public short micMaxVolume { get { return Get(); } set { Set(value); } }
        public short effectMaxVolume { get { return Get(); } set { Set(value); } }
        public short musicVolume { get { return Get(); } set { Set(value); } }
        public short micVolume { get { return Get(); } set { Set(value); } }
        public short effectVolume { get { return Get(); } set { Set(value); } }
        /// <summary>
        /// Stored as 1 or 0. Any nonzero value reported by the device reads as true.
        /// </summary>
        public bool isAutoLockKeyboard { get { return Get() != 0; } set { Set(value ? 1 : 0); } }
        /// <summary>The number that unlocks the keyboard lock.</summary>
        public short lockPassword { get { return Get(); } set { Set(value); } }
        public short deviceMode { get { return Get(); } set { Set(value); } }
        /// <summary>
        /// An imported number outside the enum casts to an unnamed value of the enum rather than
        /// failing.
        /// </summary>
        public lmUser user { get { return (lmUser)Get(); } set { Set((int)value); } }
        public lmMusicInputPort musicInputPort { get { return (lmMusicInputPort)Get(); } set { Set((int)value); } }
        public lmMusicInputGain musicInputGain { get { return (lmMusicInputGain)Get(); } set { Set((int)value); } }
    }

    public class lmMusicModule : lmModuleBase
    {
        /// <summary>
        /// Takes the first 81 entries of the shared frequency table, so hpfFreq ranges from 0 to
        /// 80.
        /// </summary>
        public static readonly string[] MUSIC_HPFFreqs = FreqList(0, 81);

        /// <summary>
        /// Both sets are held for the module's life. Import updates every band whose group and
        /// index match, across both sets. So a device line reaches exactly one band only while the
        /// two sets differ in group or index.
        /// </summary>
        private readonly lmEQ.lmEQ[] singEQs = lmEQ.lmEQ.CreateSet(9, 0);
        private readonly lmEQ.lmEQ[] discoEQs = lmEQ.lmEQ.CreateSet(9, 1);

        public lmMusicModule(int index) : base(index)
        {
            // Passes 80, the last index of MUSIC_HPFFreqs. UpdateFilterPoints writes into this
            // single point at position 0.
            FilterPoints = new lmEQPoint[] { new lmEQPoint(lmFPointType.Highpass, 0, 0, (short)(MUSIC_HPFFreqs.Length - 1)) };
        }

        public int EQCount { get { return EQs.Length; } }

        /// <summary>Music keeps one EQ set for each work select.</summary>
        public override lmEQ.lmEQ[] EQs { get { return _workSelect == lmWorkSelect.Sing ? singEQs : discoEQs; } }
        /// <summary>
        /// Returns both sets, Sing then Disco, so Export lists the hidden set too and Import can
        /// reach its bands.
        /// </summary>
        protected override lmEQ.lmEQ[][] EQSets { get { return new lmEQ.lmEQ[][] { singEQs, discoEQs }; } }

        public short hpfFreq { get { return Get(); } set { Set(value); } }
        public int currEQIndex { get { return Get(); } set { Set(value); } }
        public bool isPass { get { return Get() != 0; } set { Set(value ? 1 : 0); } }
        /// <summary>
        /// Names the key "workMode" explicitly because this property's own name would give
        /// "_workMode". The workMode setter's CallerMemberName gives "workMode", so both read and
        /// write the same value.
        /// </summary>
        public lmWorkMode _workMode { get { return (lmWorkMode)Get("workMode"); } }
        public lmWorkMode workMode { get { return _workMode; } set { Set((int)value); } }
        /// <summary>
        /// EQs reads this value. Changing workSelect switches which set the pages see, without
        /// copying any bands.
        /// </summary>
        public lmWorkSelect _workSelect { get { return (lmWorkSelect)Get("workSelect"); } }
        public lmWorkSelect workSelect { get { return _workSelect; } set { Set((int)value); } }
        /// <summary>
        /// Derived from workMode and not stored under its own key.
        /// </summary>
        public bool isAuto { get { return _workMode == lmWorkMode.Auto; } }

        /// <summary>
        /// Import calls this after every P line. Set does not call it, so after a property change
        /// the graph's point only follows once this runs.
        /// </summary>
        public override void UpdateFilterPoints()
        {
            FilterPoints[0].EQ.freqIndex = hpfFreq;
        }

        /// <summary>Resets the EQ set of the current work select.</summary>
        public void Reset()
        {
            // Resets only the set the current work select shows; the other set keeps its bands.
            ResetSet(EQs);
        }
    }

    public enum lmDEQWorkMode
    {
        Off,
        Compress,
        Expand,
    }

    /// <summary>
    /// Holds a single band set and stores a work mode for each band under its own key.
    /// </summary>
    public class lmMusicDEQModule : lmModuleBase
    {
        private readonly lmEQ.lmEQ[] eqs = lmEQ.lmEQ.CreateSet(4, 0);

        public lmMusicDEQModule(int index) : base(index)
        {
        }

        public override lmEQ.lmEQ[] EQs { get { return eqs; } }
        public int EQCount { get { return eqs.Length; } }
        public int currEQIndex { get { return Get(); } set { Set(value); } }
        public bool isPass { get { return Get() != 0; } set { Set(value ? 1 : 0); } }

        public lmDEQWorkMode GetWorkMode(int band)
        {
            // The key is built from the band number; band 2 reads "deqWorkMode2". A band that was
            // never set reads as Off, which is 0. The band is not checked against EQCount, so any
            // number makes its own key.
            return (lmDEQWorkMode)Get("deqWorkMode" + band);
        }

        public void SetWorkMode(int band, lmDEQWorkMode mode)
        {
            // The explicit name replaces the CallerMemberName default, so the key sent is
            // "deqWorkMode" followed by the band.
            Set((int)mode, "deqWorkMode" + band);
        }

        public void ResetEQs()
        {
            ResetSet(eqs);
        }
    }

    public class lmMICModule : lmModuleBase
    {
        /// <summary>
        /// Takes table entries 0 to 100, so hpf ranges from 0 to 100.
        /// </summary>
        public static readonly string[] MIC_HPFFreqs = FreqList(0, 101);
        public static readonly string[] MIC_FBEs = { "Off", "2Hz", "4Hz", "6Hz", "8Hz", "10Hz" };

        private readonly lmEQ.lmEQ[] eqs = lmEQ.lmEQ.CreateSet(15, 0);

        public lmMICModule(int index) : base(index)
        {
            FilterPoints = new lmEQPoint[] { new lmEQPoint(lmFPointType.Highpass, 0, 0, (short)(MIC_HPFFreqs.Length - 1)) };
        }

        public override lmEQ.lmEQ[] EQs { get { return eqs; } }
        public int EQCount { get { return eqs.Length; } }
        /// <summary>
        /// Reads the key "currEQIndex" and has no setter here. Within this code, only Import
        /// changes it.
        /// </summary>
        public int _currEQIndex { get { return Get("currEQIndex"); } }
        public bool isPass { get { return Get() != 0; } set { Set(value ? 1 : 0); } }
        public short hpf { get { return Get(); } set { Set(value); } }
        public short fbe { get { return Get(); } set { Set(value); } }
        public short al { get { return Get(); } set { Set(value); } }
        public short at { get { return Get(); } set { Set(value); } }
        public short rt { get { return Get(); } set { Set(value); } }
        public short ratio { get { return Get(); } set { Set(value); } }

        public override void UpdateFilterPoints()
        {
            // Copies hpf into the single high-pass point.
            FilterPoints[0].EQ.freqIndex = hpf;
        }

        public void Reset()
        {
            ResetSet(eqs);
        }
    }

    public class lmEchoEffect : lmModuleBase
    {
        /// <summary>
        /// Takes table entries 0 to 120 for echoHPF.
        /// </summary>
        public static readonly string[] EFFECT_HPFFreqs = FreqList(0, 121);
        /// <summary>
        /// Starts at table entry 140. With count maxFreqIndex - 139, the last entry is 140 + count
        /// - 1 = maxFreqIndex, the table's top.
        /// </summary>
        public static readonly string[] EFFECT_LPFFreqs = FreqList(140, lmEQBaseData.maxFreqIndex - 139);
        /// <summary>Where EFFECT_LPFFreqs starts in the shared frequency table.</summary>
        public readonly short lpfIndexOffset = 140;

        private readonly lmEQ.lmEQ[] eqs = lmEQ.lmEQ.CreateSet(5, 0);

        public lmEchoEffect(int index) : base(index)
        {
            // Position 0 is the high-pass point and position 1 the low-pass point.
            // UpdateFilterPoints writes by these positions.
            FilterPoints = new lmEQPoint[]
            {
                new lmEQPoint(lmFPointType.Highpass, 0, 0, (short)(EFFECT_HPFFreqs.Length - 1)),
                new lmEQPoint(lmFPointType.Lowpass, lmEQBaseData.maxFreqIndex, lpfIndexOffset, lmEQBaseData.maxFreqIndex),
            };
            // The default is the list's last index, maxFreqIndex - 140. Plus the offset, this
            // places the LPF point at the table's top entry.
            Init("echoLPF", EFFECT_LPFFreqs.Length - 1);
        }

        public override lmEQ.lmEQ[] EQs { get { return eqs; } }
        public int BandCount { get { return eqs.Length; } }
        public int currEQIndex { get { return Get(); } set { Set(value); } }
        public bool isPass { get { return Get() != 0; } set { Set(value ? 1 : 0); } }
        public short echoLevel { get { return Get(); } set { Set(value); } }
        public bool echoLevelPhase { get { return Get() != 0; } set { Set(value ? 1 : 0); } }
        public short directLevel { get { return Get(); } set { Set(value); } }
        public bool directLevelPhase { get { return Get() != 0; } set { Set(value ? 1 : 0); } }
        public short echoHPF { get { return Get(); } set { Set(value); } }
        /// <summary>
        /// Holds an index into EFFECT_LPFFreqs, not into the shared table.
        /// </summary>
        public short echoLPF { get { return Get(); } set { Set(value); } }
        public short echoPreDelay { get { return Get(); } set { Set(value); } }
        public short echoDelayTime { get { return Get(); } set { Set(value); } }
        public short echoRepeat { get { return Get(); } set { Set(value); } }
        public short echoRChPreDelay { get { return Get(); } set { Set(value); } }
        public short echoRChDelayTime { get { return Get(); } set { Set(value); } }

        public override void UpdateFilterPoints()
        {
            FilterPoints[0].EQ.freqIndex = echoHPF;
            // Converts the list index to a table index; echoLPF 0 becomes table entry 140.
            FilterPoints[1].EQ.freqIndex = (short)(echoLPF + lpfIndexOffset);
        }

        public void ResetEQs()
        {
            ResetSet(eqs);
        }
    }

    /// <summary>
    /// Has no EQ set or filter points, so it keeps the base's empty EQs, empty FilterPoints and
    /// no-op UpdateFilterPoints.
    /// </summary>
    public class lmReverbEffect : lmModuleBase
    {
        public lmReverbEffect(int index) : base(index)
        {
            // Uses the echo's LPF list for both LPFs and defaults each to that list's last index.
            Init("reverbMicLPF", lmEchoEffect.EFFECT_LPFFreqs.Length - 1);
            Init("reverbMusicLPF", lmEchoEffect.EFFECT_LPFFreqs.Length - 1);
        }

        public short reverbMicLevel { get { return Get(); } set { Set(value); } }
        public bool reverbMicLevelPhase { get { return Get() != 0; } set { Set(value ? 1 : 0); } }
        public short directMicLevel { get { return Get(); } set { Set(value); } }
        public bool directMicLevelPhase { get { return Get() != 0; } set { Set(value ? 1 : 0); } }
        public short reverbMusicLevel { get { return Get(); } set { Set(value); } }
        public bool reverbMusicLevelPhase { get { return Get() != 0; } set { Set(value ? 1 : 0); } }
        public short reverbMicHPF { get { return Get(); } set { Set(value); } }
        public short reverbMicLPF { get { return Get(); } set { Set(value); } }
        public short reverbMusicHPF { get { return Get(); } set { Set(value); } }
        public short reverbMusicLPF { get { return Get(); } set { Set(value); } }
        public short reverbPreDelay { get { return Get(); } set { Set(value); } }
        public short reverbTime { get { return Get(); } set { Set(value); } }
        public short reverbBassDamp { get { return Get(); } set { Set(value); } }
        public short reverbTrebleDamp { get { return Get(); } set { Set(value); } }
    }

    /// <summary>
    /// The filters and mix levels of an output. The HPF list starts at the shared frequency
    /// table's first entry, the LPF list lpfIndexOffset entries later.
    /// </summary>
    public class lmOutputBase : lmModuleBase
    {
        /// <summary>
        /// Takes table entries 0 to 160 for hpfFreq.
        /// </summary>
        public static readonly string[] OUTPUT_HPFFreqs = FreqList(0, 161);
        /// <summary>
        /// Starts at table entry 80 and ends at maxFreqIndex, so the HPF and LPF ranges overlap
        /// from 80 to 160.
        /// </summary>
        public static readonly string[] OUTPUT_LPFFreqs = FreqList(80, lmEQBaseData.maxFreqIndex - 79);
        /// <summary>
        /// The first 60 Q table entries, shown with two decimals. hpfQ and lpfQ index into these
        /// entries.
        /// </summary>
        public static readonly string[] OUTPUT_FQs = QList(60);
        /// <summary>
        /// Must equal the 80 passed to FreqList for OUTPUT_LPFFreqs.
        /// </summary>
        public readonly short lpfIndexOffset = 80;

        /// <summary>The mix channels of the level panel: music, MIC, effect and the output itself.</summary>
        public const int LevelCount = 4;

        public lmOutputBase(int index) : base(index)
        {
            FilterPoints = new lmEQPoint[]
            {
                new lmEQPoint(lmFPointType.Highpass, 0, 0, (short)(OUTPUT_HPFFreqs.Length - 1)),
                new lmEQPoint(lmFPointType.Lowpass, lmEQBaseData.maxFreqIndex, lpfIndexOffset, lmEQBaseData.maxFreqIndex),
            };
            // Defaults to the top of the LPF list, which maps to table entry maxFreqIndex.
            Init("lpfFreq", OUTPUT_LPFFreqs.Length - 1);
            // Index 10 of the Q table. It only has an effect once the filter type is one of the
            // VariableQ modes.
            Init("hpfQ", 10);
            Init("lpfQ", 10);
            // Four channels times two work selects make eight stored levels, each starting at 60.
            for (int ch = 0; ch < LevelCount; ch++)
            {
                Init(LevelName(ch, lmWorkSelect.Sing), 60);
                Init(LevelName(ch, lmWorkSelect.Disco), 60);
            }
        }

        public short hpfFreq { get { return Get(); } set { Set(value); } }
        public short hpfQ { get { return Get(); } set { Set(value); } }
        public lmFMode hpfType { get { return (lmFMode)Get(); } set { Set((int)value); } }
        public short lpfFreq { get { return Get(); } set { Set(value); } }
        public short lpfQ { get { return Get(); } set { Set(value); } }
        public lmFMode lpfType { get { return (lmFMode)Get(); } set { Set((int)value); } }

        /// <summary>The level of one mix channel for a work select.</summary>
        public short GetLevel(int ch, lmWorkSelect ws)
        {
            return Get(LevelName(ch, ws));
        }

        public void SetLevel(int ch, lmWorkSelect ws, short value)
        {
            Set(value, LevelName(ch, ws));
        }

        private static string LevelName(int ch, lmWorkSelect ws)
        {
            // The enum's name is appended to the key, so channel 2 under Disco gives
            // "level2Disco". This text is the name the device link receives.
            return "level" + ch + ws;
        }

        /// <summary>
        /// Sets each point's order and Q from its mode, then moves both points. The LPF list index
        /// is shifted by lpfIndexOffset, so lpfFreq 0 becomes table entry 80.
        /// </summary>
        public override void UpdateFilterPoints()
        {
            SetShape(FilterPoints[0], hpfType, hpfQ);
            SetShape(FilterPoints[1], lpfType, lpfQ);
            FilterPoints[0].EQ.freqIndex = hpfFreq;
            FilterPoints[1].EQ.freqIndex = (short)(lpfFreq + lpfIndexOffset);
        }

        private static void SetShape(lmEQPoint p, lmFMode mode, short qIndex)
        {
            // Indexed by the enum's number for the first three modes: Butterworth 0.707, Bessel
            // 0.577, LinkwitzRiley 0.5.
            double[] fixedQ = { 0.707, 0.577, 0.5 };
            // Only VariableQ_24dB gives order 4; every other mode gives order 2.
            p.order = mode == lmFMode.VariableQ_24dB ? 4 : 2;
            // Relies on the enum's order: the two VariableQ modes read the Q table and the rest
            // read fixedQ. For example, Bessel_12dB gives 0.577, and VariableQ_24dB with hpfQ 10
            // gives Q[10] at order 4.
            p.q = mode >= lmFMode.VariableQ_12dB ? lmEQData.GetInstance().Q[qIndex] : fixedQ[(int)mode];
        }

        private static string[] QList(int count)
        {
            string[] list = new string[count];
            for (int i = 0; i < count; i++)
                list[i] = lmEQData.GetInstance().Q[i].ToString("0.00");
            return list;
        }
    }

    public class lmOutput : lmOutputBase
    {
        /// <summary>
        /// All four outputs build their set with the same arguments. ModuleIndex in each line is
        /// what separates them.
        /// </summary>
        private readonly lmEQ.lmEQ[] eqs = lmEQ.lmEQ.CreateSet(7, 0);

        public lmOutput(int index) : base(index)
        {
        }

        public override lmEQ.lmEQ[] EQs { get { return eqs; } }
        public int EQCount { get { return eqs.Length; } }
        public bool isPass { get { return Get() != 0; } set { Set(value ? 1 : 0); } }
        public bool leftChMute { get { return Get() != 0; } set { Set(value ? 1 : 0); } }
        public bool rightChMute { get { return Get() != 0; } set { Set(value ? 1 : 0); } }
        public short leftChDelay { get { return Get(); } set { Set(value); } }
        public short rightChDelay { get { return Get(); } set { Set(value); } }
        public lmEQControlMode cm { get { return (lmEQControlMode)Get(); } set { Set((int)value); } }

        public void ResetEQs()
        {
            ResetSet(eqs);
        }
    }
}
