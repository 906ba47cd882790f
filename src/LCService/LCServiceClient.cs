namespace MiriDor.LCService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LCServiceClient : System.ServiceModel.ClientBase<MiriDor.LCService.ILCService>, MiriDor.LCService.ILCService {
        
        public LCServiceClient() {
        }
        
        public LCServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string GetVersion() {
            return base.Channel.GetVersion();
        }
        
        public System.Threading.Tasks.Task<string> GetVersionAsync() {
            return base.Channel.GetVersionAsync();
        }
        
        public string GetLastVersion() {
            return base.Channel.GetLastVersion();
        }
        
        public System.Threading.Tasks.Task<string> GetLastVersionAsync() {
            return base.Channel.GetLastVersionAsync();
        }
        
        public MiriDor.LCService.Customer GetCustomer(string account, string password) {
            return base.Channel.GetCustomer(account, password);
        }
        
        public System.Threading.Tasks.Task<MiriDor.LCService.Customer> GetCustomerAsync(string account, string password) {
            return base.Channel.GetCustomerAsync(account, password);
        }
        
        public bool AddDeviceData(MiriDor.LCService.DeviceData model) {
            return base.Channel.AddDeviceData(model);
        }
        
        public System.Threading.Tasks.Task<bool> AddDeviceDataAsync(MiriDor.LCService.DeviceData model) {
            return base.Channel.AddDeviceDataAsync(model);
        }
        
        public bool InitDeviceData(string DeviceNo) {
            return base.Channel.InitDeviceData(DeviceNo);
        }
        
        public System.Threading.Tasks.Task<bool> InitDeviceDataAsync(string DeviceNo) {
            return base.Channel.InitDeviceDataAsync(DeviceNo);
        }
        
        public bool UpdateDeviceUseTime(string DeviceNo, bool IsOpen) {
            return base.Channel.UpdateDeviceUseTime(DeviceNo, IsOpen);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateDeviceUseTimeAsync(string DeviceNo, bool IsOpen) {
            return base.Channel.UpdateDeviceUseTimeAsync(DeviceNo, IsOpen);
        }
        
        public MiriDor.LCService.DeviceInfo[] GetDeviceInfoByCustomerID(int CustomerID) {
            return base.Channel.GetDeviceInfoByCustomerID(CustomerID);
        }
        
        public System.Threading.Tasks.Task<MiriDor.LCService.DeviceInfo[]> GetDeviceInfoByCustomerIDAsync(int CustomerID) {
            return base.Channel.GetDeviceInfoByCustomerIDAsync(CustomerID);
        }
        
        public MiriDor.LCService.DeviceInfo[] GetDeviceInfoByCustomerIDKey(int CustomerID, string key) {
            return base.Channel.GetDeviceInfoByCustomerIDKey(CustomerID, key);
        }
        
        public System.Threading.Tasks.Task<MiriDor.LCService.DeviceInfo[]> GetDeviceInfoByCustomerIDKeyAsync(int CustomerID, string key) {
            return base.Channel.GetDeviceInfoByCustomerIDKeyAsync(CustomerID, key);
        }
        
        public MiriDor.LCService.DeviceInfo GetDeviceInfoByID(int ID) {
            return base.Channel.GetDeviceInfoByID(ID);
        }
        
        public System.Threading.Tasks.Task<MiriDor.LCService.DeviceInfo> GetDeviceInfoByIDAsync(int ID) {
            return base.Channel.GetDeviceInfoByIDAsync(ID);
        }
        
        public bool AddRegistry(string company, string account, string password) {
            return base.Channel.AddRegistry(company, account, password);
        }
        
        public System.Threading.Tasks.Task<bool> AddRegistryAsync(string company, string account, string password) {
            return base.Channel.AddRegistryAsync(company, account, password);
        }
        
        public bool UpdateDeviceInfoICCID(string deviceNo, string ICCID, string CellID, string Lac) {
            return base.Channel.UpdateDeviceInfoICCID(deviceNo, ICCID, CellID, Lac);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateDeviceInfoICCIDAsync(string deviceNo, string ICCID, string CellID, string Lac) {
            return base.Channel.UpdateDeviceInfoICCIDAsync(deviceNo, ICCID, CellID, Lac);
        }
        
        public int DeleteMessageById(int ID, int CustomerID) {
            return base.Channel.DeleteMessageById(ID, CustomerID);
        }
        
        public System.Threading.Tasks.Task<int> DeleteMessageByIdAsync(int ID, int CustomerID) {
            return base.Channel.DeleteMessageByIdAsync(ID, CustomerID);
        }
        
        public MiriDor.LCService.CustomerTotal GetCustomerTotal(int CustomerID) {
            return base.Channel.GetCustomerTotal(CustomerID);
        }
        
        public System.Threading.Tasks.Task<MiriDor.LCService.CustomerTotal> GetCustomerTotalAsync(int CustomerID) {
            return base.Channel.GetCustomerTotalAsync(CustomerID);
        }
        
        public string GetDeviceHourAmount(string DeviceNo) {
            return base.Channel.GetDeviceHourAmount(DeviceNo);
        }
        
        public System.Threading.Tasks.Task<string> GetDeviceHourAmountAsync(string DeviceNo) {
            return base.Channel.GetDeviceHourAmountAsync(DeviceNo);
        }
        
        public string GetDeviceHourAmountByCustomerID(string DeviceNo, int CustomerID) {
            return base.Channel.GetDeviceHourAmountByCustomerID(DeviceNo, CustomerID);
        }
        
        public System.Threading.Tasks.Task<string> GetDeviceHourAmountByCustomerIDAsync(string DeviceNo, int CustomerID) {
            return base.Channel.GetDeviceHourAmountByCustomerIDAsync(DeviceNo, CustomerID);
        }
        
        public MiriDor.LCService.DeviceLog[] DeviceLog(string[] DeviceNo) {
            return base.Channel.DeviceLog(DeviceNo);
        }
        
        public System.Threading.Tasks.Task<MiriDor.LCService.DeviceLog[]> DeviceLogAsync(string[] DeviceNo) {
            return base.Channel.DeviceLogAsync(DeviceNo);
        }
        
        public MiriDor.LCService.CustomerMessage[] DeviceCustomerMessage(string[] DeviceNo, int CustomerId) {
            return base.Channel.DeviceCustomerMessage(DeviceNo, CustomerId);
        }
        
        public System.Threading.Tasks.Task<MiriDor.LCService.CustomerMessage[]> DeviceCustomerMessageAsync(string[] DeviceNo, int CustomerId) {
            return base.Channel.DeviceCustomerMessageAsync(DeviceNo, CustomerId);
        }
        
        public MiriDor.LCService.CustomerMessage[] DeviceCustomerMessageListView(int CustomerId) {
            return base.Channel.DeviceCustomerMessageListView(CustomerId);
        }
        
        public System.Threading.Tasks.Task<MiriDor.LCService.CustomerMessage[]> DeviceCustomerMessageListViewAsync(int CustomerId) {
            return base.Channel.DeviceCustomerMessageListViewAsync(CustomerId);
        }
        
        public bool UpdateDeviceLogIsRead(int[] ID) {
            return base.Channel.UpdateDeviceLogIsRead(ID);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateDeviceLogIsReadAsync(int[] ID) {
            return base.Channel.UpdateDeviceLogIsReadAsync(ID);
        }
        
        public MiriDor.LCService.DeviceData DeviceDataTop1(string DeviceNo) {
            return base.Channel.DeviceDataTop1(DeviceNo);
        }
        
        public System.Threading.Tasks.Task<MiriDor.LCService.DeviceData> DeviceDataTop1Async(string DeviceNo) {
            return base.Channel.DeviceDataTop1Async(DeviceNo);
        }
        
        public MiriDor.LCService.DeviceData DeviceDataTop1TrueTable(string DeviceNo) {
            return base.Channel.DeviceDataTop1TrueTable(DeviceNo);
        }
        
        public System.Threading.Tasks.Task<MiriDor.LCService.DeviceData> DeviceDataTop1TrueTableAsync(string DeviceNo) {
            return base.Channel.DeviceDataTop1TrueTableAsync(DeviceNo);
        }
        
        public bool UpdatePassword(string Acccount, string OldPassword, string Password) {
            return base.Channel.UpdatePassword(Acccount, OldPassword, Password);
        }
        
        public System.Threading.Tasks.Task<bool> UpdatePasswordAsync(string Acccount, string OldPassword, string Password) {
            return base.Channel.UpdatePasswordAsync(Acccount, OldPassword, Password);
        }
        
        public void CheckOlineState() {
            base.Channel.CheckOlineState();
        }
        
        public System.Threading.Tasks.Task CheckOlineStateAsync() {
            return base.Channel.CheckOlineStateAsync();
        }
        
        public bool UpdateDeviceLogIsReadByDeviceNo(string DeviceNo) {
            return base.Channel.UpdateDeviceLogIsReadByDeviceNo(DeviceNo);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateDeviceLogIsReadByDeviceNoAsync(string DeviceNo) {
            return base.Channel.UpdateDeviceLogIsReadByDeviceNoAsync(DeviceNo);
        }
        
        public bool DeleteDeveceNo(string deveciNo, int CustomerID) {
            return base.Channel.DeleteDeveceNo(deveciNo, CustomerID);
        }
        
        public System.Threading.Tasks.Task<bool> DeleteDeveceNoAsync(string deveciNo, int CustomerID) {
            return base.Channel.DeleteDeveceNoAsync(deveciNo, CustomerID);
        }
        
        public int AddDeveceNo(string deveciNo, int CustomerId, int deviceType, string deviceTypeName) {
            return base.Channel.AddDeveceNo(deveciNo, CustomerId, deviceType, deviceTypeName);
        }
        
        public System.Threading.Tasks.Task<int> AddDeveceNoAsync(string deveciNo, int CustomerId, int deviceType, string deviceTypeName) {
            return base.Channel.AddDeveceNoAsync(deveciNo, CustomerId, deviceType, deviceTypeName);
        }
        
        public System.Nullable<System.DateTime> GetDeviceFirstTime(string deveciNo) {
            return base.Channel.GetDeviceFirstTime(deveciNo);
        }
        
        public System.Threading.Tasks.Task<System.Nullable<System.DateTime>> GetDeviceFirstTimeAsync(string deveciNo) {
            return base.Channel.GetDeviceFirstTimeAsync(deveciNo);
        }
        
        public MiriDor.LCService.DeviceDataAndMyDeviceUseTime DeviceDataTop1ListNew(string[] DeviceNo) {
            return base.Channel.DeviceDataTop1ListNew(DeviceNo);
        }
        
        public System.Threading.Tasks.Task<MiriDor.LCService.DeviceDataAndMyDeviceUseTime> DeviceDataTop1ListNewAsync(string[] DeviceNo) {
            return base.Channel.DeviceDataTop1ListNewAsync(DeviceNo);
        }
        
        public MiriDor.LCService.DeviceData[] DeviceDataTop1List(string[] DeviceNo) {
            return base.Channel.DeviceDataTop1List(DeviceNo);
        }
        
        public System.Threading.Tasks.Task<MiriDor.LCService.DeviceData[]> DeviceDataTop1ListAsync(string[] DeviceNo) {
            return base.Channel.DeviceDataTop1ListAsync(DeviceNo);
        }
        
        public MiriDor.LCService.DeviceData[] DeviceDataTop1ListByCustomerId(int CustomerId, string DeviceType) {
            return base.Channel.DeviceDataTop1ListByCustomerId(CustomerId, DeviceType);
        }
        
        public System.Threading.Tasks.Task<MiriDor.LCService.DeviceData[]> DeviceDataTop1ListByCustomerIdAsync(int CustomerId, string DeviceType) {
            return base.Channel.DeviceDataTop1ListByCustomerIdAsync(CustomerId, DeviceType);
        }
        
        public int[] DeviceIdListByCustomerId(int CustomerId, string DeviceType) {
            return base.Channel.DeviceIdListByCustomerId(CustomerId, DeviceType);
        }
        
        public System.Threading.Tasks.Task<int[]> DeviceIdListByCustomerIdAsync(int CustomerId, string DeviceType) {
            return base.Channel.DeviceIdListByCustomerIdAsync(CustomerId, DeviceType);
        }
        
        public MiriDor.LCService.DeviceData[] DeviceDataTop1ListByStrListId(string strListId) {
            return base.Channel.DeviceDataTop1ListByStrListId(strListId);
        }
        
        public System.Threading.Tasks.Task<MiriDor.LCService.DeviceData[]> DeviceDataTop1ListByStrListIdAsync(string strListId) {
            return base.Channel.DeviceDataTop1ListByStrListIdAsync(strListId);
        }
        
        public int AddCustomerMessage(int CustomerId, string deveciNo, string customerMessage, int isShare) {
            return base.Channel.AddCustomerMessage(CustomerId, deveciNo, customerMessage, isShare);
        }
        
        public System.Threading.Tasks.Task<int> AddCustomerMessageAsync(int CustomerId, string deveciNo, string customerMessage, int isShare) {
            return base.Channel.AddCustomerMessageAsync(CustomerId, deveciNo, customerMessage, isShare);
        }
        
    }
}
