/*
 * Tests check each service job the client windows use, calling it through LCServiceClient against
 * the service that ServiceFixture hosts. xUnit builds a new instance of this class for each test,
 * so each test gets its own client. All tests share one host and its stored data through the
 * "service" collection. Most tests therefore make a fresh account and fresh device numbers, so
 * that checks such as Assert.Single and Assert.Empty see only that test's own data.
 */
using MiriDor.LCService;
using System.Configuration;
using System.Linq;
using Xunit;

namespace MiriDor.Tests
{
    /// <summary>
    /// Each job of the client that reaches the service, called as the windows call it, through
    /// LCServiceClient against the stand-in service.
    /// </summary>
    [Collection("service")]
    public class ServiceJobTests
    {
        /// <summary>
        /// One fixture is shared by every test in the collection; the tests only use its helpers
        /// and never close it.
        /// </summary>
        private readonly ServiceFixture service;
        private readonly LCServiceClient client;

        public ServiceJobTests(ServiceFixture service)
        {
            this.service = service;
            // A client is built per test from the endpoint's binding and address, so no channel
            // state carries over between tests.
            client = service.NewClient();
        }

        /// <summary>
        /// Only the device number, IsQieGe and IsJJNP change between readings. The other values are
        /// fixed, so later checks can expect SBHSGValue 12 and QGTemperature 31.5.
        /// </summary>
        private static DeviceData Reading(string deviceNo, int isQieGe, double? isJJNP)
        {
            return new DeviceData
            {
                DeviceNo = deviceNo,
                QGTemperature = 31.5,
                IsQieGe = isQieGe,
                IsJJNP = isJJNP,
                JJNPTemperature = 40.5,
                SBHSGValue = 12,
                IsDrawer = true
            };
        }

        [Fact]
        public void StartUp_ServiceVersionEqualsLocalVersion_SoNoUpdaterIsStarted()
        {
            // The updater starts when the service version differs from the local one. The fixture
            // hosts the service with the LastVersion from the service's own config, so that value
            // must match LocalVersion in this test config.
            Assert.Equal(ConfigurationManager.AppSettings["LocalVersion"], client.GetLastVersion());
        }

        [Fact]
        public void Register_NewAccountSucceeds_TakenAccountFails()
        {
            Assert.True(client.AddRegistry("Acme", "registerA", "secret1"));
            // The same account name with another company and password must be refused, which shows
            // that account names are unique.
            Assert.False(client.AddRegistry("Other", "registerA", "secret2"));
        }

        [Fact]
        public void Login_RightPasswordGivesCustomer_WrongGivesNull()
        {
            client.AddRegistry("Acme Laser", "loginA", "secret1");

            Customer customer = client.GetCustomer("loginA", "secret1");
            Assert.Equal("Acme Laser", customer.Name);
            Assert.Null(client.GetCustomer("loginA", "wrong"));
        }

        [Fact]
        public void AddDevice_AddedThenDuplicate_AndUnknownCustomer()
        {
            Customer customer = service.NewCustomer(client);
            string deviceNo = ServiceFixture.NewDeviceNo();

            // The expected return codes are 0 when the device is added, 3 when the same number is
            // added again, and 1 when the customer ID is -1. Only the first device then appears in
            // the list.
            Assert.Equal(0, client.AddDeveceNo(deviceNo, customer.ID, 1, "LCK30"));
            Assert.Equal(3, client.AddDeveceNo(deviceNo, customer.ID, 1, "LCK30"));
            Assert.Equal(1, client.AddDeveceNo(ServiceFixture.NewDeviceNo(), -1, 1, "LCK30"));
            DeviceInfo info = Assert.Single(client.GetDeviceInfoByCustomerID(customer.ID));
            Assert.Equal(deviceNo, info.DeviceNo);
            Assert.Equal("LCK30", info.DeviceType);
            Assert.Equal(1, info.DeviceGlassType);
        }

        [Fact]
        public void DeviceList_OfflineWithoutStartDateUntilTheDeviceReports()
        {
            Customer customer = service.NewCustomer(client);
            string deviceNo = ServiceFixture.NewDeviceNo();
            client.AddDeveceNo(deviceNo, customer.ID, 2, "LCH20B");

            DeviceInfo before = Assert.Single(client.GetDeviceInfoByCustomerID(customer.ID));
            // Before any reading, the device is listed with status 0 and no start date.
            // InitDeviceData succeeds only for a registered number.
            Assert.Equal(0, before.DeviceSatus);
            Assert.Null(before.FirstStartDate);
            Assert.True(client.InitDeviceData(deviceNo));
            Assert.False(client.InitDeviceData(ServiceFixture.NewDeviceNo()));

            Assert.True(client.AddDeviceData(Reading(deviceNo, 0, null)));
            DeviceInfo after = Assert.Single(client.GetDeviceInfoByCustomerID(customer.ID));
            Assert.Equal(1, after.DeviceSatus);
            Assert.NotNull(after.FirstStartDate);
            // After the first reading, the first start and the last end are the same moment.
            Assert.Equal(after.FirstStartDate.Value, after.LastEndDate);
        }

        [Fact]
        public void Readings_OnlineIdsOfTheShownModelGiveTheNewestReadings()
        {
            Customer customer = service.NewCustomer(client);
            string reporting = ServiceFixture.NewDeviceNo();
            string silent = ServiceFixture.NewDeviceNo();
            client.AddDeveceNo(reporting, customer.ID, 2, "LCH20B");
            client.AddDeveceNo(silent, customer.ID, 2, "LCH20B");
            // A reading for an unregistered number is refused, so only "reporting" has data.
            Assert.False(client.AddDeviceData(Reading(ServiceFixture.NewDeviceNo(), 0, null)));
            client.AddDeviceData(Reading(reporting, 0, 1));

            int[] online = client.DeviceIdListByCustomerId(customer.ID, "ONLINE");
            Assert.Single(online);
            // Both devices are LCH20B, but filtering by that model is expected to return the same
            // list as "ONLINE", so "silent" is left out.
            Assert.Equal(online, client.DeviceIdListByCustomerId(customer.ID, "LCH20B"));
            Assert.Empty(client.DeviceIdListByCustomerId(customer.ID, "LCK20"));
            // The IDs are sent as one comma-joined string, for example "17" for a single ID. An
            // empty string is expected to give an empty array.
            DeviceData data = Assert.Single(client.DeviceDataTop1ListByStrListId(string.Join(",", online)));
            Assert.Equal(reporting, data.DeviceNo);
            Assert.Equal(1, data.IsJJNP);
            // Reading never sets IsPZ, so it comes back null.
            Assert.Null(data.IsPZ);
            Assert.Equal(12, data.SBHSGValue);
            Assert.Empty(client.DeviceDataTop1ListByStrListId(""));

            DeviceDataAndMyDeviceUseTime batch = client.DeviceDataTop1ListNew(new[] { reporting, silent });
            Assert.Equal(reporting, Assert.Single(batch.myDeviceData).DeviceNo);
            // The batch has readings only for the device that reported, but it has use-time
            // entries for both devices, in the order they were asked for.
            Assert.Equal(new[] { reporting, silent }, batch.myDeviceUseTime.Select(u => u.DeviceNo));
            Assert.Equal("0", client.GetDeviceHourAmount(reporting));
        }

        [Fact]
        public void DeleteDevice_RemovesItFromTheListAndItsReadings()
        {
            Customer customer = service.NewCustomer(client);
            string deviceNo = ServiceFixture.NewDeviceNo();
            client.AddDeveceNo(deviceNo, customer.ID, 1, "LCK20");
            client.AddDeviceData(Reading(deviceNo, 0, null));

            // Deleting under another customer's ID (ID + 1000) must fail. The real delete must
            // also remove the device's readings.
            Assert.False(client.DeleteDeveceNo(deviceNo, customer.ID + 1000));
            Assert.True(client.DeleteDeveceNo(deviceNo, customer.ID));
            Assert.Empty(client.GetDeviceInfoByCustomerID(customer.ID));
            Assert.Null(client.DeviceDataTop1(deviceNo));
        }

        [Fact]
        public void Note_SavedAndListedForTheDevice()
        {
            Customer customer = service.NewCustomer(client);
            string deviceNo = ServiceFixture.NewDeviceNo();
            client.AddDeveceNo(deviceNo, customer.ID, 1, "LCK20");

            // The return value 0 here, unlike the boolean results of the other calls, marks the
            // note as saved.
            Assert.Equal(0, client.AddCustomerMessage(customer.ID, deviceNo, "CHANGED LENS", 0));
            Assert.Equal("CHANGED LENS", Assert.Single(client.DeviceCustomerMessageListView(customer.ID)).Message);
            CustomerMessage note = Assert.Single(client.DeviceCustomerMessage(new[] { deviceNo }, customer.ID));
            Assert.Equal(deviceNo, note.DeviceNo);
        }

        [Fact]
        public void DeviceDetail_NewestReadingAndAColouredLogPerWarning()
        {
            Customer customer = service.NewCustomer(client);
            string deviceNo = ServiceFixture.NewDeviceNo();
            client.AddDeveceNo(deviceNo, customer.ID, 2, "LCH30B");
            client.AddDeviceData(Reading(deviceNo, 0, null));
            // The second reading is newer and sets both warning flags, with IsQieGe 2 and IsJJNP
            // 1.
            DeviceData newer = Reading(deviceNo, 2, 1);
            newer.QGTemperature = 55;
            client.AddDeviceData(newer);

            Assert.Equal(55, client.DeviceDataTop1(deviceNo).QGTemperature);
            DeviceLog[] logs = client.DeviceLog(new[] { deviceNo });
            // One log is expected per raised flag, and its colour equals the flag value: 2 for the
            // first text and 1 for the second.
            Assert.Equal(2, logs.Length);
            Assert.Equal(2, logs.Single(l => l.LogContent == "切割温度报警").LogColor);
            Assert.Equal(1, logs.Single(l => l.LogContent == "聚焦镜温度预警").LogColor);
        }
    }
}
