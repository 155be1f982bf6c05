/*
 * A row in a looping scroll list that shows one MassUserBase: its name, a head icon looked up in
 * the static icon table and a flag looked up in the flag table. Awake finds the child widgets and
 * wires the row's Toggle and its four sub-buttons, so SetData and Refresh rely on it having run.
 * Owners register callbacks that receive the user's id as a string when the row is toggled on or a
 * sub-button is clicked, and SwitchSubButtonMode picks which button or icon is visible.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Mass
{
	public class MassUserBaseScrollItem : MassLoopScrollViewItem
	{
		public MassUserBaseScrollItem() { }

		Text name;
		Text playing_txt;
		GameObject playing_obj;
		Image flag_img;
		MassUserBase data_;
		Button sub_btn_invite_;
		Button sub_btn_join_;
		Button sub_btn_leave_;
		Button sub_btn_follow_;
		Image icon_inivited_;
		Image player_head;

		void Awake()
		{
			FindObjects();
		}

		void Start()
		{
			playing_obj.SetActive(false);
		}

		/// <summary>
		/// Each path is relative to this row and is not null-checked, so every child must exist in
		/// the prefab.
		/// </summary>
		void FindObjects()
		{
			name = transform.Find("name").GetComponent<Text>();

			playing_obj = transform.Find("playing").gameObject;
			playing_txt = playing_obj.GetComponent<Text>();

			flag_img = transform.Find("head_bg/flagmask/flag").GetComponent<Image>();
			GetComponent<Toggle>().onValueChanged.AddListener(OnToggleChanged);

			sub_btn_invite_ = transform.Find("btn_invite").GetComponent<Button>();
			// All four buttons share one handler, so the callback cannot tell which was pressed;
			// the mode last set by SwitchSubButtonMode decides that.
			sub_btn_invite_.onClick.AddListener(OnSubButtonClicked);

			sub_btn_join_ = transform.Find("btn_join").GetComponent<Button>();
			sub_btn_join_.onClick.AddListener(OnSubButtonClicked);

			sub_btn_leave_ = transform.Find("btn_leave").GetComponent<Button>();
			sub_btn_leave_.onClick.AddListener(OnSubButtonClicked);

			sub_btn_follow_ = transform.Find("btn_follow").GetComponent<Button>();
			sub_btn_follow_.onClick.AddListener(OnSubButtonClicked);

			icon_inivited_ = transform.Find("ico_invited").GetComponent<Image>();

			player_head = transform.Find("head_bg/head").GetComponent<Image>();
		}

		System.Action<string> item_on_action;
		public void OnSubButtonClicked()
		{
			// A listener must already be registered through AddSubButtonListener, or this call
			// throws.
			sub_btn_action_(data_.id.GetString());
        }

		public override void SetData(object data)
		{
			data_ = data as MassUserBase;
			// A wrong type is only logged; data_ stays null and base.SetData still runs.
			if(null == data_)
			{
				MassLogger.LogError("Error on data type");
			}

			base.SetData(data);
            MassLogger.LogDebug("Refresh from Base" + this);
		}

		public override void Refresh()
		{
            MassLogger.LogDebug("Refresh from MainFrameItem" + this);
            name.text = data_.name;

            // If the key is null or absent, the image keeps whatever sprite it already had.
            if (null != data_.icon && StaticData.Icon.Icon.Data.ContainsKey(data_.icon))
            {
                var head_texture = MassTool.CreateTextureByPath(string.Format(ImgFmt.PlayerIconFmt, StaticData.Icon.Icon.Data[data_.icon].icon));
                // The sprite covers the whole texture, with a centered pivot and 100 pixels per
                // unit.
                player_head.sprite = Sprite.Create(head_texture, new Rect(0, 0, head_texture.width, head_texture.height),
                    new Vector2(0.5f, 0.5f), 100);
            }

            MassLogger.LogDebug("Nation: " + data_.nation);
            if (null != data_.nation && StaticData.Flag.Flag.Data.ContainsKey(data_.nation))
            {
                var flag_texture = MassTool.CreateTextureByPath(string.Format(ImgFmt.NationFmt, StaticData.Flag.Flag.Data[data_.nation].icon));
                flag_img.sprite = Sprite.Create(flag_texture, new Rect(0, 0, flag_texture.width, flag_texture.height),
                    new Vector2(0.5f, 0.5f), 100);
            }
        }

		private void OnToggleChanged(bool is_on)
		{
			// Only turning on reports; turning off is ignored.
			if(is_on)
			{
				item_on_action(data_.id.GetString());
			}
		}

		public void AddItemOnListener(System.Action<string> callback)
		{
            item_on_action += callback;
        }

		public void SwitchSubButtonMode(SubButtonMode btn_mode)
		{
			// Everything is hidden first, so at most one element shows; an unknown mode throws
			// with all of them hidden.
			sub_btn_invite_.gameObject.SetActive(false);
			sub_btn_join_.gameObject.SetActive(false);
			sub_btn_leave_.gameObject.SetActive(false);
			sub_btn_follow_.gameObject.SetActive(false);
			icon_inivited_.gameObject.SetActive(false);

			switch(btn_mode)
			{
				case SubButtonMode.SubButtonModeFollow:
					sub_btn_follow_.gameObject.SetActive(true);
					break;
				case SubButtonMode.SubButtonModeInvite:
					sub_btn_invite_.gameObject.SetActive(true);
					break;
				case SubButtonMode.SubButtonModeJoin:
					sub_btn_join_.gameObject.SetActive(true);
					break;
				case SubButtonMode.SubButtonModeLeave:
					sub_btn_leave_.gameObject.SetActive(true);
					break;
				case SubButtonMode.SubButtonModeInvited:
					icon_inivited_.gameObject.SetActive(true);
					break;
				default:
					throw new System.NotImplementedException("This btn_mode is not implments");
			}
		}

		System.Action<string> sub_btn_action_;
		/// <summary>
		/// Callbacks are combined with +=, so registering one twice makes it fire twice per click.
		/// </summary>
		public void AddSubButtonListener(System.Action<string> callback)
		{
            sub_btn_action_ += callback;
		}
	}
}
