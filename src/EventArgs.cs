/*
 * Carries one typed value in an EventArgs subclass, so event handlers can read it through Value.
 */
using System;

namespace QuaroTro
{
    //---------------------------------------------------------------------------------------------------------

    public class EventArgs<T> : EventArgs
    {
        /// <summary>
        /// Set only in the constructor and never reassigned afterwards.
        /// </summary>
        private readonly T m_value;

        public EventArgs(T value)
        {
            m_value = value;
        }

        public T Value
        {
            get { return m_value; }
        }
    }
}
