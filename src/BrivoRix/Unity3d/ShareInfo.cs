/*
 * Holds the fields of one share request and turns them into a JsonData object for the SDK. Which
 * keys are written, and under which names, depends on the runtime platform.
 */
using System.Collections;
using System.Collections.Generic;

namespace BrivoRix.Unity3d
{
	public class ShareInfo
	{
        /// <summary>
        /// Each scope and type constant holds its own name as its value, so it can be assigned to
        /// shareScope or shareType directly.
        /// </summary>
        public const string SCOPE_TOUSER      = "SCOPE_TOUSER";    //参数待定，已废弃书面
        public const string SCOPE_MULTIUSER   = "SCOPE_MULTIUSER";   //参数待定，已废弃不使用
        public const string SCOPE_CIRCLE      = "SCOPE_CIRCLE";    //參數待定，已廢棄不使用
        public const string TYPE_INVITE       = "TYPE_INVITE";     //分享應用邀請
        public const string TYPE_IMAGE        = "TYPE_IMAGE";        //分享圖片
        public const string TYPE_LINK         = "TYPE_LINK";        //分享鏈接
        public const string TYPE_VIDEO        = "TYPE_VIDEO";        //视频

        public string  shareScope;
        public string  shareType;
        public string  toUser;         //指定分享給某個人
        public string  title;
        public string  desc;           //分享介绍！！该字段在apk中不生效，原生填写无效
        public string  image;          
        public string  text;
        public string  link;
        public string  u3dshareThumb;
        public string  u3dShareBitmap;
        public int shareChannel;
        public string shareCommunity;
        public string localImage;

        /// <summary>
        /// Starts as an empty list rather than null, so ToJsonData always has a list to serialize.
        /// </summary>
        public IList<string> toUserList = new List<string>(); //指定分享給多個人

        public ShareInfo()
        {}

        public JsonData ToJsonData()
		{
			var ret = new JsonData();

			ret["toUser"] = this.toUser;
			ret["title"] = this.title;
			ret["desc"] = this.desc;
			ret["image"] = this.image;
			ret["text"] = this.text;
			ret["link"] = this.link;
            // The recipient list is serialized to JSON text and stored as a string value, not as a
            // JSON array.
            ret["toUserList"] = JsonMapper.ToJson(this.toUserList);
            // Android and iPhone use different keys for the same scope and type: scope and type on
            // Android, shareScope and shareType on iPhone. On any other platform, such as the
            // editor, neither set is written, and neither are the platform-only fields.
            if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
            {
                ret["u3dshareThumb"] = this.u3dshareThumb;
                ret["u3dShareBitmap"] = this.u3dShareBitmap;
                ret["scope"] = this.shareScope;
                ret["type"] = this.shareType;
                ret["shareChannel"] = this.shareChannel;
            }
            if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
            {
                ret["localImage"] = this.localImage;
                ret["shareScope"] = this.shareScope;
                ret["shareType"] = this.shareType;
                ret["shareCommunity"] = this.shareCommunity;
            }

            return ret;
		}
	}
}
