/*
 * Plain data holder for one product: id, description, price, conversion ratio, optional per-SDK
 * product IDs and pay channel, set through two constructors.
 */
using System.Collections.Generic;

namespace BrivoRix.Unity3d {
    public class NtProduct {
        public string id; // 商品编号
        public string name; // 商品描述
        public float price; // 单价/游戏币
        public int eRatio; // 与RMB的换算比例

        public Dictionary<string, string> sdkPids;

        public string payChannel; // 支付渠道

        /// <summary>
        /// This constructor leaves sdkPids null. Neither constructor sets payChannel, so callers
        /// assign it directly.
        /// </summary>
        public NtProduct(string pId, string pName, float pPrice, int _eRatio) {
            id = pId;
            name = pName;
            price = pPrice;
            eRatio = _eRatio;
        }

        public NtProduct(string pId, string pName, float pPrice, int _eRatio,
                Dictionary<string, string> _sdkPids) {
            id = pId;
            name = pName;
            price = pPrice;
            eRatio = _eRatio;

            sdkPids = _sdkPids;
        }
    }
}
