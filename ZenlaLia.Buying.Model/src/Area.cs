/*
 * Area is a record holding a code, display text and parent code, with its Id coming from
 * ModelBase<int>; its hash is computed from the three strings only.
 */
namespace ZenlaLia.Buying.Model
{
    public class Area : ModelBase<int>
    {
        #region 定义模型属性===================================

        //编号
        private string _code = string.Empty;

        //名称
        private string _text = string.Empty;

        //父编号
        private string _parentCode = string.Empty;


        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public Area()
        {
        }



        /// <summary>
        /// 获取Hash值
        /// </summary>
        public override int GetHashCode()
        {
            // The type name and three fields are joined without separators, so Id is ignored and
            // splits such as "ab"+"c" and "a"+"bc" give equal hashes.
            System.Text.StringBuilder HashStr = new System.Text.StringBuilder();
            HashStr.Append(GetType().FullName);
            HashStr.Append(_code);
            HashStr.Append(_text);
            HashStr.Append(_parentCode);
            // String hash codes are not guaranteed stable across processes, so this value should
            // not be stored.
            return HashStr.ToString().GetHashCode();
        }

        #region 实现模型属性===================================

        /// <summary>
        /// 编号
        /// </summary>
        public string Code
        {
            get { return _code; }
            set
            {
                // The setters accept null without checks; StringBuilder.Append(null) adds nothing,
                // so null hashes like an empty string.
                _code = value;
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
            }
        }

        /// <summary>
        /// 父编号
        /// </summary>
        public string ParentCode
        {
            get { return _parentCode; }
            set
            {
                _parentCode = value;
            }
        }


        #endregion
    }
}
