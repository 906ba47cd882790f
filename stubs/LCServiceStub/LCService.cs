/*
 * Serves every client from one shared instance, because InstanceContextMode.Single is set and
 * Program hands ServiceHost a ready-made object. ConcurrencyMode.Single lets only one call run at
 * a time, so the plain lists are never touched concurrently. One counter, nextId, numbers
 * accounts, devices, readings, logs and notes alike, so their ids never repeat across kinds.
 * Device numbers match without regard to case, while account names and passwords must match
 * exactly. Device status lives only in Device.Status, and CheckOlineState refreshes it from the
 * age of the newest reading, so methods that filter on status call it first.
 */
using MiriDor.LCService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace LCServiceStub
{
    /// <summary>
    /// Keeps accounts, devices, readings, logs and notes in memory for as long as it runs.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class LCService : ILCService
    {
        /// <summary>A device is online while its newest reading is younger than this.</summary>
        private const double OnlineSeconds = 40;

        private class Account
        {
            public int Id;
            public string Company;
            public string Name;
            public string Password;
            public DateTime Created;
        }

        private class Device
        {
            public int Id;
            public int CustomerId;
            public string DeviceNo;
            public string Type;
            public int GlassType;
            public DateTime Created;
            public int Status;
        }

        private class Note
        {
            public CustomerMessage Message;
            public bool IsShare;
        }

        private readonly string lastVersion;
        private readonly List<Account> accounts = new List<Account>();
        private readonly List<Device> devices = new List<Device>();
        private readonly List<DeviceData> readings = new List<DeviceData>();
        private readonly List<KeyValuePair<string, DeviceLog>> logs = new List<KeyValuePair<string, DeviceLog>>();
        private readonly List<Note> notes = new List<Note>();
        private int nextId = 1;

        public LCService(string lastVersion)
        {
            this.lastVersion = lastVersion;
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private Device FindDevice(string deviceNo)
        {
            return devices.FirstOrDefault(d => Same(d.DeviceNo, deviceNo));
        }

        private IEnumerable<DeviceData> ReadingsOf(string deviceNo)
        {
            return readings.Where(r => Same(r.DeviceNo, deviceNo)).OrderBy(r => r.CreateDate);
        }

        private DeviceData Newest(string deviceNo)
        {
            return ReadingsOf(deviceNo).LastOrDefault();
        }

        /// <summary>
        /// Seconds of use: the gaps between consecutive readings that came while online.
        /// </summary>
        private int UseSeconds(string deviceNo)
        {
            double seconds = 0;
            DateTime? last = null;
            foreach (DeviceData reading in ReadingsOf(deviceNo))
            {
                if (last != null && (reading.CreateDate - last.Value).TotalSeconds < OnlineSeconds)
                    seconds += (reading.CreateDate - last.Value).TotalSeconds;
                last = reading.CreateDate;
            }
            return (int)seconds;
        }

        public string GetLastVersion()
        {
            return lastVersion;
        }

        public Customer GetCustomer(string account, string password)
        {
            Account found = accounts.FirstOrDefault(a => a.Name == account && a.Password == password);
            if (found == null) return null;
            return new Customer
            {
                ID = found.Id,
                Account = found.Name,
                Name = found.Company,
                CreateDate = found.Created,
                LoginDate = DateTime.Now,
                DeviceCount = devices.Count(d => d.CustomerId == found.Id)
            };
        }

        public bool AddRegistry(string company, string account, string password)
        {
            if (accounts.Any(a => a.Name == account)) return false;
            accounts.Add(new Account { Id = nextId++, Company = company, Name = account, Password = password, Created = DateTime.Now });
            return true;
        }

        public int AddDeveceNo(string deveciNo, int CustomerId, int deviceType, string deviceTypeName)
        {
            if (!accounts.Any(a => a.Id == CustomerId)) return 1;
            if (FindDevice(deveciNo) != null) return 3;
            devices.Add(new Device { Id = nextId++, CustomerId = CustomerId, DeviceNo = deveciNo, Type = deviceTypeName, GlassType = deviceType, Created = DateTime.Now });
            return 0;
        }

        public bool DeleteDeveceNo(string deveciNo, int CustomerID)
        {
            Device device = devices.FirstOrDefault(d => Same(d.DeviceNo, deveciNo) && d.CustomerId == CustomerID);
            if (device == null) return false;
            devices.Remove(device);
            readings.RemoveAll(r => Same(r.DeviceNo, deveciNo));
            logs.RemoveAll(l => Same(l.Key, deveciNo));
            return true;
        }

        public bool InitDeviceData(string DeviceNo)
        {
            return FindDevice(DeviceNo) != null;
        }

        public void CheckOlineState()
        {
            foreach (Device device in devices)
            {
                DeviceData newest = Newest(device.DeviceNo);
                device.Status = newest != null && (DateTime.Now - newest.CreateDate).TotalSeconds < OnlineSeconds ? 1 : 0;
            }
        }

        public DeviceInfo[] GetDeviceInfoByCustomerID(int CustomerID)
        {
            CheckOlineState();
            return devices.Where(d => d.CustomerId == CustomerID).Select(d =>
            {
                DeviceData first = ReadingsOf(d.DeviceNo).FirstOrDefault();
                DeviceData newest = Newest(d.DeviceNo);
                return new DeviceInfo
                {
                    CustomerID = d.CustomerId,
                    DeviceNo = d.DeviceNo,
                    DeviceType = d.Type,
                    DeviceGlassType = d.GlassType,
                    DeviceSatus = d.Status,
                    FirstStartDate = first == null ? (DateTime?)null : first.CreateDate,
                    LastEndDate = newest == null ? d.Created : newest.CreateDate
                };
            }).ToArray();
        }

        /// <summary>
        /// Stores a reading of a registered device, stamped with the time it arrived, and logs
        /// each part whose warning level is 1 (orange) or 2 (red).
        /// </summary>
        public bool AddDeviceData(DeviceData model)
        {
            Device device = FindDevice(model.DeviceNo);
            if (device == null) return false;
            model.ID = nextId++;
            model.DeviceNo = device.DeviceNo;
            model.DeviceType = device.Type;
            model.CreateDate = DateTime.Now;
            readings.Add(model);
            var levels = new[]
            {
                Tuple.Create("切割温度", (double?)model.IsQieGe),
                Tuple.Create("准直温度", (double?)model.IsZunZhi),
                Tuple.Create("聚焦保护镜温度", (double?)model.IsJuJiao),
                Tuple.Create("聚焦镜温度", model.IsJJNP),
                Tuple.Create("喷嘴温度", model.IsPZ),
                Tuple.Create("切割气体温度", model.IsQGQT),
                Tuple.Create("上保护污染", model.IsSBHSG),
                Tuple.Create("下保护污染", model.IsXBHSG)
            };
            foreach (var level in levels.Where(l => l.Item2 == 1 || l.Item2 == 2))
            {
                logs.Add(new KeyValuePair<string, DeviceLog>(device.DeviceNo, new DeviceLog
                {
                    ID = nextId++,
                    CreateDate = model.CreateDate,
                    LogColor = (int)level.Item2,
                    LogContent = level.Item1 + (level.Item2 == 2 ? "报警" : "预警")
                }));
            }
            return true;
        }

        public DeviceData DeviceDataTop1(string DeviceNo)
        {
            return Newest(DeviceNo);
        }

        public DeviceData[] DeviceDataTop1List(string[] DeviceNo)
        {
            return DeviceNo.Select(Newest).Where(r => r != null).ToArray();
        }

        public DeviceDataAndMyDeviceUseTime DeviceDataTop1ListNew(string[] DeviceNo)
        {
            return new DeviceDataAndMyDeviceUseTime
            {
                myDeviceData = DeviceDataTop1List(DeviceNo),
                myDeviceUseTime = DeviceNo.Select(no => new MyDeviceUseTime { DeviceNo = no, UseTime = UseSeconds(no) }).ToArray()
            };
        }

        /// <summary>
        /// Ids of the customer's online devices of one model, or of every model for "ONLINE".
        /// </summary>
        public int[] DeviceIdListByCustomerId(int CustomerId, string DeviceType)
        {
            CheckOlineState();
            return devices.Where(d => d.CustomerId == CustomerId && d.Status == 1 && (DeviceType == "ONLINE" || d.Type == DeviceType))
                .Select(d => d.Id).ToArray();
        }

        /// <summary>
        /// The newest reading of each device whose id is in the comma-separated list.
        /// </summary>
        public DeviceData[] DeviceDataTop1ListByStrListId(string strListId)
        {
            List<int> ids = (strListId ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            return devices.Where(d => ids.Contains(d.Id)).Select(d => Newest(d.DeviceNo)).Where(r => r != null).ToArray();
        }

        public string GetDeviceHourAmount(string DeviceNo)
        {
            return (UseSeconds(DeviceNo) / 60).ToString();
        }

        public DeviceLog[] DeviceLog(string[] DeviceNo)
        {
            return logs.Where(l => DeviceNo.Any(no => Same(no, l.Key))).Select(l => l.Value)
                .OrderByDescending(l => l.CreateDate).ToArray();
        }

        public int AddCustomerMessage(int CustomerId, string deveciNo, string customerMessage, int isShare)
        {
            notes.Add(new Note
            {
                Message = new CustomerMessage { Id = nextId++, CustomerId = CustomerId, DeviceNo = deveciNo, Message = customerMessage, CreateDate = DateTime.Now },
                IsShare = isShare == 1
            });
            return 0;
        }

        /// <summary>
        /// A customer sees its own notes and the notes others shared on a device it has.
        /// </summary>
        private IEnumerable<CustomerMessage> NotesFor(int CustomerId)
        {
            return notes.Where(n => n.Message.CustomerId == CustomerId
                    || (n.IsShare && devices.Any(d => d.CustomerId == CustomerId && Same(d.DeviceNo, n.Message.DeviceNo))))
                .Select(n => n.Message);
        }

        public CustomerMessage[] DeviceCustomerMessage(string[] DeviceNo, int CustomerId)
        {
            return NotesFor(CustomerId).Where(m => DeviceNo.Any(no => Same(no, m.DeviceNo))).ToArray();
        }

        public CustomerMessage[] DeviceCustomerMessageListView(int CustomerId)
        {
            return NotesFor(CustomerId).ToArray();
        }
    }
}
