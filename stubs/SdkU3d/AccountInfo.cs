// Stand-in for the login, payment and share SDK: an account that the SDK's friend and rank
// queries list.
using System.Collections.Generic;
using LitJson;

namespace BrivoRix.Unity3d
{
    public class AccountInfo
    {
        public string accountId;
        public string nickname;

        public static AccountInfo fromJsonData(JsonData data)
        {
            return new AccountInfo { accountId = (string)data["accountId"], nickname = (string)data["nickname"] };
        }

        public static List<AccountInfo> ListFromJsonData(JsonData data)
        {
            List<AccountInfo> accounts = new List<AccountInfo>();
            for (int i = 0; i < data.Count; i++)
            {
                accounts.Add(fromJsonData(data[i]));
            }
            return accounts;
        }

        public JsonData toJsonData()
        {
            JsonData data = new JsonData();
            data["accountId"] = accountId;
            data["nickname"] = nickname;
            return data;
        }
    }
}
