/*
    功能：用于保存解析Lua文件的出来的UIPath
*/
using UnityEngine;
namespace MiroLin{
    /// <summary>
    /// Plain data holder with no validation; each property reads and writes its backing field
    /// unchanged.
    /// </summary>
    public class UIPathData {
        /// <summary>
        /// Leaves both strings null and the three type codes at 0 until they are set.
        /// </summary>
        public UIPathData() {
        }
        /// <summary>
        /// Arguments are stored through the properties in the order given. The integer codes are
        /// kept exactly as passed, and their meaning is decided by the code that reads them.
        /// </summary>
        public UIPathData(string _name, string _path, int _ui_type, int _close_type, int _destroy_type) {
            name = _name;
            path = _path;
            ui_type = _ui_type;
            close_type = _close_type;
            destroy_type = _destroy_type;
        }
        
        private string mName;//UI 名称
        public string name
        {
            get {
                return mName;
            }
            set {
                mName = value;
            }
        }
        private string mPath;//UI路径
        public string path
        {
            get {
                return mPath;
            }
            set {
                mPath = value;
            }
        }
        private int mUIType;//UI类型 
        public int ui_type
        {
            get {
                return mUIType;
            }
            set {
                mUIType = value;
            }
        }
        
        private int mCloseType;//关闭类型
        public int close_type
        {
            get {
                return mCloseType;
            }
            set {
                mCloseType = value;
            }
        }
        
        private int mDestroyType;//销毁类型
        public int destroy_type
        {
            get {
                return mDestroyType;
            }
            set {
                mDestroyType = value;
            }
        }
        
    };
}
