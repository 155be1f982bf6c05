/*
 * Result of one payment, carrying an order ID on success and an error message otherwise.
 */
using UnityEngine;

namespace BrivoRix.Unity3d {
    public class Payment {
        // 支付是否成功
        public bool success;
        // 如果output为:true，则需填字段： order_id，如果为false，则需填字段： error_msg
        public string order_id;
        public string error_msg;
    }
}
