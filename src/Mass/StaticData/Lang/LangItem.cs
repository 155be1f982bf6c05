/*
 * Static-data row holding one text in each of twelve language fields, from zh_Hans and zh_Hant
 * through to vn.
 */
namespace Mass.StaticData.Lang
{
    public struct LangItem
    {
        public string zh_Hans;
        public string zh_Hant;
        public string en;
        public string jp;
        public string kr;
        public string fr;
        public string de;
        public string pb;
        public string ru;
        public string es;
        public string th;
        public string vn;
    }
}
