/*
 * The client's other operations, such as GetVersion or UpdatePassword, match no operation in this
 * contract, so calls to them come back from the host as a fault instead of an answer.
 */
using MiriDor.LCService;
using System.ServiceModel;

namespace LCServiceStub
{
    /// <summary>
    /// The server side of the client's LCService.ILCService: the same actions, synchronous only,
    /// and only the operations that the client and a reporting device call.
    /// </summary>
    [ServiceContract]
    public interface ILCService
    {
        [OperationContract]
        string GetLastVersion();

        [OperationContract]
        Customer GetCustomer(string account, string password);

        [OperationContract]
        bool AddRegistry(string company, string account, string password);

        [OperationContract]
        bool AddDeviceData(DeviceData model);

        [OperationContract]
        bool InitDeviceData(string DeviceNo);

        [OperationContract]
        DeviceInfo[] GetDeviceInfoByCustomerID(int CustomerID);

        [OperationContract]
        void CheckOlineState();

        [OperationContract]
        int AddDeveceNo(string deveciNo, int CustomerId, int deviceType, string deviceTypeName);

        [OperationContract]
        bool DeleteDeveceNo(string deveciNo, int CustomerID);

        [OperationContract]
        DeviceData DeviceDataTop1(string DeviceNo);

        [OperationContract]
        DeviceData[] DeviceDataTop1List(string[] DeviceNo);

        [OperationContract]
        DeviceDataAndMyDeviceUseTime DeviceDataTop1ListNew(string[] DeviceNo);

        [OperationContract]
        int[] DeviceIdListByCustomerId(int CustomerId, string DeviceType);

        [OperationContract]
        DeviceData[] DeviceDataTop1ListByStrListId(string strListId);

        [OperationContract]
        string GetDeviceHourAmount(string DeviceNo);

        [OperationContract]
        DeviceLog[] DeviceLog(string[] DeviceNo);

        [OperationContract]
        int AddCustomerMessage(int CustomerId, string deveciNo, string customerMessage, int isShare);

        [OperationContract]
        CustomerMessage[] DeviceCustomerMessage(string[] DeviceNo, int CustomerId);

        [OperationContract]
        CustomerMessage[] DeviceCustomerMessageListView(int CustomerId);
    }
}
