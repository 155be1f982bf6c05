/*
 * Order progress states, in value order from 0: preparing, then SDK and GS checks (each in
 * progress, ok or error), then wrong product id.
 */
using UnityEngine;

namespace BrivoRix.Unity3d
{
    public enum OrderStatus
    {
        OS_PREPARING = 0,
        OS_SDK_CHECKING,
        OS_SDK_CHECK_OK,
        OS_SDK_CHECK_ERR,
        OS_GS_CHECKING,
        OS_GS_CHECK_OK,
        OS_GS_CHECK_ERR,
        OS_WRONG_PRODUCT_ID,
    }
}
