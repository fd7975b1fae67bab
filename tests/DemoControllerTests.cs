/*
 * Sends read and write packages straight to LCTServerProxyTest's demo controller and checks the
 * results against its register files under APPDATA_PATH. Send hooks each package's completion
 * handler, sends it by its type and waits on a ManualResetEvent, so each test runs as a sequence
 * of blocking requests. Both tests terminate the proxy in a finally block.
 */
using System;
using System.IO;
using System.Threading;
using SyveTra.GigabitSystem.Test;
using SyveTra.Message.Client;
using Xunit;

namespace NovaGigabitController.Tests
{
    /// <summary>
    /// The demo controller answers requests from its register files.
    /// </summary>
    public class DemoControllerTests
    {
        [Fact]
        public void ReadAnswersFileBytesAndWriteIsReadBack()
        {
            LCTServerProxyTest proxy = new LCTServerProxyTest();
            proxy.Initalize();
            try
            {
                // A register block of the function card that the shipped data leaves free.
                string block = Path.Combine(LCTServerProxyTest.APPDATA_PATH.Replace('\\', Path.DirectorySeparatorChar), "FunCard", "900");
                byte[] image = new byte[0x40];
                for (int i = 0; i < image.Length; i++)
                {
                    // Byte i holds i*3. Offset 0x10 (16) therefore holds 0x30, and the next three
                    // bytes hold 0x33, 0x36 and 0x39.
                    image[i] = (byte)(i * 3);
                }
                File.WriteAllBytes(block, image);

                PackageRequestReadData read = ReadRequest(0x10, 4);
                bool begun = false;
                read.BeginRequestHandler = (s, e) => begun = true;
                // Send returns the package given to the completion handler, which must be the same
                // instance. BeginRequestHandler must also have run.
                Assert.Same(read, Send(proxy, read));
                Assert.True(begun);
                Assert.Equal(new byte[] { 0x30, 0x33, 0x36, 0x39 }, read.Data);

                PackageRequestWriteData write = new PackageRequestWriteData(new byte[] { 1, 2, 3, 4 });
                write.DeviceType = (byte)DeviceTypeCode.FunCard;
                write.HighAddr = 0x900;
                write.LowAddr = 0x10;
                Send(proxy, write);

                PackageRequestReadData again = ReadRequest(0x10, 4);
                Send(proxy, again);
                // Reading the same four addresses returns the bytes just written.
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, again.Data);
            }
            finally
            {
                proxy.Terminate();
            }
        }

        [Fact]
        public void ConfigRegisterWriteKeepsItsEightBytesOfALongerPayload()
        {
            LCTServerProxyTest proxy = new LCTServerProxyTest();
            proxy.Initalize();
            try
            {
                // Config register 1: chip type, two masks, eight configuration bytes, one byte more.
                PackageRequestWriteData write = new PackageRequestWriteData(new byte[] { 0, 0xFF, 0xFF, 1, 2, 3, 4, 5, 6, 7, 8, 9 });
                write.DeviceType = (byte)DeviceTypeCode.ScanBd;
                write.HighAddr = 0x100;
                write.LowAddr = 0x19;
                Send(proxy, write);

                byte[] stored = new byte[8];
                // The eight bytes at offset 0x8D of the Scanner file named 200 are where this
                // register's configuration is stored.
                Array.Copy(File.ReadAllBytes(Path.Combine(LCTServerProxyTest.APPDATA_PATH.Replace('\\', Path.DirectorySeparatorChar), "Scanner", "200")), 0x8D, stored, 0, 8);
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, stored);
            }
            finally
            {
                proxy.Terminate();
            }
        }

        /// <summary>
        /// Builds a read of length bytes from the function card at high address 0x900 and the given
        /// low address.
        /// </summary>
        private static PackageRequestReadData ReadRequest(ushort lowAddr, int length)
        {
            PackageRequestReadData read = new PackageRequestReadData(length);
            read.DeviceType = (byte)DeviceTypeCode.FunCard;
            read.HighAddr = 0x900;
            read.LowAddr = lowAddr;
            return read;
        }

        /// <summary>
        /// Sends a package and waits up to 5000 ms for its completion, failing the test otherwise.
        /// Only read packages go to SendRequestReadData. Any other package is cast to a write, so a
        /// package of another type throws InvalidCastException.
        /// </summary>
        private static PackageBase Send(LCTServerProxyTest proxy, PackageBase pack)
        {
            PackageBase answered = null;
            ManualResetEvent done = new ManualResetEvent(false);
            pack.CompleteRequestHandler = (s, e) => { answered = e.Request; done.Set(); };
            if (pack is PackageRequestReadData)
            {
                proxy.SendRequestReadData((PackageRequestReadData)pack);
            }
            else
            {
                proxy.SendRequestWriteData((PackageRequestWriteData)pack);
            }
            Assert.True(done.WaitOne(5000));
            return answered;
        }
    }
}
