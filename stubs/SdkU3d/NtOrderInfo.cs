// Stand-in for the login, payment and share SDK: an order as the SDK reports it.
using LitJson;

namespace BrivoRix.Unity3d
{
    public class NtOrderInfo
    {
        public string orderId;
        public OrderStatus orderStatus;
        public string productId;
        public string orderDesc;
        public int productCount;
        public float productCurrentPrice;
        public string transactionReceipt;

        public static NtOrderInfo FromJsonData(JsonData data)
        {
            return new NtOrderInfo
            {
                orderId = (string)data["orderId"],
                orderStatus = (OrderStatus)(int)data["orderStatus"],
                productId = (string)data["productId"],
                orderDesc = (string)data["orderDesc"],
                productCount = (int)data["productCount"],
                productCurrentPrice = (float)(double)data["productCurrentPrice"],
                transactionReceipt = (string)data["transactionReceipt"],
            };
        }

        internal JsonData ToJsonData()
        {
            JsonData data = new JsonData();
            data["orderId"] = orderId;
            data["orderStatus"] = (int)orderStatus;
            data["productId"] = productId;
            data["orderDesc"] = orderDesc;
            data["productCount"] = productCount;
            data["productCurrentPrice"] = (double)productCurrentPrice;
            data["transactionReceipt"] = transactionReceipt;
            return data;
        }
    }
}
