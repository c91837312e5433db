/*
 * Runs Connector over a pseudo-terminal whose far end the test reads and writes. It checks that
 * requests arrive whole, that replies are cut at the reply terminator, and that a silent far end
 * raises TimeoutException.
 */
using System;
using System.Collections.Generic;
using DeviceConnector;
using Xunit;

namespace Obmelor.Tests
{
    public class DeviceConnectionTests
    {
        [Fact]
        public void RequestReachesTheFarEndAndTheReplyComesBackUpToTheTerminator()
        {
            using (var far = new PseudoTerminal())
            using (var connector = new Connector(new DeviceConnection(far.SlaveName)))
            {
                var sent = new List<string>();
                var received = new List<string>();
                connector.SerialDataSent += (s, e) => sent.Add(e.Data);
                connector.SerialDataReceived += (s, e) => received.Add(e.Data);

                connector.Write(";PLOG=?;\r\n");
                Assert.Equal(";PLOG=?;\r\n", far.ReadUntil("\r\n", 2000));
                // The trailing "rest" follows the terminator. ReadTo returns only the text before
                // the terminator, while the received event carries the data through it.
                far.Write("Num. of LOG Entries:3;" + Connector.REPLY_END + "rest");
                string reply = connector.ReadTo(Connector.REPLY_END, 2000);

                Assert.Equal("Num. of LOG Entries:3;", reply);
                Assert.Equal(new[] { ";PLOG=?;\r\n" }, sent);
                Assert.Equal(new[] { "Num. of LOG Entries:3;" + Connector.REPLY_END }, received);
            }
        }

        [Fact]
        public void SilentFarEndTimesOut()
        {
            using (var far = new PseudoTerminal())
            using (var connector = new Connector(new DeviceConnection(far.SlaveName)))
            {
                connector.Timeout = 300;
                // The far end never answers, yet the request had been written whole before the
                // wait timed out.
                Assert.Throws<TimeoutException>(() => connector.ReadDeviceInfo());
                Assert.Equal(Connector.INFO_REQUEST + Connector.REQUEST_END, far.ReadUntil("\r\n", 1000));
            }
        }
    }
}
