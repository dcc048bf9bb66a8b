// Stand-in for the interop assembly of the Fentetia audio driver: only the members that the PCEE
// programs call.
using System;

namespace Fentetia.Interop
{
    /// <summary>
    /// Carries the new value of a changed device setting.
    /// </summary>
    public class ValueChangedEventArgs<T> : EventArgs
    {
        private readonly T value;

        public ValueChangedEventArgs(T value)
        {
            this.value = value;
        }

        public T Value
        {
            get { return value; }
        }
    }
}
