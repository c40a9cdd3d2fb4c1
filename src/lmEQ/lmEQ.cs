/*
 * The EQ model shared by the modules, the band editors and the curve graph. An lmEQ band holds
 * indexes into the lmEQData tables (frequency, gain, Q and S), its filter type and its place in
 * its module. lmEQPoint is a high-pass or low-pass point of the graph, an lmEQ whose frequency
 * index is held between the point's bounds. lmEQCurve computes the response the graph draws.
 */
using System;
using System.Collections.Generic;

namespace lmEQ
{
    public enum lmEQType
    {
        Peaking,
        LowShelf,
        HighShelf,
    }

    public enum lmFPointType
    {
        Highpass,
        Lowpass,
    }

    /// <summary>
    /// The value of a band that an editor is asked to focus.
    /// </summary>
    public enum EQValueType
    {
        Gain,
        Freq,
        Q,
    }

    /// <summary>
    /// The highest index of each table, kept in step with lmEQData.
    /// </summary>
    public static class lmEQBaseData
    {
        public const short maxFreqIndex = 240;
        public const short maxGainIndex = 72;
        public const short maxQValueIndex = 100;
        public const short maxSValueIndex = 100;
        /// <summary>Gain index of 0 dB: -24 dB plus 48 steps of 0.5 dB.</summary>
        public const short zeroGainIndex = 48;
        public const short defaultQIndex = 30;
    }

    /// <summary>
    /// The tables the indexes point into: 241 frequencies spaced evenly on a log scale from 19.7 Hz
    /// to 22 kHz, gains from -24 dB to +12 dB in 0.5 dB steps, and Q and S from 0.4 to 128 on a
    /// log scale.
    /// </summary>
    public class lmEQData
    {
        private static lmEQData instance;

        public readonly double[] frequency = LogTable(19.7, 22000, lmEQBaseData.maxFreqIndex);
        public readonly double[] gain = new double[lmEQBaseData.maxGainIndex + 1];
        public readonly double[] Q = LogTable(0.4, 128, lmEQBaseData.maxQValueIndex);
        public readonly double[] S = LogTable(0.4, 128, lmEQBaseData.maxSValueIndex);

        private lmEQData()
        {
            for (int i = 0; i < gain.Length; i++)
                gain[i] = -24 + i * 0.5;
        }

        public static lmEQData GetInstance()
        {
            if (instance == null)
                instance = new lmEQData();
            return instance;
        }

        private static double[] LogTable(double first, double last, int maxIndex)
        {
            double[] table = new double[maxIndex + 1];
            for (int i = 0; i <= maxIndex; i++)
                table[i] = Math.Round(first * Math.Pow(last / first, (double)i / maxIndex), first < 1 ? 2 : 1);
            return table;
        }

        /// <summary>
        /// The index whose entry lies nearest to value; on the log tables nearness is a ratio.
        /// </summary>
        public static short NearestIndex(double[] table, double value, bool logScale)
        {
            short best = 0;
            double bestDist = double.MaxValue;
            for (short i = 0; i < table.Length; i++)
            {
                double d = logScale ? Math.Abs(Math.Log(table[i] / value)) : Math.Abs(table[i] - value);
                if (d < bestDist)
                {
                    bestDist = d;
                    best = i;
                }
            }
            return best;
        }
    }

    public class lmEQ
    {
        public short freqIndex;
        public short gainIndex = lmEQBaseData.zeroGainIndex;
        public short QIndex = lmEQBaseData.defaultQIndex;
        public short SIndex = lmEQBaseData.defaultQIndex;
        public lmEQType type = lmEQType.Peaking;
        /// <summary>Band number shown on the band editor and the graph, from 1.</summary>
        public int index;
        /// <summary>Which of its module's EQ sets the band belongs to (a work select, say).</summary>
        public int group;

        public lmEQ(int index, short freqIndex)
        {
            this.index = index;
            this.freqIndex = freqIndex;
        }

        public double Freq { get { return lmEQData.GetInstance().frequency[freqIndex]; } }
        public double Gain { get { return lmEQData.GetInstance().gain[gainIndex]; } }
        public double Q { get { return lmEQData.GetInstance().Q[QIndex]; } }
        public double S { get { return lmEQData.GetInstance().S[SIndex]; } }

        /// <summary>
        /// Sets the band back to a flat peaking band at its default frequency.
        /// </summary>
        public void Reset(short defaultFreqIndex)
        {
            freqIndex = defaultFreqIndex;
            gainIndex = lmEQBaseData.zeroGainIndex;
            QIndex = lmEQBaseData.defaultQIndex;
            SIndex = lmEQBaseData.defaultQIndex;
            type = lmEQType.Peaking;
        }

        /// <summary>
        /// A set of count bands spread evenly over the frequency table, numbered from 1.
        /// </summary>
        public static lmEQ[] CreateSet(int count, int group)
        {
            lmEQ[] eqs = new lmEQ[count];
            for (int i = 0; i < count; i++)
            {
                eqs[i] = new lmEQ(i + 1, DefaultFreqIndex(i, count));
                eqs[i].group = group;
            }
            return eqs;
        }

        public static short DefaultFreqIndex(int i, int count)
        {
            return (short)(20 + i * (lmEQBaseData.maxFreqIndex - 40) / Math.Max(1, count - 1));
        }
    }

    /// <summary>
    /// A filter point of the graph. Its EQ's frequency index counts in the shared frequency table
    /// and is kept between minIndex and maxIndex; order and q shape the drawn slope.
    /// </summary>
    public class lmEQPoint
    {
        public lmFPointType fType;
        public lmEQ EQ;
        public short minIndex;
        public short maxIndex;
        public int order = 2;
        public double q = 0.707;

        public lmEQPoint(lmFPointType type, short freqIndex, short minIndex, short maxIndex)
        {
            fType = type;
            EQ = new lmEQ(0, freqIndex);
            this.minIndex = minIndex;
            this.maxIndex = maxIndex;
        }
    }

    /// <summary>
    /// Magnitude response of the bands and filters as 48 kHz biquads (RBJ audio EQ cookbook).
    /// </summary>
    public static class lmEQCurve
    {
        public const double SampleRate = 48000;

        public static double ResponseDb(IEnumerable<lmEQ> eqs, IEnumerable<lmEQPoint> filters, bool eqPass, double freq)
        {
            double db = 0;
            if (eqs != null && !eqPass)
            {
                foreach (lmEQ eq in eqs)
                    db += BandDb(eq, freq);
            }
            if (filters != null)
            {
                foreach (lmEQPoint p in filters)
                    db += FilterDb(p, freq);
            }
            return db;
        }

        public static double BandDb(lmEQ eq, double freq)
        {
            double A = Math.Pow(10, eq.Gain / 40);
            double w0 = 2 * Math.PI * eq.Freq / SampleRate;
            double cs = Math.Cos(w0), sn = Math.Sin(w0);
            if (eq.type == lmEQType.Peaking)
            {
                double alpha = sn / (2 * eq.Q);
                return BiquadDb(1 + alpha * A, -2 * cs, 1 - alpha * A, 1 + alpha / A, -2 * cs, 1 - alpha / A, freq);
            }
            double alphaS = sn / 2 * Math.Sqrt(Math.Max(0, (A + 1 / A) * (1 / eq.S - 1) + 2));
            double k = 2 * Math.Sqrt(A) * alphaS;
            if (eq.type == lmEQType.LowShelf)
                return BiquadDb(A * ((A + 1) - (A - 1) * cs + k), 2 * A * ((A - 1) - (A + 1) * cs), A * ((A + 1) - (A - 1) * cs - k),
                    (A + 1) + (A - 1) * cs + k, -2 * ((A - 1) + (A + 1) * cs), (A + 1) + (A - 1) * cs - k, freq);
            return BiquadDb(A * ((A + 1) + (A - 1) * cs + k), -2 * A * ((A - 1) + (A + 1) * cs), A * ((A + 1) + (A - 1) * cs - k),
                (A + 1) - (A - 1) * cs + k, 2 * ((A - 1) - (A + 1) * cs), (A + 1) - (A - 1) * cs - k, freq);
        }

        public static double FilterDb(lmEQPoint p, double freq)
        {
            double w0 = 2 * Math.PI * p.EQ.Freq / SampleRate;
            double cs = Math.Cos(w0), alpha = Math.Sin(w0) / (2 * p.q);
            double stage;
            if (p.fType == lmFPointType.Highpass)
                stage = BiquadDb((1 + cs) / 2, -(1 + cs), (1 + cs) / 2, 1 + alpha, -2 * cs, 1 - alpha, freq);
            else
                stage = BiquadDb((1 - cs) / 2, 1 - cs, (1 - cs) / 2, 1 + alpha, -2 * cs, 1 - alpha, freq);
            return stage * Math.Max(1, p.order / 2);
        }

        private static double BiquadDb(double b0, double b1, double b2, double a0, double a1, double a2, double freq)
        {
            double w = 2 * Math.PI * freq / SampleRate;
            double c1 = Math.Cos(w), s1 = Math.Sin(w), c2 = Math.Cos(2 * w), s2 = Math.Sin(2 * w);
            double nr = b0 + b1 * c1 + b2 * c2, ni = b1 * s1 + b2 * s2;
            double dr = a0 + a1 * c1 + a2 * c2, di = a1 * s1 + a2 * s2;
            return 10 * Math.Log10((nr * nr + ni * ni) / (dr * dr + di * di));
        }
    }
}
