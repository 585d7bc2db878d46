using System;

namespace model
{
    /// <summary>
    /// 图书（公民）
    /// </summary>
    public class LibBusBookSelf
    {

        /// <summary>
        /// Public fields, not properties. JSON binding and UI code must use these exact lower-case
        /// names.
        /// </summary>
        public int id;
       
        public int memberid;
        
        public int placeid;
        
        public string name;
        
        public string detail;

        public int state;
        
        public DateTime createtime;

        public string remark1;

        public string remark2;

        public string remark3;

        /// <summary>
        /// The place's name for display, held next to placeid.
        /// </summary>
        public string placename;

    }
}
