using System;

namespace ZALNOVIO.ETT.Core.Delegates
    {
    /// <summary>
    /// Shared callback signatures; all return void and pass at most one value.
    /// </summary>
    public static class ETTDelegates
        {


        //die Rückgabe ohne Wert
        public delegate void DelegateVoid();

        //die Rückgabe mit einem Bool
        public delegate void DelegateBoolean(bool _Flag);

        //die Rückgabe mit String
        public delegate void DelegateString(String _Text);

        //die Rückgabe mit 64-Bit Ganzzahl
        public delegate void DelegateInt64(Int64 _value);

        //die Rückgabe mit 32-Bit Ganzzahl
        public delegate void DelegateInt32(Int32 _value);

        //die Rückgabe mit einem Object
        public delegate void DelegateObject(Object _object);

        //die Rückgabe mit einer Exception
        public delegate void DelegateException(Exception _ex);

        //die Rückgabe mit einem TimeSpan
        public delegate void DelegateTimeSpan(TimeSpan _Diff);


        }

    }
