namespace Mass.Unity.UI
{
    /// <summary>
    /// 展示框类型
    /// </summary>
    public enum PersonalPanelFrameType
    {
        /// <summary>
        /// 个人基本信息
        /// </summary>
        FrameTypeInfo = 0,
        /// <summary>
        /// 个人身份设置
        /// </summary>
        FrameTypeSettings = 1,
        /// <summary>
        /// 国家地区选择
        /// </summary>
        FrameTypeSettingsNation = 2,
        /// <summary>
        /// 个人头像设置
        /// </summary>
        FrameTypeSettingsPhoto = 3,
    }
}
