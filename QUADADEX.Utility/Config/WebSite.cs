/*
 * Reads settings from one name/value configuration section and hands them out as typed values,
 * with a subclass bound to one fixed section. CfgMngrHelper.Create loads the section named
 * "group/name" into the shared Section field. Every GetValue overload then looks its key up in
 * that field, so Create must run before any read. WxCfgMngr calls Create in its constructor, and
 * each of its properties does a fresh lookup on every get, with an empty string as the default.
 */
using System;
using System.Configuration;
using System.Collections.Specialized;

using System.Xml.Schema;
using System.Xml.Serialization;

namespace QUADADEX.Utility.Config
{
    [Serializable]
    public class CfgMngrHelper
    {
        /// <summary>
        /// Stays null until Create runs; every getter indexes it directly.
        /// </summary>
        protected NameValueCollection Section;
       
        public virtual void Create(string sectionGroup,string setionName)
        {
            // The two names are joined with a slash, so "WXSectionGroup" and "QzoneSection" give
            // "WXSectionGroup/QzoneSection".
            Section = (NameValueCollection)ConfigurationManager.GetSection(sectionGroup  + "/" + setionName);
        }

        /// <summary>
        /// The overload is picked by the type of the default: GetValue("x", 0) reads an int,
        /// GetValue("x", 0.0) a double, and GetValue("x", "") a string.
        /// </summary>
        public int GetValue(string name, int defaultVal = 0)
        {
            return Section[name].ToValue(defaultVal);
        }
        public double GetValue(string name, double defaultVal = 0)
        {
            return Section[name].ToValue(defaultVal);
        }
        public string GetValue(string name, string defaultVal = "")
        {
            // A missing key yields defaultVal, but a key that is present with an empty value
            // yields that empty string.
            return Section[name] ?? defaultVal;
        }

        public DateTime GetDateTimeValue(string name)
        {
            return Section[name].ToValue(new DateTime());
        }
    }

    [Serializable]
    public class WxCfgMngr : CfgMngrHelper
    {
      
        public WxCfgMngr()
        {
             
            // Binding happens at construction, so every property below reads from this one
            // section.
            Create("WXSectionGroup","QzoneSection");
        }
        /// <summary>
        /// 公众服务Id
        /// </summary>
        public string MPAppID
        {
            get { return GetValue("MPAppID", ""); }
        }

        /// <summary>
        /// 公众服务Secret
        /// </summary>
        public string MPAppSecret
        {
            get { return GetValue("MPAppSecret", ""); }
        }

        public string AppID
        {
            get { return GetValue("AppID", ""); }
        }
        public string AppSecret
        {
            get { return GetValue("AppSecret", ""); }
        }
        public string Token
        {
            get { return GetValue("Token", ""); }
        }

        public string GetWxCodeUrl
        {
            get { return GetValue("GetWxCodeUrl", ""); }
        }

        public string PayKey
        {
            get { return GetValue("PayKey", ""); }
        }

        public string PayMachineID
        {
            get { return GetValue("PayMachineID", ""); }
        }

        public string CertSubFilePath
        {
            get { return GetValue("CertSubFilePath", ""); }
        }

        public string CertPassword
        {
            get { return GetValue("CertPassword", ""); }
        }
    }
}
