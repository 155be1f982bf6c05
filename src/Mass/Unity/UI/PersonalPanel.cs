/*
 * A container panel that shows one of four sibling frames at a time. Awake resolves the close
 * button and the frames by child name. Start wires the close button, attaches each frame's
 * component with this panel as its parent, and opens the info frame. Frames navigate by calling
 * SwitchFrame.
 */
using Mass.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Mass.Unity.UI
{
    public class PersonalPanel : MassUIPanel
    {
		private GameObject FrameInfo;
		private GameObject FrameSettings;
		private GameObject FrameSettingsNation;
		private GameObject FrameSettingsPhoto;
		private Button CloseBtn;

		void Awake()
		{
			FindObjects();
		}

		void Start()
		{
			AddListener();
			// The frames get their parent reference here, so their buttons can call back into
			// SwitchFrame.
			AddComponent();
			SwitchFrame(PersonalPanelFrameType.FrameTypeInfo);
		}
		
		void AddComponent()
		{
			FrameInfo.AddComponent<PersonalFrameInfo>().SetParentPanel(this);
			FrameSettingsNation.AddComponent<PersonalFrameSettingsNation>().SetParentPanel(this);
			FrameSettings.AddComponent<PersonalFrameSettings>().SetParentPanel(this);
			FrameSettingsPhoto.AddComponent<PersonalFrameSettingsPhoto>().SetParentPanel(this);
		}
		

		public void OnClickCloseBtn()
		{
			// Closing from the info frame closes the panel; from any other frame it acts as a back
			// button to info.
			if (FrameInfo.activeSelf)
			{
				Close();
			}
			else
			{
				SwitchFrame(PersonalPanelFrameType.FrameTypeInfo);
			}
		}

		void AddListener()
		{
			// Clearing first keeps OnClickCloseBtn from being registered twice if this runs again.
			CloseBtn.onClick.RemoveAllListeners();
			CloseBtn.onClick.AddListener(OnClickCloseBtn);
		}
		

		public GameObject FrameSetting()
		{
			return FrameSettings;
		}
		
		public void SwitchFrame(PersonalPanelFrameType frame_type)
		{
			// Every frame is hidden before the requested one is shown; a value with no case leaves
			// them all hidden.
			FrameInfo.SetActive(false);
			FrameSettings.SetActive(false);
			FrameSettingsNation.SetActive(false);
			FrameSettingsPhoto.SetActive(false);

            // The "gameinfo" child is hidden on every switch and is not shown again here.
            transform.Find("gameinfo").gameObject.SetActive(false);


            switch (frame_type)
			{
							case PersonalPanelFrameType.FrameTypeInfo:
							{
								FrameInfo.SetActive(true);
							}
							break;
							case PersonalPanelFrameType.FrameTypeSettings:
							{
									FrameSettings.SetActive(true);
							}
							break;
							case PersonalPanelFrameType.FrameTypeSettingsNation:
							{
									FrameSettingsNation.SetActive (true);
							}
							break;
							case PersonalPanelFrameType.FrameTypeSettingsPhoto:
							{
									FrameSettingsPhoto.SetActive (true);
							}
							break;
			}
			
		}
		
		
		void FindObjects()
		{
			CloseBtn = transform.Find("btn_close").GetComponent<Button>();
			FrameInfo = transform.Find("info").gameObject;
			FrameSettings = transform.Find("setting").gameObject;
			FrameSettingsNation = transform.Find("setting_nation").gameObject;
			FrameSettingsPhoto = transform.Find("setting_profile_photo").gameObject;
		}
    }

}
