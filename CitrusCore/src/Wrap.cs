using System;

namespace Citrus.Core
{
    public class Wrap<ItemType>
    {
        public delegate void ValueUpdateEventHandler(object sender, ValueUpdateEventArgs<ItemType> e);
        public event ValueUpdateEventHandler ValueUpdated;
        public event ValueUpdateEventHandler ValueUpdating;

        ItemType _value;
        public ItemType Value
        {
            get { return _value; }
            // The equality test runs twice, before and after ValueUpdating, so an unchanged value
            // raises no events, null over null included.
            set { ItemType oldValue = _value, newValue = value;
                if (object.Equals(oldValue, newValue)) return;
                // Handlers receive the old and new value; setting NewItem alters the assignment, and
                // setting it back to the old value cancels it.
                ValueUpdateEventArgs<ItemType> updating = new ValueUpdateEventArgs<ItemType>(oldValue, newValue);
                this.OnValueUpdating(updating);
                newValue = updating.NewItem;
                if (object.Equals(oldValue, newValue)) return;
                _value = newValue;
                this.OnValueUpdated(new ValueUpdateEventArgs<ItemType>(oldValue, newValue));
            }
        }

        public Wrap(params object[] args)
        {
            // With no arguments the value stays default; otherwise ItemType needs a public
            // constructor matching the arguments.
            if (args.Length > 0)
                this.Value = (ItemType)Activator.CreateInstance(typeof(ItemType), args);
        }

        public Wrap(ItemType t) { this.Value = t; }

        private Wrap()
        {
            this._value = default(ItemType);
        }

        void OnValueUpdating(ValueUpdateEventArgs<ItemType> e)
        {
            if (ValueUpdating != null)
            {
                ValueUpdating(this, e);
            }
        }

        void OnValueUpdated(ValueUpdateEventArgs<ItemType> e)
        {
            if(ValueUpdated != null)
            {
                ValueUpdated(this, e);
            }
        }

        /// <summary>
        /// Hides object.GetType, so callers see the wrapped type only when the static type is Wrap.
        /// </summary>
        public new Type GetType()
        {
            return typeof(ItemType);
        }

        public override string ToString()
        {
            if (this.Value == null)
                return null;
            return this.Value.ToString();
        }

        public override bool Equals(object obj)
        {
            // Compares the inner value, with another Wrap's inner value when obj is a Wrap.
            Wrap<ItemType> other = obj as Wrap<ItemType>;
            return object.Equals(this.Value, (object)other == null ? obj : other.Value);
        }

        public override int GetHashCode()
        {
            // Hashes the value, as Equals compares it.
            return this.Value == null ? 0 : this.Value.GetHashCode();
        }

        public static bool operator ==(Wrap<ItemType> T, ItemType t)
        {
            if (((object)T == null && t == null) || ((object)T != null && T.Value == null && t == null))
                return true;
            if ((((object)T == null || T.Value == null) && t != null) || (((object)T != null || T.Value != null) && t == null))
                return false;
            return T.Value.Equals(t);
        }

        public static bool operator !=(Wrap<ItemType> T, ItemType t)
        {
            return !(T == t);
        }

        /// <summary>
        /// A null Wrap yields default, as == treats it as a null value.
        /// </summary>
        public static implicit operator ItemType(Wrap<ItemType> t)
        {
            return (object)t == null ? default(ItemType) : t._value;
        }
    }
}
