using System;

namespace Citrus.Core
{
    /// <summary>
    /// Both items are settable; Wrap reads NewItem back after raising ValueUpdating.
    /// </summary>
    public class ValueUpdateEventArgs<Item> : EventArgs
    {
        Item _oldItem;
        Item _newItem;

        public Item OldItem
        {
            get { return _oldItem; }
            set { _oldItem = value; }
        }

        public Item NewItem
        {
            get { return _newItem; }
            set { _newItem = value; }
        }

        public ValueUpdateEventArgs(Item oldItem, Item newItem)
        {
            _oldItem = oldItem;
            _newItem = newItem;
        }
    }
}
