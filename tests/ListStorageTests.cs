namespace WelvaLix.Activities.DynamicSend.Design.Tests
{
    using System.Collections.Generic;
    using System.Threading;
    using Xunit;

    /// <summary>
    /// Storage is per AppDomain and keyed by element type and name, so each test uses its own name.
    /// </summary>
    public class ListStorageTests
    {
        [Fact]
        public void CreatedListIsSharedByName()
        {
            ListStorage.Create("urls", new List<string> { "a" });
            Assert.Equal(2, ListStorage.Add("urls", "b"));
            Assert.Equal(new[] { "a", "b" }, ListStorage.Get<string>("urls"));
        }

        [Fact]
        public void NothingIsStoredBeforeCreate()
        {
            ListStorage.Put("missing", new List<string> { "a" });
            ListStorage.Purge<string>("missing");
            Assert.Equal(0, ListStorage.Add("missing", "a"));
            Assert.Empty(ListStorage.Get<string>("missing"));

            // A list of another element type under the same name is another list.
            ListStorage.Create("typed", new List<string> { "a" });
            Assert.Equal(0, ListStorage.Add<object>("typed", "a"));
            Assert.Empty(ListStorage.Get<object>("typed"));
        }

        [Fact]
        public void SecondCreateKeepsTheFirstList()
        {
            ListStorage.Create("first", new List<string> { "a" });
            ListStorage.Create("first", new List<string> { "b" });
            Assert.Equal(new[] { "a" }, ListStorage.Get<string>("first"));

            // A Create that comes while another is still copying its list waits for it, so what is
            // added after it returns stays in the one stored list.
            Thread creating = new Thread(() => ListStorage.Create("racing", new SlowList { "a" }));
            creating.Start();
            Thread.Sleep(100);
            ListStorage.Create("racing", new List<string> { "b" });
            ListStorage.Add("racing", "c");
            creating.Join();
            Assert.Equal(new[] { "a", "c" }, ListStorage.Get<string>("racing"));
        }

        /// <summary>
        /// A list that takes half a second to copy its items out, as Create does.
        /// </summary>
        private class SlowList : List<string>, ICollection<string>
        {
            void ICollection<string>.CopyTo(string[] array, int arrayIndex)
            {
                Thread.Sleep(500);
                CopyTo(array, arrayIndex);
            }
        }

        [Fact]
        public void AddSkipsAnItemAlreadyThereButPutDoesNot()
        {
            ListStorage.Create("dupes", new List<string> { "a" });
            Assert.Equal(1, ListStorage.Add("dupes", "a"));
            ListStorage.Put("dupes", new List<string> { "a" });
            Assert.Equal(new[] { "a", "a" }, ListStorage.Get<string>("dupes"));
        }

        [Fact]
        public void GetHandsBackACopyAndPurgeEmpties()
        {
            ListStorage.Create("purged", new List<string> { "a" });
            ListStorage.Get<string>("purged").Clear();
            Assert.Single(ListStorage.Get<string>("purged"));
            ListStorage.Purge<string>("purged");
            Assert.Empty(ListStorage.Get<string>("purged"));
        }
    }
}
