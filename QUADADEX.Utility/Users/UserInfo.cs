/*
 * Holds a signed-in user's identity and session details. On construction it also captures the
 * local machine's MAC address, IP, host name and machine name from the MacAddress, ServerIP,
 * HostName and MachineName members of QUADADEX.Utility.Net.NetWork. The class is marked
 * Serializable and XmlType, with most properties written as XML attributes. The four network
 * properties have getters only, so XmlSerializer skips them, and an instance it creates gets fresh
 * values from its own constructor.
 */
using System;
namespace QUADADEX.Utility.Users
{
    /// <summary>
    /// 用户信息类
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlType()]
    public class UserInfo
    {
        /// <summary>
        /// 方法
        /// </summary>
        public UserInfo()
        {
            // Because the constructor fills the network fields, every instance queries NetWork,
            // including instances built by XmlSerializer.
            InitDesign();
        }

        public void GetNetWork()
        {
            // Each field is filled only while it is null, so a second call keeps the first values,
            // and a field that NetWork left null is retried. IPAddress comes from
            // NetWork.ServerIP.
            if (null == m_MacAddress)
            {
                m_MacAddress = QUADADEX.Utility.Net.NetWork.MacAddress;
            }
            if (null == m_IpAddress)
            {
                m_IpAddress = QUADADEX.Utility.Net.NetWork.ServerIP;
            }
            if (null == m_HostName)
            {
                m_HostName = QUADADEX.Utility.Net.NetWork.HostName;
            }
            if (null == m_MacName)
            {
                m_MacName = QUADADEX.Utility.Net.NetWork.MachineName;
            }
        }
        /// <summary>
        /// 初始值
        /// </summary>
        public void InitDesign()
        {
            GetNetWork();
        }


        private string m_HostName;
        private string m_Servername;
        private string m_UserId;
        /// <summary>
        /// The password is kept as given, and PassWord is a read/write XML attribute, so
        /// XmlSerializer writes it out along with the other fields.
        /// </summary>
        private string m_PassWord;
        private string m_IpAddress;
        private string m_MacAddress;
        private string m_MacName;
        /// <summary>
        /// Login time is kept as text rather than DateTime, so its format is whatever the caller
        /// stores.
        /// </summary>
        private string m_logTime;
        /// <summary>
        /// 用户登录编号
        /// </summary>
        [System.Xml.Serialization.XmlAttribute()]
        public string UserLoginNo
        {
            get
            {
                return m_UserLoginNo;
            }
            set
            {
                m_UserLoginNo = value;
            }
        }

        /// <summary>
        /// 主机的名称
        /// </summary>
        [System.Xml.Serialization.XmlAttribute()]
        public string HostName
        {
            get
            {
                // No setter exists: the value comes only from GetNetWork, and the same holds for
                // IPAddress, MacAddress and MacName.
                return m_HostName;
            }
        }
        /// <summary>
        /// Ip地址
        /// </summary>
        [System.Xml.Serialization.XmlAttribute()]
        public string IPAddress
        {
            get
            {
                return m_IpAddress;
            }
        }
        /// <summary>
        /// 登录时间
        /// </summary>
        [System.Xml.Serialization.XmlAttribute()]
        public string LoginTime
        {
            get
            {
                return m_logTime;
            }
            set
            {
                m_logTime = value;
            }
        }
        /// <summary>
        /// mac地址
        /// </summary>
        [System.Xml.Serialization.XmlAttribute()]
        public string MacAddress
        {
            get
            {
                return m_MacAddress;
            }
        }
        /// <summary>
        /// 机器型号名称
        /// </summary>
        [System.Xml.Serialization.XmlAttribute()]
        public string MacName
        {
            get
            {
                return m_MacName;
            }
        }
        /// <summary>
        /// 密码
        /// </summary>
        [System.Xml.Serialization.XmlAttribute()]
        public string PassWord
        {
            get
            {
                return m_PassWord;
            }
            set
            {
                m_PassWord = value;
            }
        }


        private string m_RoleNo;
        /// <summary>
        /// 角色编号
        /// </summary>
        [System.Xml.Serialization.XmlAttribute()]
        public string RoleNo
        {
            get
            {
                return m_RoleNo;
            }
            set
            {
                m_RoleNo = value;
            }
        }
        /// <summary>
        /// 服务器名称
        /// </summary>
        [System.Xml.Serialization.XmlAttribute()]
        public string ServerName
        {
            get
            {
                return m_Servername;
            }
            set
            {
                m_Servername = value;
            }
        }
        /// <summary>
        /// 用户编号
        /// </summary>
        [System.Xml.Serialization.XmlAttribute()]
        public string UserId
        {
            get
            {
                return m_UserId;
            }
            set
            {
                m_UserId = value;
            }
        }
        private string m_UserName;
        /// <summary>
        /// 用户名称
        /// </summary>
        [System.Xml.Serialization.XmlAttribute()]
        public string UserName
        {
            get
            {
                return m_UserName;
            }
            set
            {
                m_UserName = value;
            }
        }
        /// <summary>
        /// Backing field for UserLoginNo, declared after its property. The static UserLoginName
        /// that follows is shared by all instances and is not part of any instance's serialized
        /// state.
        /// </summary>
        private string m_UserLoginNo;
        /// <summary>
        /// 用户登录姓名
        /// </summary>
        public static string UserLoginName;

        /// <summary>
        /// Prog_no and Form_no start as empty strings, unlike the other text fields, which start as
        /// null.
        /// </summary>
        private string mProg_no = string.Empty;
        public string Prog_no
        {
            get { return mProg_no; }
            set { mProg_no = value; }
        }

        private string mForm_no = string.Empty;
        public string Form_no
        {
            get { return mForm_no; }
            set { mForm_no = value; }
        }

    }
}
