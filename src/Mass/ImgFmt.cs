/*
 * Resource path templates for string.Format; {0} takes the image name.
 */
namespace Mass
{
	public class ImgFmt
	{
		public static string NationFmt = "MassUI/Texture/nationflag/{0}";
		public static string PlayerIconFmt = "MassUI/Texture/profile_photo/{0}";
		public static string GenderIconFmt = "MassUI/Texture/{0}";
	};

}
