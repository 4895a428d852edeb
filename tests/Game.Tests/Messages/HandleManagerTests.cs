/*
 * Checks that HandleManager tells a stale handle from a live one. After a slot is released and
 * reused, a copy of the old handle resolves to null, while the new handle gets the same pooled
 * item at the same index.
 */
using cs;
using Xunit;

namespace Game.Tests.Messages
{
    public class HandleManagerTests
    {
        class Item { public int value; }

        [Fact]
        public void StaleHandleFindsNothingAfterTheSlotIsReused()
        {
            var manager = new HandleManager<Item>();
            var handle = new Handle();
            Item item = manager.Acquire(handle);
            item.value = 5;
            Assert.True(handle.IsValid());
            Assert.Same(item, manager.GetReference(handle));

            // The raw value is copied before Release, so the copy keeps the old value.
            var stale = new Handle(handle.GetHandle());
            manager.Release(handle);
            Assert.Null(manager.GetReference(stale));
            Assert.Equal(0, manager.GetUsedHandleCount());

            var again = new Handle();
            // The same object and index come back, yet the stale copy still fails, so the handle
            // value carries more than the slot index.
            Assert.Same(item, manager.Acquire(again));
            Assert.Equal(handle.GetIndex(), again.GetIndex());
            Assert.Null(manager.GetReference(stale));
            Assert.Same(item, manager.GetReference(again));
        }
    }
}
