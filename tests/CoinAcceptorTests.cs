using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using UnifiedPOS.CoinAcceptor.V1_3;
using Xunit;

namespace Backend.Tests
{
    [Collection("Host")]
    public class CoinAcceptorTests
    {
        private readonly HostFixture host;

        public CoinAcceptorTests(HostFixture host)
        {
            this.host = host;
        }

        [Fact]
        public void DepositedCoinsAreCountedReportedAndPutIntoTheCashUnits()
        {
            Assert.Contains("TorteRo.CoinAcceptor.CoinAcceptorService Ready.", host.Output);
            CoinAcceptor client = HostFixture.Channel<CoinAcceptor>("CoinAcceptor");
            string id = Guid.NewGuid().ToString();
            client.OpenSession(id, null);
            try
            {
                client.KeepAlive(id);
                client.OpenDevice(id);
                client.Claim(id, 1000);
                client.SetDeviceEnabled(id, true);
                client.SetDataEventEnabled(id, true);
                client.SetRealTimeDataEnabled(id, true);
                client.SetEventRequestProperties(id, new PropertyNameList { "DepositAmount" });
                int before = CoinsInTheCashUnits(client, id);

                client.BeginDeposit(id);
                File.AppendAllText(HostFixture.SimulatorFile("CoinAcceptor.in"), "50:3\nbutton\n");

                CoinAcceptorEvent e = HostFixture.Poll(() => client.PollForUPOSEvent(id));
                Assert.Equal(150, (int)e.DataContainedEvent.Parameters["DepositAmount"]);
                client.SetEventResponse(id, new CoinAcceptorEventResponse { DataContainedEventResponse = new DataContainedEventData { EventID = e.DataContainedEvent.EventID } });
                client.FixDeposit(id);
                client.EndDeposit(id, CashDepositAction.NoChange);
                Assert.Equal(CashDepositStatus.End, client.GetDepositStatus(id));
                Assert.Equal("Coin 50:3", string.Join(",", client.GetDepositCounts(id).Select(c => c.Type + " " + c.NominalValue + ":" + c.Count)));
                Assert.Equal(before + 3, CoinsInTheCashUnits(client, id));
                client.CloseDevice(id);
            }
            finally
            {
                client.CloseSession(id);
            }
        }

        [Fact]
        public void RefusesCallsOutOfOrderOrForUnknownSessions()
        {
            CoinAcceptor client = HostFixture.Channel<CoinAcceptor>("CoinAcceptor");
            string id = Guid.NewGuid().ToString();

            Assert.ThrowsAny<FaultException>(() => client.OpenDevice(Guid.NewGuid().ToString()));

            client.OpenSession(id, null);
            try
            {
                Assert.Equal(ErrorCode.Closed, Fault(() => client.GetDepositAmount(id)));
                client.OpenDevice(id);
                Assert.Equal(ErrorCode.NotClaimed, Fault(() => client.SetDeviceEnabled(id, true)));
                client.Claim(id, 1000);
                Assert.Equal(ErrorCode.Disabled, Fault(() => client.BeginDeposit(id)));
                client.SetDeviceEnabled(id, true);
                client.BeginDeposit(id);
                Assert.Equal(ErrorCode.Illegal, Fault(() => client.EndDeposit(id, CashDepositAction.NoChange)));
                client.FixDeposit(id);
                Assert.Equal(ErrorCode.Illegal, Fault(() => client.EndDeposit(id, CashDepositAction.Change)));
                client.EndDeposit(id, CashDepositAction.Repay);
            }
            finally
            {
                client.CloseSession(id);
            }
        }

        [Fact]
        public void ClaimHeldByAnotherConsumerTimesOut()
        {
            CoinAcceptor client = HostFixture.Channel<CoinAcceptor>("CoinAcceptor");
            string owner = Guid.NewGuid().ToString(), other = Guid.NewGuid().ToString();
            client.OpenSession(owner, null);
            client.OpenSession(other, null);
            try
            {
                client.OpenDevice(owner);
                client.Claim(owner, 1000);
                client.OpenDevice(other);

                Assert.Equal(ErrorCode.Timeout, Fault(() => client.Claim(other, 100)));
                Assert.True(client.GetClaimed(owner));
            }
            finally
            {
                client.CloseSession(other);
                client.CloseSession(owner);
            }
        }

        private static int CoinsInTheCashUnits(CoinAcceptor client, string id)
        {
            return client.ReadCashCounts(id).Counts.Where(c => c.Type == CashCountType.Coin && c.NominalValue == 50).Sum(c => c.Count);
        }

        private static ErrorCode Fault(Action call)
        {
            return Assert.Throws<FaultException<UposException>>(call).Detail.ErrorCode;
        }
    }
}
