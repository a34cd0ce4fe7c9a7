/*
 * Checks that Wrap<T> raises its change events only on real changes, lets an updating handler
 * cancel or alter a value, and treats an empty or null wrap as equal to null. It also checks that
 * TypedObject<T> casts its value only when Value is read.
 */
using System;
using Citrus.Core;
using Xunit;

namespace Citrus.Core.Tests
{
    public class WrapTests
    {
        [Fact]
        public void EventsFireOnceForEachRealChange()
        {
            Wrap<string> wrap = new Wrap<string>();
            int updating = 0, updated = 0;
            wrap.ValueUpdating += (sender, e) => updating++;
            wrap.ValueUpdated += (sender, e) => updated++;
            wrap.Value = null;
            wrap.Value = "a";
            wrap.Value = new string('a', 1);
            wrap.Value = "b";
            Assert.Equal(2, updating);
            Assert.Equal(2, updated);
        }

        [Fact]
        public void UpdatingHandlerCancelsOrAltersTheChange()
        {
            Wrap<string> wrap = new Wrap<string>("a");
            int updated = 0;
            // Setting NewItem back to OldItem cancels the change, and ValueUpdated does not fire.
            // Any other edit is what gets stored, as with "b" becoming "b!".
            wrap.ValueUpdating += (sender, e) => e.NewItem = e.NewItem == "cancel" ? e.OldItem : e.NewItem + "!";
            wrap.ValueUpdated += (sender, e) => updated++;
            wrap.Value = "cancel";
            Assert.Equal("a", wrap.Value);
            Assert.Equal(0, updated);
            wrap.Value = "b";
            Assert.Equal("b!", wrap.Value);
            Assert.Equal(1, updated);
        }

        [Fact]
        public void EqualityOnEmptyNullAndEqualWraps()
        {
            Wrap<string> empty = new Wrap<string>();
            // An empty wrap equals null, hashes to 0, compares == null and casts to null.
            Assert.True(empty.Equals(null));
            Assert.False(empty.Equals("a"));
            Assert.Equal(0, empty.GetHashCode());
            Assert.True(empty == null);
            Assert.Null((string)empty);

            // A null reference also compares == null and casts to null without throwing.
            Wrap<string> none = null;
            Assert.True(none == null);
            Assert.Null((string)none);

            // Distinct string instances with equal content make equal wraps with equal hashes.
            Wrap<string> first = new Wrap<string>("x"), second = new Wrap<string>(new string('x', 1));
            Assert.True(first.Equals(second));
            Assert.Equal(first.GetHashCode(), second.GetHashCode());
            Assert.True(first == second);
        }

        [Fact]
        public void TypedObjectCastsWhenValueIsRead()
        {
            Assert.Equal("x", new TypedObject<string>("x").Value);
            // Building this with a string does not throw; the InvalidCastException comes only when
            // Value is read.
            TypedObject<int> mismatched = new TypedObject<int>("x");
            Assert.Throws<InvalidCastException>(() => mismatched.Value);
        }
    }
}
