// Stand-in for uLink's BitStream: the values written in order (approval data, initial data), read back in order.
using System;

namespace uLink
{
    public class BitStream
    {
        private readonly object[] values;
        private int readPos;

        internal BitStream(object[] values)
        {
            this.values = values ?? new object[0];
        }

        public T Read<T>(params object[] codecOptions)
        {
            if (readPos >= values.Length)
            {
                throw new InvalidOperationException("BitStream: no more values to read");
            }
            object v = values[readPos++];
            if (v is T || (v == null && default(T) == null))
            {
                return (T)v;
            }
            throw new InvalidCastException("BitStream: value " + v + " is not a " + typeof(T).Name);
        }
    }
}
