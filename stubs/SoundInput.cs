/*
 * Stand-in for the sound card input that the analyser reads. This machine has no audio input, so
 * it makes the signal itself: three steady tones (100 Hz, 1 kHz, 6 kHz) over white noise, with the
 * phase kept from one read to the next. It is not a driver; the analyser's FFT runs on what it
 * gives.
 */
using System;

namespace renbeRen.AudioAnalysis
{
    public class SoundInput
    {
        public const int SampleRate = 48000;
        private static readonly double[] Tones = { 100, 1000, 6000 };
        private readonly Random random = new Random();
        private long position;

        public void Read(double[] buffer)
        {
            for (int i = 0; i < buffer.Length; i++, position++)
            {
                double t = (double)position / SampleRate;
                double s = 0;
                foreach (double f in Tones)
                    s += 0.2 * Math.Sin(2 * Math.PI * f * t);
                buffer[i] = s + 0.02 * (random.NextDouble() * 2 - 1);
            }
        }
    }
}
