namespace MiriDor.LCService {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
        [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LCService.ILCService")]
        public interface ILCService {
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/GetVersion", ReplyAction="http://tempuri.org/ILCService/GetVersionResponse")]
            string GetVersion();
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/GetVersion", ReplyAction="http://tempuri.org/ILCService/GetVersionResponse")]
            System.Threading.Tasks.Task<string> GetVersionAsync();
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/GetLastVersion", ReplyAction="http://tempuri.org/ILCService/GetLastVersionResponse")]
            string GetLastVersion();
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/GetLastVersion", ReplyAction="http://tempuri.org/ILCService/GetLastVersionResponse")]
            System.Threading.Tasks.Task<string> GetLastVersionAsync();
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/GetCustomer", ReplyAction="http://tempuri.org/ILCService/GetCustomerResponse")]
            MiriDor.LCService.Customer GetCustomer(string account, string password);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/GetCustomer", ReplyAction="http://tempuri.org/ILCService/GetCustomerResponse")]
            System.Threading.Tasks.Task<MiriDor.LCService.Customer> GetCustomerAsync(string account, string password);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/AddDeviceData", ReplyAction="http://tempuri.org/ILCService/AddDeviceDataResponse")]
            bool AddDeviceData(MiriDor.LCService.DeviceData model);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/AddDeviceData", ReplyAction="http://tempuri.org/ILCService/AddDeviceDataResponse")]
            System.Threading.Tasks.Task<bool> AddDeviceDataAsync(MiriDor.LCService.DeviceData model);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/InitDeviceData", ReplyAction="http://tempuri.org/ILCService/InitDeviceDataResponse")]
            bool InitDeviceData(string DeviceNo);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/InitDeviceData", ReplyAction="http://tempuri.org/ILCService/InitDeviceDataResponse")]
            System.Threading.Tasks.Task<bool> InitDeviceDataAsync(string DeviceNo);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/UpdateDeviceUseTime", ReplyAction="http://tempuri.org/ILCService/UpdateDeviceUseTimeResponse")]
            bool UpdateDeviceUseTime(string DeviceNo, bool IsOpen);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/UpdateDeviceUseTime", ReplyAction="http://tempuri.org/ILCService/UpdateDeviceUseTimeResponse")]
            System.Threading.Tasks.Task<bool> UpdateDeviceUseTimeAsync(string DeviceNo, bool IsOpen);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/GetDeviceInfoByCustomerID", ReplyAction="http://tempuri.org/ILCService/GetDeviceInfoByCustomerIDResponse")]
            MiriDor.LCService.DeviceInfo[] GetDeviceInfoByCustomerID(int CustomerID);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/GetDeviceInfoByCustomerID", ReplyAction="http://tempuri.org/ILCService/GetDeviceInfoByCustomerIDResponse")]
            System.Threading.Tasks.Task<MiriDor.LCService.DeviceInfo[]> GetDeviceInfoByCustomerIDAsync(int CustomerID);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/GetDeviceInfoByCustomerIDKey", ReplyAction="http://tempuri.org/ILCService/GetDeviceInfoByCustomerIDKeyResponse")]
            MiriDor.LCService.DeviceInfo[] GetDeviceInfoByCustomerIDKey(int CustomerID, string key);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/GetDeviceInfoByCustomerIDKey", ReplyAction="http://tempuri.org/ILCService/GetDeviceInfoByCustomerIDKeyResponse")]
            System.Threading.Tasks.Task<MiriDor.LCService.DeviceInfo[]> GetDeviceInfoByCustomerIDKeyAsync(int CustomerID, string key);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/GetDeviceInfoByID", ReplyAction="http://tempuri.org/ILCService/GetDeviceInfoByIDResponse")]
            MiriDor.LCService.DeviceInfo GetDeviceInfoByID(int ID);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/GetDeviceInfoByID", ReplyAction="http://tempuri.org/ILCService/GetDeviceInfoByIDResponse")]
            System.Threading.Tasks.Task<MiriDor.LCService.DeviceInfo> GetDeviceInfoByIDAsync(int ID);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/AddRegistry", ReplyAction="http://tempuri.org/ILCService/AddRegistryResponse")]
            bool AddRegistry(string company, string account, string password);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/AddRegistry", ReplyAction="http://tempuri.org/ILCService/AddRegistryResponse")]
            System.Threading.Tasks.Task<bool> AddRegistryAsync(string company, string account, string password);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/UpdateDeviceInfoICCID", ReplyAction="http://tempuri.org/ILCService/UpdateDeviceInfoICCIDResponse")]
            bool UpdateDeviceInfoICCID(string deviceNo, string ICCID, string CellID, string Lac);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/UpdateDeviceInfoICCID", ReplyAction="http://tempuri.org/ILCService/UpdateDeviceInfoICCIDResponse")]
            System.Threading.Tasks.Task<bool> UpdateDeviceInfoICCIDAsync(string deviceNo, string ICCID, string CellID, string Lac);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeleteMessageById", ReplyAction="http://tempuri.org/ILCService/DeleteMessageByIdResponse")]
            int DeleteMessageById(int ID, int CustomerID);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeleteMessageById", ReplyAction="http://tempuri.org/ILCService/DeleteMessageByIdResponse")]
            System.Threading.Tasks.Task<int> DeleteMessageByIdAsync(int ID, int CustomerID);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/GetCustomerTotal", ReplyAction="http://tempuri.org/ILCService/GetCustomerTotalResponse")]
            MiriDor.LCService.CustomerTotal GetCustomerTotal(int CustomerID);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/GetCustomerTotal", ReplyAction="http://tempuri.org/ILCService/GetCustomerTotalResponse")]
            System.Threading.Tasks.Task<MiriDor.LCService.CustomerTotal> GetCustomerTotalAsync(int CustomerID);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/GetDeviceHourAmount", ReplyAction="http://tempuri.org/ILCService/GetDeviceHourAmountResponse")]
            string GetDeviceHourAmount(string DeviceNo);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/GetDeviceHourAmount", ReplyAction="http://tempuri.org/ILCService/GetDeviceHourAmountResponse")]
            System.Threading.Tasks.Task<string> GetDeviceHourAmountAsync(string DeviceNo);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/GetDeviceHourAmountByCustomerID", ReplyAction="http://tempuri.org/ILCService/GetDeviceHourAmountByCustomerIDResponse")]
            string GetDeviceHourAmountByCustomerID(string DeviceNo, int CustomerID);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/GetDeviceHourAmountByCustomerID", ReplyAction="http://tempuri.org/ILCService/GetDeviceHourAmountByCustomerIDResponse")]
            System.Threading.Tasks.Task<string> GetDeviceHourAmountByCustomerIDAsync(string DeviceNo, int CustomerID);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeviceLog", ReplyAction="http://tempuri.org/ILCService/DeviceLogResponse")]
            MiriDor.LCService.DeviceLog[] DeviceLog(string[] DeviceNo);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeviceLog", ReplyAction="http://tempuri.org/ILCService/DeviceLogResponse")]
            System.Threading.Tasks.Task<MiriDor.LCService.DeviceLog[]> DeviceLogAsync(string[] DeviceNo);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeviceCustomerMessage", ReplyAction="http://tempuri.org/ILCService/DeviceCustomerMessageResponse")]
            MiriDor.LCService.CustomerMessage[] DeviceCustomerMessage(string[] DeviceNo, int CustomerId);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeviceCustomerMessage", ReplyAction="http://tempuri.org/ILCService/DeviceCustomerMessageResponse")]
            System.Threading.Tasks.Task<MiriDor.LCService.CustomerMessage[]> DeviceCustomerMessageAsync(string[] DeviceNo, int CustomerId);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeviceCustomerMessageListView", ReplyAction="http://tempuri.org/ILCService/DeviceCustomerMessageListViewResponse")]
            MiriDor.LCService.CustomerMessage[] DeviceCustomerMessageListView(int CustomerId);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeviceCustomerMessageListView", ReplyAction="http://tempuri.org/ILCService/DeviceCustomerMessageListViewResponse")]
            System.Threading.Tasks.Task<MiriDor.LCService.CustomerMessage[]> DeviceCustomerMessageListViewAsync(int CustomerId);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/UpdateDeviceLogIsRead", ReplyAction="http://tempuri.org/ILCService/UpdateDeviceLogIsReadResponse")]
            bool UpdateDeviceLogIsRead(int[] ID);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/UpdateDeviceLogIsRead", ReplyAction="http://tempuri.org/ILCService/UpdateDeviceLogIsReadResponse")]
            System.Threading.Tasks.Task<bool> UpdateDeviceLogIsReadAsync(int[] ID);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeviceDataTop1", ReplyAction="http://tempuri.org/ILCService/DeviceDataTop1Response")]
            MiriDor.LCService.DeviceData DeviceDataTop1(string DeviceNo);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeviceDataTop1", ReplyAction="http://tempuri.org/ILCService/DeviceDataTop1Response")]
            System.Threading.Tasks.Task<MiriDor.LCService.DeviceData> DeviceDataTop1Async(string DeviceNo);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeviceDataTop1TrueTable", ReplyAction="http://tempuri.org/ILCService/DeviceDataTop1TrueTableResponse")]
            MiriDor.LCService.DeviceData DeviceDataTop1TrueTable(string DeviceNo);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeviceDataTop1TrueTable", ReplyAction="http://tempuri.org/ILCService/DeviceDataTop1TrueTableResponse")]
            System.Threading.Tasks.Task<MiriDor.LCService.DeviceData> DeviceDataTop1TrueTableAsync(string DeviceNo);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/UpdatePassword", ReplyAction="http://tempuri.org/ILCService/UpdatePasswordResponse")]
            bool UpdatePassword(string Acccount, string OldPassword, string Password);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/UpdatePassword", ReplyAction="http://tempuri.org/ILCService/UpdatePasswordResponse")]
            System.Threading.Tasks.Task<bool> UpdatePasswordAsync(string Acccount, string OldPassword, string Password);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/CheckOlineState", ReplyAction="http://tempuri.org/ILCService/CheckOlineStateResponse")]
            void CheckOlineState();
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/CheckOlineState", ReplyAction="http://tempuri.org/ILCService/CheckOlineStateResponse")]
            System.Threading.Tasks.Task CheckOlineStateAsync();
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/UpdateDeviceLogIsReadByDeviceNo", ReplyAction="http://tempuri.org/ILCService/UpdateDeviceLogIsReadByDeviceNoResponse")]
            bool UpdateDeviceLogIsReadByDeviceNo(string DeviceNo);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/UpdateDeviceLogIsReadByDeviceNo", ReplyAction="http://tempuri.org/ILCService/UpdateDeviceLogIsReadByDeviceNoResponse")]
            System.Threading.Tasks.Task<bool> UpdateDeviceLogIsReadByDeviceNoAsync(string DeviceNo);

            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeleteDeveceNo", ReplyAction="http://tempuri.org/ILCService/DeleteDeveceNoResponse")]
            bool DeleteDeveceNo(string deveciNo, int CustomerID);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeleteDeveceNo", ReplyAction="http://tempuri.org/ILCService/DeleteDeveceNoResponse")]
            System.Threading.Tasks.Task<bool> DeleteDeveceNoAsync(string deveciNo, int CustomerID);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/AddDeveceNo", ReplyAction="http://tempuri.org/ILCService/AddDeveceNoResponse")]
            int AddDeveceNo(string deveciNo, int CustomerId, int deviceType, string deviceTypeName);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/AddDeveceNo", ReplyAction="http://tempuri.org/ILCService/AddDeveceNoResponse")]
            System.Threading.Tasks.Task<int> AddDeveceNoAsync(string deveciNo, int CustomerId, int deviceType, string deviceTypeName);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/GetDeviceFirstTime", ReplyAction="http://tempuri.org/ILCService/GetDeviceFirstTimeResponse")]
            System.Nullable<System.DateTime> GetDeviceFirstTime(string deveciNo);
            
            [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/GetDeviceFirstTime", ReplyAction="http://tempuri.org/ILCService/GetDeviceFirstTimeResponse")]
            System.Threading.Tasks.Task<System.Nullable<System.DateTime>> GetDeviceFirstTimeAsync(string deveciNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeviceDataTop1ListNew", ReplyAction="http://tempuri.org/ILCService/DeviceDataTop1ListNewResponse")]
        MiriDor.LCService.DeviceDataAndMyDeviceUseTime DeviceDataTop1ListNew(string[] DeviceNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeviceDataTop1ListNew", ReplyAction="http://tempuri.org/ILCService/DeviceDataTop1ListNewResponse")]
        System.Threading.Tasks.Task<MiriDor.LCService.DeviceDataAndMyDeviceUseTime> DeviceDataTop1ListNewAsync(string[] DeviceNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeviceDataTop1List", ReplyAction="http://tempuri.org/ILCService/DeviceDataTop1ListResponse")]
        MiriDor.LCService.DeviceData[] DeviceDataTop1List(string[] DeviceNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeviceDataTop1List", ReplyAction="http://tempuri.org/ILCService/DeviceDataTop1ListResponse")]
        System.Threading.Tasks.Task<MiriDor.LCService.DeviceData[]> DeviceDataTop1ListAsync(string[] DeviceNo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeviceDataTop1ListByCustomerId", ReplyAction="http://tempuri.org/ILCService/DeviceDataTop1ListByCustomerIdResponse")]
        MiriDor.LCService.DeviceData[] DeviceDataTop1ListByCustomerId(int CustomerId, string DeviceType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeviceDataTop1ListByCustomerId", ReplyAction="http://tempuri.org/ILCService/DeviceDataTop1ListByCustomerIdResponse")]
        System.Threading.Tasks.Task<MiriDor.LCService.DeviceData[]> DeviceDataTop1ListByCustomerIdAsync(int CustomerId, string DeviceType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeviceIdListByCustomerId", ReplyAction="http://tempuri.org/ILCService/DeviceIdListByCustomerIdResponse")]
        int[] DeviceIdListByCustomerId(int CustomerId, string DeviceType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeviceIdListByCustomerId", ReplyAction="http://tempuri.org/ILCService/DeviceIdListByCustomerIdResponse")]
        System.Threading.Tasks.Task<int[]> DeviceIdListByCustomerIdAsync(int CustomerId, string DeviceType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeviceDataTop1ListByStrListId", ReplyAction="http://tempuri.org/ILCService/DeviceDataTop1ListByStrListIdResponse")]
        MiriDor.LCService.DeviceData[] DeviceDataTop1ListByStrListId(string strListId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/DeviceDataTop1ListByStrListId", ReplyAction="http://tempuri.org/ILCService/DeviceDataTop1ListByStrListIdResponse")]
        System.Threading.Tasks.Task<MiriDor.LCService.DeviceData[]> DeviceDataTop1ListByStrListIdAsync(string strListId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/AddCustomerMessage", ReplyAction="http://tempuri.org/ILCService/AddCustomerMessageResponse")]
        int AddCustomerMessage(int CustomerId, string deveciNo, string customerMessage, int isShare);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILCService/AddCustomerMessage", ReplyAction="http://tempuri.org/ILCService/AddCustomerMessageResponse")]
        System.Threading.Tasks.Task<int> AddCustomerMessageAsync(int CustomerId, string deveciNo, string customerMessage, int isShare);
    }
}
