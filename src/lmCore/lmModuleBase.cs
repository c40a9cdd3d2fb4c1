/*
 * The base of every device module. A module keeps its parameters by name; a property setter stores
 * the value and sends it through the device link, while Import stores what the device reports
 * without sending it back. Export lists the whole module, parameters and EQ bands, in the link's
 * line format, for a download to the device.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using lmEQ;

namespace lmCore
{
    public enum lmWorkMode
    {
        Manual,
        Auto,
    }

    public enum lmWorkSelect
    {
        Sing,
        Disco,
    }

    /// <summary>
    /// Linkage: the output's EQ follows the music work mode on the device; Independent: it does
    /// not.
    /// </summary>
    public enum lmEQControlMode
    {
        Linkage,
        Independent,
    }

    /// <summary>
    /// Filter modes of the output HPF and LPF. The modes from VariableQ_12dB on take their Q from
    /// the Q slider; the others have a fixed Q.
    /// </summary>
    public enum lmFMode
    {
        Butterworth_12dB,
        Bessel_12dB,
        LinkwitzRiley_12dB,
        VariableQ_12dB,
        VariableQ_24dB,
    }

    public enum lmUser
    {
        User,
        Admin,
    }

    public enum lmMusicInputPort
    {
        Port1,
        Port2,
    }

    public enum lmMusicInputGain
    {
        Gain0dB,
        Gain3dB,
        Gain6dB,
    }

    public abstract class lmModuleBase
    {
        public readonly int ModuleIndex;
        private readonly Dictionary<string, int> values = new Dictionary<string, int>();
        private static readonly lmEQ.lmEQ[] NoEQs = new lmEQ.lmEQ[0];

        /// <summary>
        /// The graph's filter points; a module without filters has none.
        /// </summary>
        public lmEQPoint[] FilterPoints = new lmEQPoint[0];

        protected lmModuleBase(int moduleIndex)
        {
            ModuleIndex = moduleIndex;
        }

        protected short Get([CallerMemberName] string name = null)
        {
            int value;
            values.TryGetValue(name, out value);
            return (short)value;
        }

        /// <summary>
        /// Stores the value and sends it to the device; the link drops it while no device is
        /// connected, and a later download carries it.
        /// </summary>
        protected void Set(int value, [CallerMemberName] string name = null)
        {
            values[name] = value;
            lmComm.lmCommService.GetInstance().UpdateModuleParam(ModuleIndex, name, value);
        }

        /// <summary>
        /// A default, stored without sending.
        /// </summary>
        protected void Init(string name, int value)
        {
            values[name] = value;
        }

        /// <summary>
        /// The EQ set that the pages and the graph show now.
        /// </summary>
        public virtual lmEQ.lmEQ[] EQs
        {
            get { return NoEQs; }
        }

        /// <summary>
        /// Every EQ set the module holds, shown or not.
        /// </summary>
        protected virtual lmEQ.lmEQ[][] EQSets
        {
            get { return new lmEQ.lmEQ[][] { EQs }; }
        }

        /// <summary>
        /// Copies the module's filter parameters into FilterPoints.
        /// </summary>
        public virtual void UpdateFilterPoints()
        {
        }

        /// <summary>
        /// Resets the bands of one set to flat and sends each of them.
        /// </summary>
        protected void ResetSet(lmEQ.lmEQ[] set)
        {
            for (int i = 0; i < set.Length; i++)
            {
                set[i].Reset(lmEQ.lmEQ.DefaultFreqIndex(i, set.Length));
                lmComm.lmCommService.GetInstance().UpdateModuleEQ(ModuleIndex, set[i]);
            }
        }

        public static string FormatParam(int moduleIndex, string name, int value)
        {
            return "P " + moduleIndex + " " + name + " " + value;
        }

        public static string FormatEQ(int moduleIndex, lmEQ.lmEQ eq)
        {
            return "EQ " + moduleIndex + " " + eq.group + " " + eq.index + " " + eq.freqIndex + " " + eq.gainIndex + " "
                + eq.QIndex + " " + eq.SIndex + " " + (int)eq.type;
        }

        public IEnumerable<string> Export()
        {
            foreach (KeyValuePair<string, int> kv in values)
                yield return FormatParam(ModuleIndex, kv.Key, kv.Value);
            foreach (lmEQ.lmEQ[] set in EQSets)
                foreach (lmEQ.lmEQ eq in set)
                    yield return FormatEQ(ModuleIndex, eq);
        }

        /// <summary>
        /// Takes one line the device reported for this module: "P m name value" or
        /// "EQ m group index freq gain q s type". A band the module does not hold is ignored.
        /// </summary>
        public void Import(string[] parts)
        {
            if (parts[0] == "P")
            {
                values[parts[2]] = int.Parse(parts[3]);
                UpdateFilterPoints();
                return;
            }
            int group = int.Parse(parts[2]), index = int.Parse(parts[3]);
            foreach (lmEQ.lmEQ[] set in EQSets)
            {
                foreach (lmEQ.lmEQ eq in set)
                {
                    if (eq.group == group && eq.index == index)
                    {
                        eq.freqIndex = Clamp(parts[4], lmEQBaseData.maxFreqIndex);
                        eq.gainIndex = Clamp(parts[5], lmEQBaseData.maxGainIndex);
                        eq.QIndex = Clamp(parts[6], lmEQBaseData.maxQValueIndex);
                        eq.SIndex = Clamp(parts[7], lmEQBaseData.maxSValueIndex);
                        eq.type = (lmEQType)int.Parse(parts[8]);
                    }
                }
            }
        }

        private static short Clamp(string text, short max)
        {
            return lmUtility.lmUtility.ConstrainValue(short.Parse(text), 0, max);
        }

        /// <summary>
        /// The entries first to first + count - 1 of the shared frequency table, as list texts.
        /// </summary>
        public static string[] FreqList(int first, int count)
        {
            string[] list = new string[count];
            double[] table = lmEQData.GetInstance().frequency;
            for (int i = 0; i < count; i++)
                list[i] = FormatFreq(table[first + i]);
            return list;
        }

        public static string FormatFreq(double f)
        {
            return f < 1000 ? f.ToString("0.#") + "Hz" : (f / 1000).ToString("0.##") + "kHz";
        }
    }
}
