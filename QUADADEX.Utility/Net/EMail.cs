/*
 * Sends one HTML email through an SMTP server whose host, sender address and password come from
 * the appSettings keys SMTPServer, Email and Password. The sender address is also the login user
 * name. Any failure is logged rather than thrown, so callers learn the outcome only from the bool
 * result.
 */
using System;
using System.Text;
using QUADADEX.Utility.Tools;
using System.Configuration;

using System.Web.Security;
using System.Net.Mail;
using System.Net;

namespace QUADADEX.Utility.Net
{
    class EMail
    {
        #region SendMail
        /// <summary>
        /// 使用SMTP发送邮件
        /// </summary> 
        /// <param name="emailTo">收件人邮箱</param>
        /// <param name="strSubject">主题</param>
        /// <param name="strBody">正文</param>
        /// <returns></returns>
        public static bool SendSMTPEMail(string emailTo, string strSubject, string strBody)
        {
            bool sent = false;
            try
            {
                string strSMTP, strFrom,strPassword, strTo;
                strSMTP = ConfigurationSettings.AppSettings["SMTPServer"];
                strFrom = ConfigurationSettings.AppSettings["Email"];
                strPassword = ConfigurationSettings.AppSettings["Password"];
                strTo = emailTo;
                SmtpClient mailClient = new SmtpClient(strSMTP);
                mailClient.UseDefaultCredentials = false;
                // The Email setting is both the SMTP user name here and the From address of the
                // message below, so it must be the account the server authenticates.
                mailClient.Credentials = new NetworkCredential(strFrom, strPassword);
                mailClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                MailMessage message = new MailMessage(strFrom, strTo, strSubject, strBody);
                message.BodyEncoding = System.Text.Encoding.UTF8;
                message.IsBodyHtml = true;
                mailClient.Send(message);
                sent = true;
            }
            catch (Exception ex)
            {
                // Every exception ends here, including a missing setting or a send the server
                // rejects; sent stays false.
                SystemLog.Instance.WriteLogByLock(ex.Message);
            }

            return sent;
        }
        #endregion
    }
}
