/*
 * Sends email over SMTP using settings given once to the constructor and kept in private fields.
 * Each public method follows the same path: return a message if the sender account or password is
 * blank, build a high-priority message from sender to receiver, set up an SmtpClient with the
 * stored host, optional port and credentials, send, and gather any failure into the returned
 * string. Two methods send fixed test text stamped with the current local time, ignoring the
 * stored subject, body and attachment path. The third sends the stored subject and body plus an
 * optional file attachment. An empty return string means Send completed without throwing.
 */
using System;
using System.IO;
using System.Net.Mail;
using service_Manage;

namespace eMail
{
	internal class eMail_Send
	{
		/// <summary>
		/// No method changes these after construction, so one instance can send repeatedly with the
		/// same settings.
		/// </summary>
		private string str_SMTP服务器地址 = "";
		private int int_SMTP端口;
		private string str_发送邮箱账号 = "";
		private string str_发送邮箱密码 = "";
		private string str_接收邮箱账号 = "";
		private string str_邮件主题行 = "";
		private string str_邮件正文 = "";
		private string str_附件文件名及路径 = "";

		/// <summary>
		/// Stores each argument unchanged; a null sender account or password later makes the Trim
		/// checks throw instead of returning a message.
		/// </summary>
		public eMail_Send(string SMTP服务器地址, int SMTP端口, string 发送邮箱账号, string 发送邮箱密码, string 接收邮箱账号, string 邮件主题行, string  邮件正文, string 附件文件名及路径)
		{
			str_SMTP服务器地址 = SMTP服务器地址;
			int_SMTP端口 = SMTP端口;
			str_发送邮箱账号 = 发送邮箱账号;
			str_发送邮箱密码 = 发送邮箱密码;
			str_接收邮箱账号 = 接收邮箱账号;
			str_邮件主题行 = 邮件主题行;
			str_邮件正文 = 邮件正文;
			str_附件文件名及路径 = 附件文件名及路径;
		}

		/// <summary>
		/// Unlike Do_发送测试, this also passes the sender account through CommonX.IsEmail and returns
		/// a message when that reports false.
		/// </summary>
		public string Do_发送一封测试邮件()
		{
			if (str_发送邮箱账号.Trim() == "")
			{
				return "请输入【邮件发送者】账号（邮箱账号）！";
			}
			if (str_发送邮箱密码.Trim() == "")
			{
				return "请输入【邮件发送者】的【邮箱密码】！";
			}
			if (!CommonX.IsEmail(str_发送邮箱账号))
			{
				return "判定【邮件发送者】的【邮箱账号】（email）是否有效：否！";
			}
			// These constructors sit outside the try, and the receiver has no check above, so an
			// empty or malformed address throws to the caller instead of becoming return text.
			MailAddress mailAddress = new MailAddress(str_发送邮箱账号);
			MailAddress mailAddress2 = new MailAddress(str_接收邮箱账号);
			MailMessage mailMessage = new MailMessage(mailAddress, mailAddress2);
			mailMessage.Priority = MailPriority.High;
			mailMessage.Subject = "这是一封测试邮件";
			mailMessage.Body = "这是一封测试邮件，时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			SmtpClient smtpClient = new SmtpClient();
			smtpClient.Host = str_SMTP服务器地址;
			// Zero or a negative port leaves the client's default port in place.
			if (int_SMTP端口 > 0)
			{
				smtpClient.Port = int_SMTP端口;
			}
			smtpClient.Credentials = new System.Net.NetworkCredential(str_发送邮箱账号, str_发送邮箱密码);
			smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
			// Timeout is in milliseconds: 1000000 ms is about 16.7 minutes for the synchronous
			// Send.
			smtpClient.Timeout = 1000000;
			string text = "";
			try
			{
				smtpClient.Send(mailMessage);
			}
			catch (SmtpFailedRecipientsException ex)
			{
				// This handler comes before the general one because the exception type derives
				// from Exception. Four busy or storage codes append a fixed label. Any other code
				// appends the trimmed recipient with no separator, so MailboxBusy followed by a
				// rejected x@y gives "Mailbox busy x@y".
				for (int i = 0; i < ex.InnerExceptions.Length; i++)
				{
					System.Net.Mail.SmtpStatusCode statusCode = ex.InnerExceptions[i].StatusCode;
					switch (statusCode)
					{
					case System.Net.Mail.SmtpStatusCode.MailboxBusy:
						text = text + "Mailbox busy ";
						break;
					case System.Net.Mail.SmtpStatusCode.MailboxUnavailable:
						text = text + "Mailbox unavailable ";
						break;
					case System.Net.Mail.SmtpStatusCode.ExceededStorageAllocation:
						text = text + "Exceeded storage allocation ";
						break;
					case System.Net.Mail.SmtpStatusCode.InsufficientStorage:
						text = text + "Insufficient storage ";
						break;
					default:
						text = text + ex.InnerExceptions[i].FailedRecipient.Trim();
						break;
					}
				}
			}
			catch (Exception ex2)
			{
				// Any other failure, such as an SmtpException from connecting or authenticating,
				// contributes its Message.
				text = text + ex2.Message;
			}
			return text;
		}

		/// <summary>
		/// Sends the stored subject and body, with no CommonX.IsEmail check on the sender.
		/// </summary>
		public string Do_发送邮件()
		{
			if (str_发送邮箱账号.Trim() == "")
			{
				return "请输入【邮件发送者】账号（邮箱账号）！";
			}
			if (str_发送邮箱密码.Trim() == "")
			{
				return "请输入【邮件发送者】的【邮箱密码】！";
			}
			MailAddress mailAddress = new MailAddress(str_发送邮箱账号);
			MailAddress mailAddress2 = new MailAddress(str_接收邮箱账号);
			MailMessage mailMessage = new MailMessage(mailAddress, mailAddress2);
			mailMessage.Priority = MailPriority.High;
			mailMessage.Subject = str_邮件主题行;
			mailMessage.Body = str_邮件正文;
			Attachment attachment = null;
			// File.Exists is false for a missing file or an empty path, and the mail is then sent
			// without an attachment.
			if (File.Exists(str_附件文件名及路径))
			{
				// The file is sent as a generic binary type, with its creation, write and access
				// times copied into the Content-Disposition header.
				attachment = new Attachment(str_附件文件名及路径, "application/octet-stream");
				System.Net.Mime.ContentDisposition contentDisposition = attachment.ContentDisposition;
				contentDisposition.CreationDate = File.GetCreationTime(str_附件文件名及路径);
				contentDisposition.ModificationDate = File.GetLastWriteTime(str_附件文件名及路径);
				contentDisposition.ReadDate = File.GetLastAccessTime(str_附件文件名及路径);
				mailMessage.Attachments.Add(attachment);
			}
			SmtpClient smtpClient = new SmtpClient();
			smtpClient.Host = str_SMTP服务器地址;
			if (int_SMTP端口 > 0)
			{
				smtpClient.Port = int_SMTP端口;
			}
			smtpClient.Credentials = new System.Net.NetworkCredential(str_发送邮箱账号, str_发送邮箱密码);
			smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
			smtpClient.Timeout = 1000000;
			string text = "";
			try
			{
				// The outer finally releases the attachment's file whether Send succeeds or one of
				// the handlers runs.
				try
				{
					smtpClient.Send(mailMessage);
				}
				catch (SmtpFailedRecipientsException ex)
				{
					for (int i = 0; i < ex.InnerExceptions.Length; i++)
					{
						System.Net.Mail.SmtpStatusCode statusCode = ex.InnerExceptions[i].StatusCode;
						switch (statusCode)
						{
						case System.Net.Mail.SmtpStatusCode.MailboxBusy:
							text = text + "Mailbox busy ";
							break;
						case System.Net.Mail.SmtpStatusCode.MailboxUnavailable:
							text = text + "Mailbox unavailable ";
							break;
						case System.Net.Mail.SmtpStatusCode.ExceededStorageAllocation:
							text = text + "Exceeded storage allocation ";
							break;
						case System.Net.Mail.SmtpStatusCode.InsufficientStorage:
							text = text + "Insufficient storage ";
							break;
						default:
							text = text + ex.InnerExceptions[i].FailedRecipient.Trim();
							break;
						}
					}
				}
				catch (Exception ex2)
				{
					text = text + ex2.Message;
				}
			}
			finally
			{
				// Null when no file was attached, so there is nothing to release.
				if (attachment != null)
				{
					attachment.Dispose();
				}
			}
			return text;
		}

		/// <summary>
		/// Matches Do_发送一封测试邮件 except that the sender skips CommonX.IsEmail, so a malformed sender
		/// address reaches the MailAddress constructor and throws.
		/// </summary>
		public string Do_发送测试()
		{
			if (str_发送邮箱账号.Trim() == "")
			{
				return "请输入【邮件发送者】账号（邮箱账号）！";
			}
			if (str_发送邮箱密码.Trim() == "")
			{
				return "请输入【邮件发送者】的【邮箱密码】！";
			}
			MailAddress mailAddress = new MailAddress(str_发送邮箱账号);
			MailAddress mailAddress2 = new MailAddress(str_接收邮箱账号);
			MailMessage mailMessage = new MailMessage(mailAddress, mailAddress2);
			mailMessage.Priority = MailPriority.High;
			mailMessage.Subject = "这是一封测试邮件";
			mailMessage.Body = "这是一封测试邮件，时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			SmtpClient smtpClient = new SmtpClient();
			smtpClient.Host = str_SMTP服务器地址;
			if (int_SMTP端口 > 0)
			{
				smtpClient.Port = int_SMTP端口;
			}
			smtpClient.Credentials = new System.Net.NetworkCredential(str_发送邮箱账号, str_发送邮箱密码);
			smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
			smtpClient.Timeout = 1000000;
			string text = "";
			try
			{
				smtpClient.Send(mailMessage);
			}
			catch (SmtpFailedRecipientsException ex)
			{
				for (int i = 0; i < ex.InnerExceptions.Length; i++)
				{
					System.Net.Mail.SmtpStatusCode statusCode = ex.InnerExceptions[i].StatusCode;
					switch (statusCode)
					{
					case System.Net.Mail.SmtpStatusCode.MailboxBusy:
						text = text + "Mailbox busy ";
						break;
					case System.Net.Mail.SmtpStatusCode.MailboxUnavailable:
						text = text + "Mailbox unavailable ";
						break;
					case System.Net.Mail.SmtpStatusCode.ExceededStorageAllocation:
						text = text + "Exceeded storage allocation ";
						break;
					case System.Net.Mail.SmtpStatusCode.InsufficientStorage:
						text = text + "Insufficient storage ";
						break;
					default:
						text = text + ex.InnerExceptions[i].FailedRecipient.Trim();
						break;
					}
				}
			}
			catch (Exception ex2)
			{
				text = text + ex2.Message;
			}
			// As in the other send methods, an empty string means Send raised nothing.
			return text;
		}
	}
}
