using System.Collections.Generic;
using TankUnity.Common;
using TankUnity.Net;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The framing rules the links rest on: the receiver splits what arrives into packs whatever
    /// the reads' boundaries, links read at once keep their packs apart, and a head whose length
    /// cannot be a pack stops the link.
    /// </summary>
    public class NetFramingTests
    {
        private class Receiver : TankNetSocketReceiver
        {
            public readonly List<string> Packs = new List<string>();

            public Receiver()
            {
                RecvCommand = (head, body) =>
                {
                    string data = body.pPackData == null ? "-" : string.Join(",", ByteUtil.ToBytes(body.pPackData));
                    Packs.Add(head.btCmdType + ":" + head.btCommand + " " + data);
                    return true;
                };
            }

            public void Read(params byte[] data)
            {
                OnRecv(ByteUtil.ToChars(data, data.Length), (ulong)data.Length);
                while (ReadPack())
                {
                }
            }
        }

        [Fact]
        public void PacksComeOutWholeWhateverTheReads()
        {
            Receiver receiver = new Receiver();
            // a head split over two reads
            receiver.Read(7, 0, 20);
            Assert.Empty(receiver.Packs);
            // its body split, then a head-only pack and the start of a third in the same read
            receiver.Read(1, 10, 11);
            Assert.Empty(receiver.Packs);
            receiver.Read(12, 4, 0, 2, 5, 6, 0);
            Assert.Equal(new[] { "20:1 10,11,12", "2:5 -" }, receiver.Packs);
            receiver.Read(52, 3, 99, 98);
            Assert.Equal("52:3 99,98", receiver.Packs[2]);
        }

        [Fact]
        public void TwoLinksReadAtOnceEachGetTheirOwnPacks()
        {
            // the game reads each link on a thread of its own (the login and room links overlap)
            Receiver login = new Receiver(), depot = new Receiver();
            System.Threading.Tasks.Parallel.Invoke(
                () => { for (int i = 0; i < 20000; i++) login.Read(4, 0, 2, 5); },
                () => { for (int i = 0; i < 20000; i++) depot.Read(4, 0, 20, 3); });
            Assert.All(login.Packs, p => Assert.Equal("2:5 -", p));
            Assert.All(depot.Packs, p => Assert.Equal("20:3 -", p));
            Assert.Equal(new[] { 20000, 20000 }, new[] { login.Packs.Count, depot.Packs.Count });
        }

        [Theory]
        [InlineData(3, 0)]
        [InlineData(0xF0, 0xFF)] // 65520
        public void ALengthThatCannotBeAPackStopsTheLink(byte low, byte high)
        {
            Receiver receiver = new Receiver();
            receiver.Read(low, high, 20, 1, 0, 0, 0, 0);
            receiver.Read(5, 0, 20, 1, 9);
            Assert.Empty(receiver.Packs);
        }
    }
}
