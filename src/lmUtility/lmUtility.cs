/*
 * Shared helpers of the controller: the value clamp used by the EQ and slider controls, the event
 * argument types the controls and forms raise, the EQ mode and operation options, and the
 * delegates of the device link's callbacks.
 */
using System;

namespace lmUtility
{
    public static class lmUtility
    {
        /// <summary>
        /// Clamps value into [min, max]; 40 with 0 and 30 gives 30.
        /// </summary>
        public static short ConstrainValue(short value, short min, short max)
        {
            if (value < min) return min;
            if (value > max) return max;
            return value;
        }
    }

    public delegate void OutputInfoHandler(string info);
    public delegate void ConnectEndHandler(bool isConnected, lmComm.lmCommProcess commProcess);
    public delegate void OfflineHandler();
    public delegate void ConnectHandler();

    /// <summary>
    /// Options of the work mode panel: Manual and Auto are work modes, Sing and Disco work selects.
    /// </summary>
    public enum EQModeOption
    {
        Manual,
        Auto,
        Sing,
        Disco,
    }

    /// <summary>
    /// Options an EQ page can be told: the four mode options, and the reset and pass operations of
    /// the reset and pass panel.
    /// </summary>
    public enum lmEQOptions
    {
        Manual,
        Auto,
        Sing,
        Disco,
        Reset,
        Pass,
        Unpass,
    }

    public class EQChangedEventArgs : EventArgs
    {
        public lmEQ.lmEQ _eq;
        public EQChangedEventArgs(lmEQ.lmEQ eq) { _eq = eq; }
    }

    public class lmSliderValueEventArgs : EventArgs
    {
        public short _value;
        public lmSliderValueEventArgs(short value) { _value = value; }
    }

    public class lmPhaseValueEventArgs : EventArgs
    {
        public bool _phase;
        public lmPhaseValueEventArgs(bool phase) { _phase = phase; }
    }

    public class FilterChangedEventArgs : EventArgs
    {
        public lmEQ.lmEQPoint _fPoint;
        public FilterChangedEventArgs(lmEQ.lmEQPoint fPoint) { _fPoint = fPoint; }
    }

    public class DeviceModeEventArgs : EventArgs
    {
        public int modeIndex;
        public DeviceModeEventArgs(int index) { modeIndex = index; }
    }

    public class EQModeOptionEventArgs : EventArgs
    {
        public EQModeOption option;
        public EQModeOptionEventArgs(EQModeOption opt) { option = opt; }
    }

    public class EQOptionEventArgs : EventArgs
    {
        public lmEQOptions option;
        public EQOptionEventArgs(lmEQOptions opt) { option = opt; }
    }

    public class InputKeyLockPasswordModeEventArgs : EventArgs
    {
        public bool _isFlag;
        public InputKeyLockPasswordModeEventArgs(bool flag) { _isFlag = flag; }
    }
}
