/*
 * Stores any object and casts it to Type on each Value read, so a mismatch throws there.
 */
using System;

namespace Citrus.Core
{
    public class TypedObject<Type>
    {
        object _value;

        public TypedObject(object value)
        {
            _value = value;
        }

        public Type Value { get { return (Type)_value; } }
    }
}
