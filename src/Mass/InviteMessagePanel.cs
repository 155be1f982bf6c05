/*
 * Shows one invite notice with a countdown bar, and runs its own lifecycle from Update. SetMsgData
 * marks the panel in use and starts a five-second countdown that fills ProgressImage. When the
 * countdown runs out, the panel plays its popout animation and waits for that clip to near its
 * end. ResetPanel then clears the data, frees the panel and, unless told otherwise, raises the
 * static ActionReset event. Awake finds the child widgets before Start wires the buttons to them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace Mass
{
    /// <summary>
    /// 消息提示面板
    /// </summary>
    public class InviteMessagePanel : MonoBehaviour
    {
        public Image ProgressImage, GameIcon;
        public Text InviteText;

        public Button AgreeBtn, IgnoreBtn;
        public Animator MsgAnimator;

        public ChatMessageData MsgData;

        /// <summary>
        /// Seconds elapsed since the countdown began. ResetPanel zeroes it, so a reused panel
        /// starts from an empty bar.
        /// </summary>
        private float timeCounter;
        private readonly float DISAPPEAR_TIME = 5;

        // 开始倒计时进度条
        private bool startCountTime = true;

        // 开始检测面板是否播放完毕
        private bool startCheckPopOutAnim;

        /// <summary>
        /// 是否正在使用
        /// </summary>
        public bool IsUsing;

        public void SetMsgData(ChatMessageData data)
        {
            MsgData = data;
            IsUsing = true;
            SetPanelContent();
            // A panel freed by ResetPanel counts down again for its new invite.
            startCountTime = true;
        }

        private void SetPanelContent()
        {
        }

        public static event System.Action ActionReset;

        /// <summary>
        /// Passing auto as false frees the panel without raising ActionReset, so the event only
        /// goes out when the caller wants listeners told. Both flags are cleared first, so Update
        /// stops driving this panel until SetMsgData runs again.
        /// </summary>
        public void ResetPanel(bool auto = true)
        {
            startCheckPopOutAnim = false;
            startCountTime = false;

            timeCounter = 0;
            IsUsing = false;
            MsgData = null;

            if (auto && ActionReset != null)
                ActionReset();
        }

        private void Awake()
        {
            FindObjects();
        }
        // Use this for initialization
        void Start()
        {          
            AddListener();
        }

        // Update is called once per frame
        void Update()
        {
            if (startCheckPopOutAnim)
            {
                // normalizedTime counts finished loops as whole numbers, so only the fractional
                // part gives progress in the current pass. For example, 2.95 becomes 0.95, which
                // passes the 0.9 test and resets the panel.
                var curAnimTime = MsgAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime;
                if (curAnimTime > 1)
                    curAnimTime -= (int)curAnimTime;
                if (curAnimTime > 0.9)
                {
                    startCheckPopOutAnim = false;
                    ResetPanel();
                }
            }

            if (startCountTime)
            {
                timeCounter += Time.deltaTime;

                // Example: at 2.5 seconds the bar fill is 2.5 / 5 = 0.5. Once the counter passes
                // 5, the bar is left as it is and the popout clip takes over.
                if (timeCounter > DISAPPEAR_TIME)
                {
                    startCountTime = false;
                    MsgAnimator.Play("popout");
                    startCheckPopOutAnim = true;
                }
                else
                {
                    float progress = timeCounter / DISAPPEAR_TIME;
                    ProgressImage.fillAmount = progress;
                }
            }
        }

        public void OnClickAgreeBtn()
        {
            Debug.Log("Agree....");
        }

        public void OnClickIgnoreBtn()
        {
            MessageHintPanel.Instance.ResetCurUsingInvite();
        }

        void AddListener()
        {
            AgreeBtn.onClick.AddListener(OnClickAgreeBtn);
            IgnoreBtn.onClick.AddListener(OnClickIgnoreBtn);
        }

        void RemoveListener()
        {
            AgreeBtn.onClick.RemoveAllListeners();
            IgnoreBtn.onClick.RemoveAllListeners();
        }

        void OnDestroy()
        {
            RemoveListener();
        }

        private void FindObjects()
        {
            ProgressImage = transform.Find("bg/progress/progressfilled").GetComponent<Image>();
            InviteText = transform.Find("bg/text").GetComponent<Text>();
            GameIcon = transform.Find("bg/text/gameico").GetComponent<Image>();
            AgreeBtn = transform.Find("bg/btn_yes").GetComponent<Button>();
            IgnoreBtn = transform.Find("bg/btn_no").GetComponent<Button>();
            MsgAnimator = transform.GetComponent<Animator>();
        }
    }
}
